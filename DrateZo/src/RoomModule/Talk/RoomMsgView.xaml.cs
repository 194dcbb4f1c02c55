using System.Windows.Controls;
using System.Windows.Data;
using LibCore.Service;
using ServiceApi.Room;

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
            // The talk list changes on the push and timer threads under a lock on itself.
            var talkMessages = SC.Get<IRoomService>().GetRoomSession().GetTalkInfo().GetTalkMessages();
            BindingOperations.EnableCollectionSynchronization(talkMessages, talkMessages);
        }
    }
}
