namespace DrateZo.Pages.ImModule.view.item
{
    /// <summary>
    /// View model of the IM page's friend, follow and black-list rows. Holds no state: each row's
    /// DataContext is its FriendItem, and the row actions are ImPageViewModel's.
    /// </summary>
    public class ImItemViewModel
    {
        public ImItemViewModel()
        {
        }
    }
}
