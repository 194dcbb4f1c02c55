using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    ///     RoomMsgView.xaml 的交互逻辑
    /// </summary>
    public partial class RoomMsgView : UserControl
    {
        public RoomMsgView()
        {
            InitializeComponent();
        }
    }
}
