namespace DrateZo.Pages.ImModule.view.item
{
    /// <summary>
    /// View model of the IM page's conversation rows. Holds no state: each row's DataContext is its
    /// Conversation, and the row actions are ImPageViewModel's.
    /// </summary>
    public class ConvItemViewModel
    {
        public ConvItemViewModel()
        {
        }
    }
}
