using System.Threading.Tasks;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Dialog;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using ServiceApi.Utils;
using Stylet;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// 房间模块服务: enters and leaves rooms through the room service, and opens the room window
    /// once the room session is filled. A player kicked out, or in a room that is closed, leaves it.
    /// </summary>
    public class RoomModuleService : AbsXService, IRoomModuleService, IHandle<Pb.BroadcastKickout>, IHandle<Pb.BroadcastCloseRoom>
    {
        private const string TAG = "RoomModuleService";

        /// <summary>
        /// Above zero while a room entry is under way.
        /// </summary>
        public static volatile int enterRoomStatus;

        public override void onStart()
        {
            base.onStart();
            EventBus.Subscribe(this);
        }

        public override void onStop()
        {
            EventBus.UnSubscribe(this);
            base.onStop();
        }

        /// <summary>
        /// 被踢出房间: the kick-out is broadcast to the room; the player it names leaves and is told.
        /// </summary>
        public void Handle(Pb.BroadcastKickout message)
        {
            if (message.PlayerId != SC.Get<IRoomService>().GetRoomSession().GetMasterInfo().getMyId())
            {
                return;
            }
            LeaveRoom();
            ErrorDialogManager.GetInstance().ShowCommonErrorDialog("你已被" + message.ManagerName + "请出房间");
        }

        /// <summary>
        /// 房间已关闭: everyone in it leaves and is told.
        /// </summary>
        public void Handle(Pb.BroadcastCloseRoom message)
        {
            LeaveRoom();
            ErrorDialogManager.GetInstance().ShowCommonErrorDialog("房间已关闭");
        }

        public void EnterRoom(long roomId)
        {
            EnterRoom(roomId, 0, "");
        }

        public void JumpRoom(long roomId)
        {
            EnterRoom(roomId);
        }

        public void EnterRoom(long roomId, long followId, string followName)
        {
            EnterRoom(roomId, followId, followName, RoomConstant.DEFAULT_FOLLOW_TYPE);
        }

        public void SayHelloEnterRoom(long roomId, long followId, string followName)
        {
            EnterRoom(roomId, followId, followName, RoomConstant.SAY_HELLO_FOLLOW_TYPE);
        }

        public void LeaveRoom()
        {
            if (!SC.Get<IRoomService>().GetRoomSession().isEnterRoom())
            {
                return;
            }
            SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            Execute.OnUIThread(CloseRoomWindow);
        }

        private async void EnterRoom(long roomId, long followId, string followName, int followType)
        {
            var error = await EnterRoomAsync(roomId, followId, followName, followType);
            if (error == null)
            {
                Execute.OnUIThread(ShowRoomWindow);
            }
            else if (!string.IsNullOrEmpty(error.ErrorMsg))
            {
                Execute.OnUIThread(() => ErrorDialogManager.GetInstance().ShowCommonErrorDialog(error.ErrorMsg));
            }
        }

        /// <summary>
        /// Enters the room (leaving the current one first); the room session is filled when this
        /// returns null. Entering the room the user is already in only brings its window up.
        /// </summary>
        public async Task<NetworkError> EnterRoomAsync(long roomId, long followId, string followName, int followType)
        {
            var roomService = SC.Get<IRoomService>();
            var session = roomService.GetRoomSession();
            if (session.isEnterRoom())
            {
                if (session.GetRoomBaseInfo().RoomId == roomId)
                {
                    return null;
                }
                LeaveRoom();
            }

            var ticket = new RoomTicket();
            ticket.setRoomId(roomId);
            ticket.setFollowId(followId);
            ticket.setFollowName(followName);
            ticket.setFollowType(followType);
            ticket.setPassword(roomService.GetRoomBaseMgr().getPasswordCtrl().GetRoomPassword(roomId));

            Log.L.info(TAG, "EnterRoom {0}", roomId);
            enterRoomStatus++;
            try
            {
                return await roomService.GetRoomBaseMgr().EnterRoom(ticket);
            }
            finally
            {
                enterRoomStatus--;
            }
        }

        private void ShowRoomWindow()
        {
            var windowManager = SC.Get<IFenlemexWindowManager>();
            var roomViewModel = windowManager.GetWindowViewModel(RoomViewModel.WINDOW_SYMBOL) as RoomViewModel ?? new RoomViewModel();
            windowManager.ShowWindow(roomViewModel, RoomViewModel.WINDOW_SYMBOL, System.Windows.WindowState.Normal);
        }

        private void CloseRoomWindow()
        {
            var roomViewModel = SC.Get<IFenlemexWindowManager>().GetWindowViewModel(RoomViewModel.WINDOW_SYMBOL) as RoomViewModel;
            roomViewModel?.RequestClose();
        }
    }
}
