using System.Windows.Controls;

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
    }
}
