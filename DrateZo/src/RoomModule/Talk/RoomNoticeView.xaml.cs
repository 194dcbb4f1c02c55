using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// 房间公告: the room's notice and greeting in the side panel.
    /// </summary>
    public partial class RoomNoticeView : UserControl
    {
        public RoomNoticeView()
        {
            InitializeComponent();
        }
    }
}
