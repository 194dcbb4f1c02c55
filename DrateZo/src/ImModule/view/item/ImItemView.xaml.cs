using System.Windows.Controls;
using System.Windows.Input;
using LibCore;
using DrateZo.Pages.MainPanelModule.MainPanelAction;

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

        /// <summary>
        /// Leaving the row starts the close of the hover card that HeadMouseEnter opened.
        /// </summary>
        private void Row_MouseLeave(object sender, MouseEventArgs e)
        {
            EventBus.Publish(new CloseVisitingCardAction());
        }
    }
}
