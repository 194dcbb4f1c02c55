using System.Collections.ObjectModel;
using System.Windows;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.RoomModule.Top;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using ServiceApi.Room.Session;
using ServiceApi.Utils;
using Stylet;
using static DrateZo.Pages.RoomModule.Action.RoomAction;
using static ServiceApi.Room.RoomEvent;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// 房间窗口: chairs, chair queue, user list and ranking from the room session, with the talk
    /// panel and the bottom bar. Mouse push-to-talk follows the room's speak setting.
    /// </summary>
    partial class RoomViewModel : Utils.CommonFenlemexViewModel, IHandle<LeaveRoomSuccess>,
        IHandle<LeftDownSpeakAction>, IHandle<LeftUpNoSpeakAction>, IHandle<RightDownSpeakAction>, IHandle<RightUpNoSpeakAction>
    {
        /// <summary>
        /// The window manager finds the room window under this symbol.
        /// </summary>
        public const string WINDOW_SYMBOL = "RoomViewModel";

        private static IRoomSession Session => SC.Get<IRoomService>().GetRoomSession();

        public RoomBaseInfo RoomBaseInfo => Session.GetRoomBaseInfo();

        public MasterInfo MasterInfo => Session.GetMasterInfo();

        public AsyncObservableCollection<ChairBean> Chairs => Session.GetChairsInfo().getChairBeans();

        public ObservableCollection<ScenePlayer> Players => Session.GetUserListInfo().getPlayerList();

        public RankListInfo RankListInfo => Session.GetRankListInfo();

        public RoomViewModel()
        {
            WindowSymbol = WINDOW_SYMBOL;
            EventBus.Subscribe(this);
            CreatePanels();
        }

        /// <summary>
        /// 上麦: sits the user on the chair clicked.
        /// </summary>
        public async void SitChair(ChairBean chair)
        {
            if (chair == null)
            {
                return;
            }
            ShowError(await SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().sitChair(MasterInfo.getMyId(), chair.Chair.ChairId));
        }

        /// <summary>
        /// 下麦
        /// </summary>
        public async void LeaveChair()
        {
            var chairId = Session.GetChairsInfo().findChairIdByPlayerId(MasterInfo.getMyId());
            if (chairId < 0)
            {
                return;
            }
            ShowError(await SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().leaveChair(MasterInfo.getMyId(), chairId));
        }

        /// <summary>
        /// 排麦 / 取消排麦
        /// </summary>
        public async void ChairQueueOnOff(bool isJoin)
        {
            ShowError(await SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().optChairQueue(isJoin, MasterInfo.getMyId()));
        }

        /// <summary>
        /// 锁麦 / 开麦 (owner and admins)
        /// </summary>
        public async void LockChair(ChairBean chair)
        {
            if (chair == null)
            {
                return;
            }
            ShowError(await SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().setChairStatus(chair.Chair.ChairId, chair.Chair.Status == Pb.ChairStatus.CsClose));
        }

        public void ShowChannelInfo()
        {
            var channelInfo = ChannelInfoViewModel.GetInstance();
            SC.Get<IFenlemexWindowManager>().ShowWindow(channelInfo, nameof(ChannelInfoViewModel), WindowState.Normal);
        }

        public void LeaveRoom()
        {
            SC.Get<IRoomModuleService>().LeaveRoom();
        }

        public void Handle(LeaveRoomSuccess message)
        {
            RequestClose();
        }

        public void Handle(LeftDownSpeakAction message) => MouseSpeak(RoomConstant.MOUSE_LEFT_DOWN_SPEAK, true);

        public void Handle(LeftUpNoSpeakAction message) => MouseSpeak(RoomConstant.MOUSE_LEFT_DOWN_SPEAK, false);

        public void Handle(RightDownSpeakAction message) => MouseSpeak(RoomConstant.MOUSE_RIGHT_DOWN_SPEAK, true);

        public void Handle(RightUpNoSpeakAction message) => MouseSpeak(RoomConstant.MOUSE_RIGHT_DOWN_SPEAK, false);

        /// <summary>
        /// In mouse-speak mode the chosen button opens the mic while held, for a user on a chair who
        /// may speak; for anyone else it does nothing.
        /// </summary>
        private void MouseSpeak(string button, bool speak)
        {
            var config = Session.GetRoomConfigInfo();
            if (!config.PressMouseSpeakIsChecked || config.MouseInputString != button || !MasterInfo.IsOnChair || MasterInfo.CannotSpeak())
            {
                return;
            }
            if (speak)
            {
                BottomOperationViewModel.EnableMic();
            }
            else
            {
                BottomOperationViewModel.DisableMic();
            }
        }

        /// <summary>
        /// The talk panel and the bottom bar (RoomViewModel.Panels.cs).
        /// </summary>
        partial void CreatePanels();

        partial void ClosePanels();

        private static void ShowError(NetworkError error)
        {
            if (error != null)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog(error.ErrorMsg);
            }
        }

        protected override void OnClose()
        {
            EventBus.UnSubscribe(this);
            ClosePanels();
            base.OnClose();
        }
    }
}
