using System.Windows.Controls;
using System.Windows.Input;
using LibCore;
using DrateZo.Pages.MainPanelModule.MainPanelAction;

namespace DrateZo.Pages.ImModule.view.item
{
    /// <summary>
    /// A conversation row of the IM page; its DataContext is a Conversation (ImPageViewModel.
    /// HeadMouseEnter reads its conv_id).
    /// </summary>
    public partial class ConvItemView : UserControl
    {
        public ConvItemView()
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
