using System.Windows.Controls;

namespace DrateZo.Pages.ImModule.view.item
{
    /// <summary>
    /// A friend row of the IM page; its DataContext is a FriendItem (ImPageViewModel.HeadMouseEnter
    /// reads its Id).
    /// </summary>
    public partial class ImItemView : UserControl
    {
        public ImItemView()
        {
            InitializeComponent();
        }
    }
}
