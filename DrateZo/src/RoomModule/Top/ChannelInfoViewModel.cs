/*
 * Provides one shared view model for the channel settings window and groups four child panels:
 * room info, room pattern, admins and blacklist. GetInstance builds the object on first use.
 * Building it subscribes it to the event bus and creates the four children, passing itself to
 * RoomInfoViewModel so that panel can close the window. When the window closes, OnClose
 * unsubscribes from the bus and resets the room info panel. A LeaveRoomSuccess event asks the
 * screen to close, so the window does not stay open for a room the user has left.
 */
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.RoomModule.Top.Setting;
using static ServiceApi.Room.RoomEvent;
using ServiceApi.Room.Session;
using Stylet;

namespace DrateZo.Pages.RoomModule.Top {
    /// <summary>
    /// 频道设置的视图模式
    /// </summary>
    class ChannelInfoViewModel : Screen, IHandle<LeaveRoomSuccess> {
        /// <summary>
        /// Created once in the constructor; the private setter keeps the view from replacing it.
        /// </summary>
        private RoomInfoViewModel roomInfoViewModel;

        /// <summary>
        /// 频道信息视图模式
        /// </summary>
        public RoomInfoViewModel RoomInfoViewModel {
            get { return roomInfoViewModel; }
            private set {
                if (Equals(roomInfoViewModel, value)) return;
                roomInfoViewModel = value;
                OnPropertyChanged("RoomInfoViewModel");
            }
        }

        private RoomPatternViewModel roomPatternViewModel;


        /// <summary>
        /// 房间模式
        /// </summary>
        public RoomPatternViewModel RoomPatternViewModel {
            get { return roomPatternViewModel; }
            private set {
                if (Equals(roomPatternViewModel, value)) return;
                roomPatternViewModel = value;
                OnPropertyChanged("RoomPatternViewModel");
            }
        }

        private RoomAdminViewModel roomAdminViewModel;

        public RoomAdminViewModel RoomAdminViewModel {
            get { return roomAdminViewModel; }
            private set {
                if (Equals(roomAdminViewModel, value)) return;
                roomAdminViewModel = value;
                OnPropertyChanged("RoomAdminViewModel");
            }
        }

        private RoomBlacklistViewModel roomBlacklistViewModel;

        public RoomBlacklistViewModel RoomBlacklistViewModel {
            get { return roomBlacklistViewModel; }
            private set {
                if (Equals(roomBlacklistViewModel, value)) return;
                roomBlacklistViewModel = value;
                OnPropertyChanged("RoomBlacklistViewModel");
            }
        }

        public MasterInfo MasterInfo {
            get {
                // Nothing is cached here, so each read returns the master info held by the current
                // room session.
                var session = LibCore.Service.SC.Get<ServiceApi.Room.IRoomService>().GetRoomSession();
                return session.GetMasterInfo();
            }
        }

        /// <summary>
        /// Private so that GetInstance is the only way to build it; a second instance would
        /// subscribe to the event bus a second time.
        /// </summary>
        private ChannelInfoViewModel() {
            LibCore.EventBus.Subscribe(this);
            // Passing this lets the info panel's Ensure and Cancel call RequestClose on this
            // screen.
            this.RoomInfoViewModel = new RoomInfoViewModel(this);
            this.RoomPatternViewModel = new RoomPatternViewModel();
            this.RoomAdminViewModel = new RoomAdminViewModel();
            this.RoomBlacklistViewModel = new RoomBlacklistViewModel();
        }

        /// <summary>
        /// Volatile so the unlocked first check in GetInstance sees a fully built instance written
        /// by another thread.
        /// </summary>
        private static volatile ChannelInfoViewModel Instance;
        private static readonly object Locker = new object();

        /// <summary>
        /// 获取ChannelInfoViewModel的单例
        /// </summary>
        public static ChannelInfoViewModel GetInstance() {
            if (Instance == null)
            {
                lock (Locker)
                {
                    // The second check inside the lock stops two threads that both passed the
                    // first check from each building an instance.
                    if (Instance == null)
                    {
                        Instance = new ChannelInfoViewModel();
                    }
                }
            }
            return Instance;
        }
        #region IScreen Override
        /* 在窗口关闭的时候重置 */
        protected override void OnClose() {
            // Instance is cleared, so the next GetInstance builds a new one, subscribed and
            // filled from the room the user is in then.
            Instance = null;
            // Without this, the closed instance would keep receiving LeaveRoomSuccess after a new
            // one replaced it.
            LibCore.EventBus.UnSubscribe(this);
            if (RoomInfoViewModel != null)
            {
                // Reset copies the session values back into the edit fields, so unsaved edits are
                // dropped when the window closes.
                RoomInfoViewModel.Reset();
            }
        }
        #endregion
        #region IHandle<T>

        public void Handle(LeaveRoomSuccess message) {
            // Stylet handles the close request; once the window closes, OnClose runs and clears
            // the shared instance.
            RequestClose();
        }

        #endregion
    }
}
