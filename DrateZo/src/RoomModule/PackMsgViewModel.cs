/*
 * Backs the room's message and interaction panel: it builds child view models for messages,
 * notices, the gift board, gift animations and emoji, and exposes bindable state for the crack-egg
 * box, the online-flower countdown, the lucky draw and the room activity entry. The constructor
 * subscribes to the event bus, and the Handle overloads react to flower, egg and reward events by
 * changing images, counters and visibility. Two static DispatcherTimers drive timed work: one
 * ticks each second for the flower countdown, and the other refreshes the activity entry, first
 * after 3 seconds and then every minute. DoClose detaches this instance's timer handlers and bus
 * subscriptions, which matters because the timers are static and shared by all instances.
 */
using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Behavior;
using DrateZo.Pages.EggModule;
using DrateZo.Pages.GiftModule;
using DrateZo.Pages.GiftModule.Animation;
using DrateZo.Pages.LuckyDraw;
using DrateZo.Pages.MainPanelModule.RadioFriend;
using DrateZo.Pages.RoomModule.Action;
using DrateZo.Pages.RoomModule.Emoji;
using DrateZo.Pages.RoomModule.Talk;
using Pb;
using ServiceApi.Bag;
using ServiceApi.Egg;
using ServiceApi.Gift;
using ServiceApi.Room;
using ServiceApi.Utils;
using Stylet;
using System;
using System.Drawing;
using System.Windows;
using ServiceApi.Room.Session;

using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// Each IHandle&lt;T&gt; listed here matches a Handle overload below, and the
    /// EventBus.Subscribe call in the constructor is what routes published messages to them.
    /// </summary>
    public class PackMsgViewModel : Screen, IHandle<OnlineFlower>,
        IHandle<EggEvent.SmallCrackEggWnd>, IHandle<EggEvent.PlayCrackEggGift>, IHandle<EggEvent.ChangeCrackEggVisiblseInRoom>,
        IHandle<RoomAction.RewordAction>, IHandle<EggEvent.CrackEggStatusChanged>
    {
        private const string TAG = "PackMsgViewModel";

        /// <summary>
        /// Resource of the activity picked by InitRoomActivityEntries; ShowActivityDetail reads its
        /// ActivityUrl, so it is null until a valid activity has been found.
        /// </summary>
        private ActivityResource _RoomActivityResource;
        /// <summary>
        /// Kept as a field so DoClose can remove from the shared static timer the exact delegate
        /// that the constructor added.
        /// </summary>
        private EventHandler readDataTimerTick;
        /// <summary>
        /// Shared instance from RadioFriendViewModel.getInstance, reused each time ShowWeekStar
        /// opens the window.
        /// </summary>
        private RadioFriendViewModel m_RadioWin;
        /// <summary>
        /// Created lazily by ShowActivityDetail and reused afterwards; DoClose asks it to close if
        /// it exists.
        /// </summary>
        private Pages.BaseModule.Browser.BrowserViewModel _RoomActivityWindow;

        /// <summary>
        /// Looked up through the room session on every read, not cached, so it reflects the current
        /// session.
        /// </summary>
        public MasterInfo MasterInfo => SC.Get<IRoomService>().GetRoomSession().GetMasterInfo();

        private RoomMsgViewModel _RoomMsgViewModel;

        /// <summary>
        /// The child view model properties share one pattern: the setter returns early on an equal
        /// value and raises change notification only when the reference changes.
        /// </summary>
        public RoomMsgViewModel RoomMsgViewModel
        {
            get { return _RoomMsgViewModel; }
            private set
            {
                if (Equals(_RoomMsgViewModel, value)) return;
                _RoomMsgViewModel = value;
                OnPropertyChanged(nameof(RoomMsgViewModel));
            }
        }

        private RoomNoticeViewModel _RoomNoticeViewModel;

        public RoomNoticeViewModel RoomNoticeViewModel
        {
            get { return _RoomNoticeViewModel; }
            private set
            {
                if (Equals(_RoomNoticeViewModel, value)) return;
                _RoomNoticeViewModel = value;
                OnPropertyChanged(nameof(RoomNoticeViewModel));
            }
        }

        private GiftBoardViewModel _GiftBoardViewModel;

        public GiftBoardViewModel GiftBoardViewModel
        {
            get { return _GiftBoardViewModel; }
            private set
            {
                if (Equals(_GiftBoardViewModel, value)) return;
                _GiftBoardViewModel = value;
                OnPropertyChanged(nameof(GiftBoardViewModel));
            }
        }

        private GiftBannerViewModel _GiftBannerViewModel;

        public GiftBannerViewModel GiftBannerViewModel
        {
            get { return _GiftBannerViewModel; }
            private set
            {
                if (Equals(_GiftBannerViewModel, value)) return;
                _GiftBannerViewModel = value;
                OnPropertyChanged(nameof(GiftBannerViewModel));
            }
        }

        private GiftGlobalAnimViewModel _GiftGlobalAnimViewModel;

        public GiftGlobalAnimViewModel GiftGlobalAnimViewModel
        {
            get { return _GiftGlobalAnimViewModel; }
            private set
            {
                if (Equals(_GiftGlobalAnimViewModel, value)) return;
                _GiftGlobalAnimViewModel = value;
                OnPropertyChanged(nameof(GiftGlobalAnimViewModel));
            }
        }

        private BlackGoldAnimViewModel _BlackGoldAnimViewModel;

        public BlackGoldAnimViewModel BlackGoldAnimViewModel
        {
            get { return _BlackGoldAnimViewModel; }
            private set
            {
                if (Equals(_BlackGoldAnimViewModel, value)) return;
                _BlackGoldAnimViewModel = value;
                OnPropertyChanged(nameof(BlackGoldAnimViewModel));
            }
        }

        private BlackGoldCardViewModel _BlackGoldCardViewModel;

        public BlackGoldCardViewModel BlackGoldCardViewModel
        {
            get { return _BlackGoldCardViewModel; }
            private set
            {
                if (Equals(_BlackGoldCardViewModel, value)) return;
                _BlackGoldCardViewModel = value;
                OnPropertyChanged(nameof(BlackGoldCardViewModel));
            }
        }

        private TailLightBigPicViewModel _TailLightBigPicViewModel;

        public TailLightBigPicViewModel TailLightBigPicViewModel
        {
            get { return _TailLightBigPicViewModel; }
            private set
            {
                if (Equals(_TailLightBigPicViewModel, value)) return;
                _TailLightBigPicViewModel = value;
                OnPropertyChanged(nameof(TailLightBigPicViewModel));
            }
        }

        private EmojiViewModel _EmojiBoardViewModel;

        public EmojiViewModel EmojiBoardViewModel
        {
            get { return _EmojiBoardViewModel; }
            set
            {
                if (Equals(_EmojiBoardViewModel, value)) return;
                _EmojiBoardViewModel = value;
                OnPropertyChanged(nameof(EmojiBoardViewModel));
            }
        }

        /// <summary>
        /// 打开礼物面板按钮唯一性
        /// </summary>
        private long _IsShowGiftBoard;
        /// <summary>
        /// ShowGiftBoard reads this value as DateTime ticks; in this class it is only ever set to
        /// 1, and since an equal value raises no notification, it has to change elsewhere (for
        /// example through the binding) before another 1 notifies again.
        /// </summary>
        public long IsShowGiftBoard
        {
            get { return _IsShowGiftBoard; }
            set
            {
                if (_IsShowGiftBoard == value)
                    return;
                _IsShowGiftBoard = value;
                OnPropertyChanged(nameof(IsShowGiftBoard));
            }
        }

        /// <summary>
        /// Flipped by ShowCat on each call.
        /// </summary>
        private bool _IsShowEmojiBoard;

        public bool IsShowEmojiBoard
        {
            get { return _IsShowEmojiBoard; }
            set
            {
                if (_IsShowEmojiBoard == value)
                    return;
                _IsShowEmojiBoard = value;
                OnPropertyChanged(nameof(IsShowEmojiBoard));
            }
        }

        /// <summary>
        /// Every assignment in this class sets this and CrackEggAnimViewVisible as a pair, one
        /// Visible and the other Collapsed.
        /// </summary>
        private Visibility _CrackEggNormalViewVisible;

        public Visibility CrackEggNormalViewVisible
        {
            get { return _CrackEggNormalViewVisible; }
            set
            {
                if (_CrackEggNormalViewVisible == value) return;
                _CrackEggNormalViewVisible = value;
                OnPropertyChanged(nameof(CrackEggNormalViewVisible));
            }
        }

        private Visibility _CrackEggAnimViewVisible;

        public Visibility CrackEggAnimViewVisible
        {
            get { return _CrackEggAnimViewVisible; }
            set
            {
                if (_CrackEggAnimViewVisible == value) return;
                _CrackEggAnimViewVisible = value;
                OnPropertyChanged(nameof(CrackEggAnimViewVisible));
            }
        }

        /// <summary>
        /// Set from EggData by egg status in the constructor and on CrackEggStatusChanged, and from
        /// the egg service on SmallCrackEggWnd.
        /// </summary>
        private string _EggImg;

        public string EggImg
        {
            get { return _EggImg; }
            set
            {
                if (string.Equals(_EggImg, value, StringComparison.Ordinal)) return;
                _EggImg = value;
                OnPropertyChanged(nameof(EggImg));
            }
        }

        private string _GiftImg;

        public string GiftImg
        {
            get { return _GiftImg; }
            set
            {
                if (string.Equals(_GiftImg, value, StringComparison.Ordinal)) return;
                _GiftImg = value;
                OnPropertyChanged(nameof(GiftImg));
            }
        }

        /// <summary>
        /// Made Visible when a crack-egg prize arrives and Collapsed by GiftAnimationCompleted.
        /// </summary>
        private Visibility _GiftVisible;

        public Visibility GiftVisible
        {
            get { return _GiftVisible; }
            set
            {
                if (_GiftVisible == value) return;
                _GiftVisible = value;
                OnPropertyChanged(nameof(GiftVisible));
            }
        }

        /// <summary>
        /// Taken from the egg Image by the load and completion handlers; null until one of them
        /// runs, and CrackEggStatusChanged skips frame control while it is null.
        /// </summary>
        private ImageAnimationController _EggImageControl;

        public ImageAnimationController EggImageControl
        {
            get { return _EggImageControl; }
            set
            {
                if (Equals(_EggImageControl, value)) return;
                _EggImageControl = value;
                OnPropertyChanged(nameof(EggImageControl));
            }
        }

        /// <summary>
        /// Set once, asynchronously, by IsLuckDrawEnable, which the constructor starts without
        /// awaiting.
        /// </summary>
        private bool mEnableLaunchLuckyDraw;
        public bool EnableLaunchLuckyDraw
        {
            get { return mEnableLaunchLuckyDraw; }
            private set
            {
                if (mEnableLaunchLuckyDraw == value)
                    return;
                mEnableLaunchLuckyDraw = value;
            OnPropertyChanged(nameof(EnableLaunchLuckyDraw));
            }
        }

        /// <summary>
        /// Refreshed on each tick of the activity timer from the activity control's validity check.
        /// </summary>
        private bool mEnableRoomActivity;

        public bool EnableRoomActivity
        {
            get { return mEnableRoomActivity; }
            private set
            {
                if (mEnableRoomActivity == value)
                    return;
                mEnableRoomActivity = value;
                OnPropertyChanged(nameof(EnableRoomActivity));
            }
        }

        /// <summary>
        /// Only updated while an activity is valid, so it keeps its last icon after the activity
        /// becomes invalid.
        /// </summary>
        private string mRoomActivityEntryIcon;

        public string RoomActivityEntryIcon
        {
            get { return mRoomActivityEntryIcon; }
            private set
            {
                if (string.Equals(mRoomActivityEntryIcon, value, StringComparison.Ordinal))
                    return;
                mRoomActivityEntryIcon = value;
                OnPropertyChanged(nameof(RoomActivityEntryIcon));
            }
        }


        /// <summary>
        /// Subscribes to the bus first, then builds child view models; the three animation view
        /// models come from the shared GiftAnimationMgr and are cast with as, which yields null if
        /// the returned type differs.
        /// </summary>
        public PackMsgViewModel(GiftAnimationMgr giftAnimationMgr)
        {
            EventBus.Subscribe(this);
            RoomMsgViewModel = new RoomMsgViewModel();
            RoomNoticeViewModel = new RoomNoticeViewModel();
            GiftBoardViewModel = new GiftBoardViewModel();
            GiftBannerViewModel = giftAnimationMgr.GetViewModelByType(GiftViewType.Banner) as GiftBannerViewModel;
            GiftGlobalAnimViewModel = giftAnimationMgr.GetViewModelByType(GiftViewType.Global) as GiftGlobalAnimViewModel;
            BlackGoldAnimViewModel = giftAnimationMgr.GetViewModelByType(GiftViewType.BlackGold) as BlackGoldAnimViewModel;
            BlackGoldCardViewModel = new BlackGoldCardViewModel();
            TailLightBigPicViewModel = new TailLightBigPicViewModel();
            EmojiBoardViewModel = new EmojiViewModel();
            CrackEggNormalViewVisible = Visibility.Visible;
            CrackEggAnimViewVisible = Visibility.Collapsed;
            // The egg service status is cast to int to select the animation path in EggData.
            EggImg = EggData.Instance.GetEggAnimPath((int)SC.Get<IEggService>().GetEggStatus());

            // The countdown timer gets its handler and a one-second interval here but is not
            // started; Handle(OnlineFlower) starts it once a positive NextTime arrives.
            readDataTimerTick = TimeCycle;
            readDataTimer.Tick += readDataTimerTick;
            readDataTimer.Interval = new TimeSpan(0, 0, 0, 1);

            
        
            m_RadioWin = RadioFriendViewModel.getInstance();

            // IsLuckDrawEnable is async void, so the constructor returns before the lucky draw
            // stage is known.
            IsLuckDrawEnable();

            // 增加活动入口
            StartActivityRefreshTimer();
        }

        /// <summary>
        /// The first tick comes after 3 seconds; the tick handler then widens the interval to one
        /// minute, so the entry refreshes every minute after that.
        /// </summary>
        private void StartActivityRefreshTimer()
        {
            _RefreshActivityStatusTimer.Interval = TimeSpan.FromSeconds(3);
            _RefreshActivityStatusTimer.Tick += InitRoomActivityEntries;
            _RefreshActivityStatusTimer.Start();
        }

        /// <summary>
        /// Removes the handler as well as stopping, because the static timer's event would
        /// otherwise keep a reference to this instance.
        /// </summary>
        private void StopActivityRefreshTimer()
        {
            _RefreshActivityStatusTimer.Stop();
            _RefreshActivityStatusTimer.Tick -= InitRoomActivityEntries;
        }

        private async void InitRoomActivityEntries(object sender, EventArgs e)
        {
            // Set before any await, so later ticks are a minute apart even while the queries below
            // are still pending.
            _RefreshActivityStatusTimer.Interval = TimeSpan.FromMinutes(1);
            
            EnableRoomActivity = await SC.Get<IRoomService>().GetRoomBaseMgr().getActivityCtrl().IsRoomActivityValid();
            if (!EnableRoomActivity) return;

            // Takes the first item of GetValidActivity, relying on the list being non-empty
            // whenever IsRoomActivityValid returned true.
            var activity = (await SC.Get<IRoomService>().GetRoomBaseMgr().getActivityCtrl().GetValidActivity())[0];
            Log.L.info($@"Room Activity selected id={activity.Id} name={activity.Name} url={activity.Resource.ActivityUrl}");
            _RoomActivityResource = activity.Resource;
            RoomActivityEntryIcon = _RoomActivityResource.EnterBackground;
        }


        /// <summary>
        /// Stops and unhooks both timers first so no tick reaches a closing view, then drops the
        /// bus subscriptions of this instance, closes the message child, unsubscribes the notice
        /// child, and closes any activity browser window.
        /// </summary>
        public void DoClose()
        {
            StopActivityRefreshTimer();

            readDataTimer.Tick -= readDataTimerTick;
            readDataTimer.Stop();

            EventBus.UnSubscribe(this);
            RoomMsgViewModel.DoClose();
            EventBus.UnSubscribe(RoomNoticeViewModel);

            _RoomActivityWindow?.RequestClose();
        }

        /// <summary>
        /// Hands the popup to the emoji view model, then toggles the flag, so a second call undoes
        /// the first.
        /// </summary>
        public void ShowCat(Popup popup)
        {
            EmojiBoardViewModel.SetEmojiPopup(popup);
            IsShowEmojiBoard = !IsShowEmojiBoard;
        }

        /// <summary>
        /// Brings an already open crack-egg window to the front; otherwise it opens a new one
        /// placed over the room window.
        /// </summary>
        public void ShowEgg()
        {
            var windowObject = SC.Get<IFenlemexWindowManager>().FindWindow(nameof(CrackEggViewModel));
            if (windowObject is Window) {
                // 显示已经打开的窗口
                SC.Get<IFenlemexWindowManager>().ActiveWindow(nameof(CrackEggViewModel), WindowState.Normal);
            }
            else {
                // Stays at (0,0) when no room window is found.
                var point = new System.Drawing.Point();
                var roomWindow = SC.Get<IFenlemexWindowManager>().GetRoomWindow() as Window;
                if (roomWindow != null)
                {
                    var screenWidth = SystemParameters.WorkArea.Width;
                    var screenHeight = SystemParameters.WorkArea.Height;
                    // The crack-egg window is taken as 432 by 374; for example a room window at
                    // Left 100 with Width 1000 gives targetX = 100 + (1000 - 432) / 2 = 384.
                    var targetX = (int)roomWindow.Left + (((int)roomWindow.Width - 432) / 2);
                    var targetY = (int)roomWindow.Top + (((int)roomWindow.Height - 374) / 2);
                    // If the centred box would cross any edge of the work area, it is centred on
                    // the work area instead; a 1920-wide work area gives targetX = (1920 - 432) /
                    // 2 = 744.
                    if (targetX + 432 > screenWidth || targetX < 0 ||
                        targetY + 374 > screenHeight || targetY < 0)
                    {
                        targetX = (int) (screenWidth - 432)/2;
                        targetY = (int) (screenHeight - 374)/2;
                    }

                    point = new System.Drawing.Point(targetX, targetY);
                }
                var vm = new CrackEggViewModel();
                SC.Get<IFenlemexWindowManager>().ShowWindow(vm, vm.WindowSymbol, WindowState.Normal, point);
            }

            // Whichever branch ran, the room panel returns to the static egg view.
            CrackEggNormalViewVisible = Visibility.Visible;
            CrackEggAnimViewVisible = Visibility.Collapsed;
        }

        public void ShowWeekStar()
        {
            // Switches the shared radio window to its week-star tab before showing it.
            m_RadioWin.setIndex(RadioIndex.WeekStar);
            SC.Get<IFenlemexWindowManager>()
                .ShowWindow(m_RadioWin, m_RadioWin.WindowSymbol, null, null);
        }

        private async void IsLuckDrawEnable()
        {
            EnableLaunchLuckyDraw = await LuckyDrawModule.GetLuckyDrawStageAsync();
        }

        public void ShowLuckDraw()
        {
            LuckyDrawModule.LaunchLuckDraw();
        }

        /// <summary>
        /// Publishes an action instead of sending directly; whether the current user owns the room
        /// is read from MasterInfo at call time.
        /// </summary>
        public void SendFlower()
        {
            EventBus.Publish(new RoomAction.SendFlowerAction(MasterInfo.IsRoomOwner));
        }

        public void GiftBoardPopLoaded(object sender, RoutedEventArgs e)
        {
            // Only a Popup sender is handed on; any other sender is ignored.
            if(sender is Popup)
                GiftBoardViewModel.SetGiftBoardPop(sender as Popup);
        }

        /// <summary>
        /// 触发打开礼物面板
        /// </summary>
        public void ShowGiftBoard()
        {
            // Debounce: it compares now with IsShowGiftBoard read as ticks and sets the flag only
            // when more than 200 ms have passed. With the value 1, the past time is one tick after
            // DateTime.MinValue, so the gap is always far above 200 ms and the assignment runs,
            // but the setter raises no notification if 1 is already stored.
            var nowTime = DateTime.Now.ToLocalTime();
            var pastTime = new DateTime(IsShowGiftBoard);
            var timeInterval = nowTime.Subtract(pastTime);
            if (timeInterval.TotalMilliseconds > 200)
            {
                IsShowGiftBoard = 1;
            }
        }

        /// <summary>
        /// Only publishes bus actions; the gift board state in this class is not touched here or in
        /// GiftBoardClosed.
        /// </summary>
        public void GiftBoardOpened()
        {
            EventBus.Publish(new RoomAction.OpenGiftBoardAction());
        }

        public void GiftBoardClosed()
        {
            EventBus.Publish(new RoomAction.CloseGiftBoardAction());
        }

        /// <summary>
        /// Static, so one timer is shared by all instances, and each instance adds and removes its
        /// own tick handler.
        /// </summary>
        private static DispatcherTimer readDataTimer = new DispatcherTimer();
        /// <summary>
        /// Static and readonly; StartActivityRefreshTimer adds this instance's handler and
        /// StopActivityRefreshTimer removes it.
        /// </summary>
        private static readonly DispatcherTimer _RefreshActivityStatusTimer = new DispatcherTimer();

        private void StartCountDownTime(int countDownTime)
        {
            // Seeds the counter before starting, so the first tick shows the full value.
            CurrentCountTime = countDownTime;
            readDataTimer.Start();
        }

        private void StopCountDownTime()
        {
            // Stops ticking but leaves CurrentCountTime and the displayed text as they were.
            readDataTimer.Stop();
        }

        private int _CurrentCountTime;
        /// <summary>
        /// Seconds left until the next flower; it drops to -1 after the tick that shows 0, and
        /// TimeCycle takes that as the signal to query the server.
        /// </summary>
        private int CurrentCountTime
        {
            get { return _CurrentCountTime; }
            set
            {
                if (_CurrentCountTime == value)
                    return;
                _CurrentCountTime = value;
                OnPropertyChanged(nameof(CurrentCountTime));
            }
        }

        private string _FlowerCountDownTimeText;

        public string FlowerCountDownTimeText
        {
            get { return _FlowerCountDownTimeText; }
            set
            {
                if (string.Equals(_FlowerCountDownTimeText, value, StringComparison.Ordinal))
                    return;
                _FlowerCountDownTimeText = value;
                OnPropertyChanged(nameof(FlowerCountDownTimeText));
            }
        }

        private int _FlowerNum;

        public int FlowerNum
        {
            get { return _FlowerNum; }
            set
            {
                if (_FlowerNum == value)
                    return;
                _FlowerNum = value;
                OnPropertyChanged(nameof(FlowerNum));
            }
        }

        /// <summary>
        /// Each tick shows the current value, then decrements it. Starting at 2 it shows 00:02,
        /// 00:01 and 00:00, and the value becomes -1; the next tick queries flowers, then stops at
        /// 0 if the count reached the maximum, or else reseeds from NextTime and shows that value
        /// on the same tick.
        /// </summary>
        public async void TimeCycle(object sender, EventArgs e)
        {
            if (CurrentCountTime < 0)
            {
                // Awaited so the session holds fresh counts before they are read on the next line.
                await SC.Get<IGiftService>().QueryFlower();
                var onlineFlower = SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetOnlineFlower();
                if (onlineFlower.CurrCount >= onlineFlower.MaxCount)
                {
                    StopCountDownTime();
                    CurrentCountTime = 0;
                    return;
                }
                CurrentCountTime = onlineFlower.NextTime;
            }

            SetFlowerCountDownTimeText(CurrentCountTime);
            CurrentCountTime--;
        }

        /// <summary>
        /// Updates the shown count. Below the maximum, a positive NextTime starts the countdown, a
        /// NextTime of 0 asks the server again without awaiting, and a negative one does nothing;
        /// at or above the maximum the timer stops.
        /// </summary>
        public void Handle(OnlineFlower onlineFlower)
        {
            if (onlineFlower == null)
                return;
            FlowerNum = onlineFlower.CurrCount;
            if (onlineFlower.CurrCount < onlineFlower.MaxCount)
            {
                if (onlineFlower.NextTime > 0)
                {
                    //开始倒计时
                    StartCountDownTime(onlineFlower.NextTime);
                }
                else if (onlineFlower.NextTime == 0)
                {
                    //向服务器请求
                    SC.Get<IGiftService>().QueryFlower();
                }
            }
            else
                StopCountDownTime();
        }

        /// <summary>
        /// Minutes always get a leading zero and seconds get one only when they have a single
        /// digit: 75 gives 1 and 15, shown as 01:15, and 5 is shown as 00:05.
        /// </summary>
        private void SetFlowerCountDownTimeText(int currentCountTime)
        {
            var minute = currentCountTime / 60;
            var second = currentCountTime % 60;
            var minuteStr = "0" + minute;
            var secondStr = (second.ToString().Length == 1) ? ("0" + second) : second.ToString();
            FlowerCountDownTimeText = $"{minuteStr}:{secondStr}";
        }

        private void ResetCrackEggAnimationData()
        {
            // Here the image comes from the egg service rather than from EggData by status.
            EggImg = SC.Get<IEggService>().GetEggImg();
        }

        /// <summary>
        /// Captures the Image's animation controller through SuperImageBehavior so status events
        /// can drive its frames; senders that are not an Image are ignored, as in EggAnimCompleted.
        /// </summary>
        public void CrackEggAnimateLoad(object sender, RoutedEventArgs e)
        {
            var imgWidget = sender as System.Windows.Controls.Image;
            if (imgWidget == null)
                return;
            EggImageControl = SuperImageBehavior.GetAnimationController(imgWidget);
        }

        public void EggAnimCompleted(object sender, System.EventArgs args)
        {
            var imgWidget = sender as System.Windows.Controls.Image;
            if (imgWidget == null) return;
            EggImageControl = SuperImageBehavior.GetAnimationController(imgWidget);
        }

        /// <summary>
        /// 宝箱礼物动画结束回调
        /// </summary>
        public void GiftAnimationCompleted(object sender, System.EventArgs args)
        {
            GiftVisible = Visibility.Collapsed;
        }

        public void Handle(EggEvent.SmallCrackEggWnd message)
        {
            // The egg image is refreshed first, then the auto-crack flag picks the animation view
            // or the static view.
            ResetCrackEggAnimationData();
            if (message.IsAutoCrackEgg())
            {
                CrackEggNormalViewVisible = Visibility.Collapsed;
                CrackEggAnimViewVisible = Visibility.Visible;
            }
            else
            {
                CrackEggNormalViewVisible = Visibility.Visible;
                CrackEggAnimViewVisible = Visibility.Collapsed;
            }
        }

        public void Handle(EggEvent.ChangeCrackEggVisiblseInRoom message)
        {
            if (message == null)
                return;

            if (message.ShowAnimation())
            {
                //显示宝箱动画
                CrackEggNormalViewVisible = Visibility.Collapsed;
                CrackEggAnimViewVisible = Visibility.Visible;
            }
            else
            {
                //显示宝箱
                CrackEggNormalViewVisible = Visibility.Visible;
                CrackEggAnimViewVisible = Visibility.Collapsed;
            }
        }

        public void Handle(EggEvent.CrackEggStatusChanged message)
        {
            if (message == null)
                return;
            // The image path changes first; frame and play state apply only when a controller
            // exists.
            EggImg = EggData.Instance.GetEggAnimPath((int)message.GetStatus());
            if (EggImageControl != null)
            {
                EggImageControl.GotoFrame(message.GetFrames());
                // After the jump to the given frame, animate status 0 plays and 1 pauses; any
                // other value leaves the play state as it is.
                if (message.GetAnimateStatus() == 0)
                    EggImageControl.Play();
                if (message.GetAnimateStatus() == 1)
                    EggImageControl.Pause();
            }
        }

        /// <summary>
        /// Holds the most recent prize message; it is compared by reference after the delay.
        /// </summary>
        private EggEvent.PlayCrackEggGift shownCrackEggGift;

        public async void Handle(EggEvent.PlayCrackEggGift message)
        {
            if (message == null || message.GetGiftRecord() == null)
                return;
            GiftImg = message.GetGiftRecord().mGiftIcon;
            GiftVisible = Visibility.Visible;
            // A CDN picture has no frames to end: the prize goes after its gift's duration, unless
            // a later prize has taken its place.
            shownCrackEggGift = message;
            // getDuration is cast to int and used as milliseconds for Task.Delay.
            await System.Threading.Tasks.Task.Delay((int)message.GetGiftRecord().getDuration());
            if (shownCrackEggGift == message)
                GiftAnimationCompleted(this, EventArgs.Empty);
        }

        public void Handle(RoomAction.RewordAction message)
        {
            // A reward action opens the gift board by setting the flag directly, without the 200
            // ms check in ShowGiftBoard.
            IsShowGiftBoard = 1;
        }

        /// <summary>
        /// Builds the browser window once, then sets its Address on every call from the current
        /// resource, because the timer can pick a different activity between calls.
        /// </summary>
        public void ShowActivityDetail()
        {
            if (_RoomActivityWindow == null)
            {
                _RoomActivityWindow = new Pages.BaseModule.Browser.BrowserViewModel(_RoomActivityResource.ActivityUrl);
            }

            _RoomActivityWindow.Address = _RoomActivityResource.ActivityUrl;
            SC.Get<IFenlemexWindowManager>().ShowWindow(_RoomActivityWindow, _RoomActivityWindow.WindowSymbol);
        }
    }
}
