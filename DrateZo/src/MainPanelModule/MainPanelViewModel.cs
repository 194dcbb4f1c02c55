/*
 * Drives the main hall panel by pulling the signed-in user's profile, the hall's room, tab and
 * tree collections and the current room info from service sessions, then exposing them as
 * change-notifying properties for the view to bind. User actions such as search, tree clicks, name
 * and signature edits, hover cards and menu or window buttons arrive as public methods, and most
 * of them forward to services looked up through SC.Get. Hall lists refresh on a 90-second
 * DispatcherTimer and on tab or tree changes. The shared isRefList flag makes any refresh
 * requested while another is in flight be skipped rather than queued. Event-bus messages are
 * subscribed in the constructor and dropped in OnClose; they bring head changes, greeting edits,
 * the friend-list load that triggers command-line room entry, and certification notices.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CefSharp;
using LibCore;
using LibCore.Service;
using LibCoreUtils.Utils;
using DrateZo.Pages.AppModule;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BaseModule.UIEvent;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.BillModule;
using DrateZo.Pages.ImModule.viewmodel;
using DrateZo.Pages.MainPanelModule.item;
using DrateZo.Pages.MainPanelModule.menu;
using DrateZo.Pages.MainPanelModule.RadioFriend;
using DrateZo.Pages.RoomModule;
using DrateZo.Pages.UserModule;
using DrateZo.Pages.UserModule.Utils;
using Pb;
using ServiceApi.Hall;
using ServiceApi.Hall.BaseMgr;
using ServiceApi.Hall.bean;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.IM.Event;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Room.Session;
using ServiceApi.Utils;
using Stylet;
using ServiceApi.App.Event;
using System.Windows.Threading;

namespace DrateZo.Pages.MainPanelModule
{
    /// <summary>
    /// Receives seven event-bus message types once the constructor calls EventBus.Subscribe(this);
    /// OnClose unsubscribes it.
    /// </summary>
    internal class MainPanelViewModel : Screen,
        IHandle<NotifyIconEvent.ShowMainPanelEvent>,
        IHandle<ServiceApi.User.Event.EventUser.MasterIconChange>,
        IHandle<SayHelloEvent.ReceiveGreetNoviceEvent>,
        IHandle<MainPanelAction.CloseVisitingCardAction>,
        IHandle<SayHelloEvent.EditGreetContentEvent>,
        IHandle<EventIM.LoadFriendFinish>,
        IHandle<EventApp.CertificationEvent>
    {
        /// <summary>
        /// Returns the instance held by Singleton&lt;MainPanelViewModel&gt;, so callers share one
        /// panel state and its timers rather than building their own.
        /// </summary>
        public static MainPanelViewModel getInstance()
        {
            return Singleton<MainPanelViewModel>.getInstance();
        }

        /// <summary>
        /// Signed-in user's profile, set by InitUserData; ShowCard, ShowVelveVik, EnterSelfRoom,
        /// MyHeadEnter and the upgrade calls all read its Id.
        /// </summary>
        private MasterProfile m_Master;

        /// <summary>
        /// Like every property in this class, the setter returns early on an equal value, so
        /// bindings get PropertyChanged only on a real change.
        /// </summary>
        public MasterProfile master
        {
            get { return m_Master; }
            set
            {
                if (Equals(m_Master, value))
                {
                    return;
                }
                m_Master = value;
                OnPropertyChanged(nameof(master));
            }
        }

        /// <summary>
        /// URL built by PathData.getHeadImgUrl from master.Icon with 0 as the second argument;
        /// rebuilt whenever the icon changes.
        /// </summary>
        private string m_Headimage;

        public string Headimage
        {
            get { return m_Headimage; }
            set
            {
                if (string.Equals(m_Headimage, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_Headimage = value;
                OnPropertyChanged(nameof(Headimage));
            }
        }

        //为了 是弹窗不失去焦点    解决可以输入中文
        private bool m_SearchPopup_isOpen;
        /// <summary>
        /// Opened by OnShowSearchMenu after a query is sent; closed by OnClearSearch, EnRoomWindow
        /// and onFindRoom.
        /// </summary>
        public bool SearchPopup_isOpen
        {
            get { return m_SearchPopup_isOpen; }
            set
            {
                if (m_SearchPopup_isOpen == value)
                {
                    return;
                }
                m_SearchPopup_isOpen = value;
                OnPropertyChanged(nameof(SearchPopup_isOpen));
            }
        }

        /// <summary>
        /// Holds a DateTime tick count, not a yes/no flag: OnShowMoreSettingsMenu reads it with new
        /// DateTime(ticks) to measure how long ago it was set.
        /// </summary>
        private long m_MenuPopup_isOpen;

        public long MenuPopup_isOpen
        {
            get { return m_MenuPopup_isOpen; }
            set
            {
                if (m_MenuPopup_isOpen == value)
                {
                    return;
                }
                m_MenuPopup_isOpen = value;
                OnPropertyChanged(nameof(MenuPopup_isOpen));
            }
        }

        private bool m_MenuBtn_isEnabled;

        public bool MenuBtn_isEnabled
        {
            get { return m_MenuBtn_isEnabled; }
            set
            {
                if (m_MenuBtn_isEnabled == value)
                {
                    return;
                }
                m_MenuBtn_isEnabled = value;
                OnPropertyChanged(nameof(MenuBtn_isEnabled));
            }
        }

        /// <summary>
        /// Starts Collapsed, turns Visible on any non-Return key in the search box and collapses
        /// again in OnClearSearch.
        /// </summary>
        private System.Windows.Visibility m_ClearBtn_isOpen;

        public System.Windows.Visibility ClearBtn_isOpen
        {
            get { return m_ClearBtn_isOpen; }
            set
            {
                if (m_ClearBtn_isOpen == value)
                {
                    return;
                }
                m_ClearBtn_isOpen = value;
                OnPropertyChanged(nameof(ClearBtn_isOpen));
            }
        }

        /// <summary>
        /// Starts Collapsed; MouseInbtnRoom and MouseOutbtnRoom toggle it as the pointer enters and
        /// leaves the button.
        /// </summary>
        private System.Windows.Visibility m_InRoomBtn_isOpen;

        public System.Windows.Visibility InRoomBtn_isOpen
        {
            get { return m_InRoomBtn_isOpen; }
            set
            {
                if (m_InRoomBtn_isOpen == value)
                {
                    return;
                }
                m_InRoomBtn_isOpen = value;
                OnPropertyChanged(nameof(InRoomBtn_isOpen));
            }
        }

        /// <summary>
        /// OnShowSearchMenu treats null and the empty string alike and refuses to search on either.
        /// </summary>
        private string m_Search_Text;

        public string Search_Text
        {
            get { return m_Search_Text; }
            set
            {
                if (string.Equals(m_Search_Text, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_Search_Text = value;
                OnPropertyChanged(nameof(Search_Text));
            }
        }

        /// <summary>
        /// Pack URI of the in-room icon, or the empty string when RoomInfo.RoomId is 0; only
        /// ShowInRoomNameImage writes it.
        /// </summary>
        private string m_InRoomNameImage;

        public string InRoomNameImage
        {
            get { return m_InRoomNameImage; }
            set
            {
                if (string.Equals(m_InRoomNameImage, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_InRoomNameImage = value;
                OnPropertyChanged(nameof(InRoomNameImage));
            }
        }

        /// <summary>
        /// Rebuilt by InitData with six generated rooms.
        /// </summary>
        private BindableCollection<HallRoomItem> m_MusicList;

        public BindableCollection<HallRoomItem> MusicList
        {
            get { return m_MusicList; }
            set
            {
                if (Equals(m_MusicList, value))
                {
                    return;
                }
                m_MusicList = value;
                OnPropertyChanged(nameof(MusicList));
            }
        }

        /// <summary>
        /// Bound straight to whatever the hall session's getRoomList returns; this class never
        /// replaces it after the constructor.
        /// </summary>
        private ObservableCollection<HallRoomItem> m_MainHomeList;

        public ObservableCollection<HallRoomItem> MainHomeList
        {
            get { return m_MainHomeList; }
            set
            {
                if (Equals(m_MainHomeList, value))
                {
                    return;
                }
                m_MainHomeList = value;
                OnPropertyChanged(nameof(MainHomeList));
            }
        }

        private ObservableCollection<HallTabItem> m_MainTabItemList;

        public ObservableCollection<HallTabItem> MainTabItemList
        {
            get { return m_MainTabItemList; }
            set
            {
                if (Equals(m_MainTabItemList, value))
                {
                    return;
                }
                m_MainTabItemList = value;
                OnPropertyChanged(nameof(MainTabItemList));
            }
        }

        private ObservableCollection<HallRoomItem> m_MainSearchList;

        public ObservableCollection<HallRoomItem> MainSearchList
        {
            get { return m_MainSearchList; }
            set
            {
                if (Equals(m_MainSearchList, value))
                {
                    return;
                }
                m_MainSearchList = value;
                OnPropertyChanged(nameof(MainSearchList));
            }
        }

        private ObservableCollection<Screen> m_MainTabPanelList;

        public ObservableCollection<Screen> MainTabPanelList
        {
            get { return m_MainTabPanelList; }
            set
            {
                if (Equals(m_MainTabPanelList, value))
                {
                    return;
                }
                m_MainTabPanelList = value;
                OnPropertyChanged(nameof(MainTabPanelList));
            }
        }

        private TreeView m_MusicListListView;

        public TreeView MusicListListView
        {
            get { return m_MusicListListView; }
            set
            {
                if (Equals(m_MusicListListView, value))
                {
                    return;
                }
                m_MusicListListView = value;
                OnPropertyChanged(nameof(MusicListListView));
            }
        }

        private TreeView m_MainHomeListListView;

        public TreeView MainHomeListListView
        {
            get { return m_MainHomeListListView; }
            set
            {
                if (Equals(m_MainHomeListListView, value))
                {
                    return;
                }
                m_MainHomeListListView = value;
                OnPropertyChanged(nameof(MainHomeListListView));
            }
        }

        /// <summary>
        /// Its item property is overwritten on every pass of InitData's loop, so afterwards it
        /// holds the last generated room.
        /// </summary>
        private MainRoomItemViewModel m_RoomItemViewModel;

        public MainRoomItemViewModel RoomItemViewModel
        {
            get { return m_RoomItemViewModel; }
            set
            {
                if (Equals(m_RoomItemViewModel, value))
                {
                    return;
                }
                m_RoomItemViewModel = value;
                OnPropertyChanged(nameof(RoomItemViewModel));
            }
        }

        /// <summary>
        /// Created once in the constructor; the private setter keeps outside code from swapping it.
        /// </summary>
        private ImPageViewModel m_imPageViewModel;

        public ImPageViewModel imPageViewModel
        {
            get { return m_imPageViewModel; }
            private set
            {
                if (Equals(m_imPageViewModel, value))
                {
                    return;
                }
                m_imPageViewModel = value;
                OnPropertyChanged(nameof(imPageViewModel));
            }
        }

        /// <summary>
        /// One of three separate instances created in the constructor.
        /// </summary>
        private HallRadioFriendViewModel m_RadioFriendView1;

        public HallRadioFriendViewModel RadioFriendView1
        {
            get { return m_RadioFriendView1; }
            set
            {
                if (Equals(m_RadioFriendView1, value))
                {
                    return;
                }
                m_RadioFriendView1 = value;
                OnPropertyChanged(nameof(RadioFriendView1));
            }
        }

        private HallRadioFriendViewModel m_RadioFriendView2;

        public HallRadioFriendViewModel RadioFriendView2
        {
            get { return m_RadioFriendView2; }
            set
            {
                if (Equals(m_RadioFriendView2, value))
                {
                    return;
                }
                m_RadioFriendView2 = value;
                OnPropertyChanged(nameof(RadioFriendView2));
            }
        }

        private HallRadioFriendViewModel m_RadioFriendView3;

        public HallRadioFriendViewModel RadioFriendView3
        {
            get { return m_RadioFriendView3; }
            set
            {
                if (Equals(m_RadioFriendView3, value))
                {
                    return;
                }
                m_RadioFriendView3 = value;
                OnPropertyChanged(nameof(RadioFriendView3));
            }
        }

        /// <summary>
        /// OnShowMoreSettingsMenu hands it the Popup control each time the menu button is used.
        /// </summary>
        private SysMenuViewModel m_sysMenuViewModel;

        public SysMenuViewModel sysMenuViewModel
        {
            get { return m_sysMenuViewModel; }
            set
            {
                if (Equals(m_sysMenuViewModel, value))
                {
                    return;
                }
                m_sysMenuViewModel = value;
                OnPropertyChanged(nameof(sysMenuViewModel));
            }
        }

        /// <summary>
        /// HallTreeItem entries shown under a TreeViewItem get their Expand flag written by
        /// TreeIsExpanded and TreeNoExpanded.
        /// </summary>
        private ObservableCollection<HallTreeItem> m_HomeTreeList;

        public ObservableCollection<HallTreeItem> HomeTreeList
        {
            get { return m_HomeTreeList; }
            set
            {
                if (Equals(m_HomeTreeList, value))
                {
                    return;
                }
                m_HomeTreeList = value;
                OnPropertyChanged(nameof(HomeTreeList));
            }
        }

        private ObservableCollection<HallTreeItem> m_RankingTreeList;

        public ObservableCollection<HallTreeItem> RankingTreeList
        {
            get { return m_RankingTreeList; }
            set
            {
                if (Equals(m_RankingTreeList, value))
                {
                    return;
                }
                m_RankingTreeList = value;
                OnPropertyChanged(nameof(RankingTreeList));
            }
        }

        private ObservableCollection<HallTreeItem> m_GangUpTreeList;

        public ObservableCollection<HallTreeItem> GangUpTreeList
        {
            get { return m_GangUpTreeList; }
            set
            {
                if (Equals(m_GangUpTreeList, value))
                {
                    return;
                }
                m_GangUpTreeList = value;
                OnPropertyChanged(nameof(GangUpTreeList));
            }
        }

        /// <summary>
        /// Room session's base info; the constructor listens for RoomId changes on it, and
        /// EnterCurrentRoom re-enters its RoomId.
        /// </summary>
        private RoomBaseInfo m_RoomInfo;

        public RoomBaseInfo RoomInfo
        {
            get { return m_RoomInfo; }
            set
            {
                if (Equals(m_RoomInfo, value))
                {
                    return;
                }
                m_RoomInfo = value;
                OnPropertyChanged(nameof(RoomInfo));
            }
        }

        private IHallSession m_HallSessionData;
        public IHallSession HallSessionData
        {
            get { return m_HallSessionData; }
            set
            {
                if (Equals(m_HallSessionData, value))
                {
                    return;
                }
                m_HallSessionData = value;
                OnPropertyChanged(nameof(HallSessionData));
            }
        }

        /// <summary>
        /// Holds the selected hall tab (SelectedTabItem), the per-tab radio-friend show flags and
        /// the three banner flags. timeCycle, onTabSel and HeaderClicked all read SelectedTabItem
        /// from it.
        /// </summary>
        private HallShowRadioFriend m_hallShowRadio;

        public HallShowRadioFriend hallShowRadio
        {
            get { return m_hallShowRadio; }
            set
            {
                if (Equals(m_hallShowRadio, value))
                {
                    return;
                }
                m_hallShowRadio = value;
                OnPropertyChanged(nameof(hallShowRadio));
            }
        }

        /// <summary>
        /// Window position restored from user settings in the constructor; the ShowMainPanelEvent
        /// handler pulls it back on screen.
        /// </summary>
        private double m_Move_left;
        public double Move_left
        {
            get { return m_Move_left; }
            set
            {
                if (m_Move_left == value)
                {
                    return;
                }
                m_Move_left = value;
                OnPropertyChanged(nameof(Move_left));
            }
        }

        private double m_Move_top;

        public double Move_top
        {
            get { return m_Move_top; }
            set
            {
                if (m_Move_top == value)
                {
                    return;
                }
                m_Move_top = value;
                OnPropertyChanged(nameof(Move_top));
            }
        }

        /// <summary>
        /// Visible shows the read-only name label; ModifName hides it for editing, and onNameLost
        /// or modifyName makes it Visible again.
        /// </summary>
        private System.Windows.Visibility m_NameBlock_Show;

        public System.Windows.Visibility NameBlock_Show
        {
            get { return m_NameBlock_Show; }
            set
            {
                if (m_NameBlock_Show == value)
                {
                    return;
                }
                m_NameBlock_Show = value;
                OnPropertyChanged(nameof(NameBlock_Show));
            }
        }

        /// <summary>
        /// Same role as NameBlock_Show but for the signature; ModifSignature hides it, and SigLost
        /// or modifySignature shows it again.
        /// </summary>
        private System.Windows.Visibility m_SigTextBox_show;

        public System.Windows.Visibility SigTextBox_show
        {
            get { return m_SigTextBox_show; }
            set
            {
                if (m_SigTextBox_show == value)
                {
                    return;
                }
                m_SigTextBox_show = value;
                OnPropertyChanged(nameof(SigTextBox_show));
            }
        }

        /// <summary>
        /// Hover highlight around the name, switched together with NameBkColor by the UserBlock
        /// mouse handlers.
        /// </summary>
        private System.Windows.Visibility m_NameBorderShow;

        public System.Windows.Visibility NameBorderShow
        {
            get { return m_NameBorderShow; }
            set
            {
                if (m_NameBorderShow == value)
                {
                    return;
                }
                m_NameBorderShow = value;
                OnPropertyChanged(nameof(NameBorderShow));
            }
        }

        private System.Windows.Visibility m_SignatureBorderShow;

        public System.Windows.Visibility SignatureBorderShow
        {
            get { return m_SignatureBorderShow; }
            set
            {
                if (m_SignatureBorderShow == value)
                {
                    return;
                }
                m_SignatureBorderShow = value;
                OnPropertyChanged(nameof(SignatureBorderShow));
            }
        }

        /// <summary>
        /// Turned off while a nickname change waits on the server and turned back on when
        /// modifyName ends, so the box cannot be edited mid-request.
        /// </summary>
        private bool m_NameIsEnabled;
        public bool NameIsEnabled
        {
            get { return m_NameIsEnabled; }
            set
            {
                if (m_NameIsEnabled == value)
                {
                    return;
                }
                m_NameIsEnabled = value;
                OnPropertyChanged(nameof(NameIsEnabled));
            }
        }

        private bool m_NameIsFocus;

        public bool NameIsFocus
        {
            get { return m_NameIsFocus; }
            set
            {
                if (m_NameIsFocus == value)
                {
                    return;
                }
                m_NameIsFocus = value;
                OnPropertyChanged(nameof(NameIsFocus));
            }
        }

        /// <summary>
        /// Signature counterpart of NameIsEnabled: off while modifySignature waits, on again at its
        /// end.
        /// </summary>
        private bool m_SignatureEnabled;
        public bool SignatureEnabled
        {
            get { return m_SignatureEnabled; }
            set
            {
                if (m_SignatureEnabled == value)
                {
                    return;
                }
                m_SignatureEnabled = value;
                OnPropertyChanged(nameof(SignatureEnabled));
            }
        }

        private bool m_SignatureIsFocus;

        public bool SignatureIsFocus
        {
            get { return m_SignatureIsFocus; }
            set
            {
                if (m_SignatureIsFocus == value)
                {
                    return;
                }
                m_SignatureIsFocus = value;
                OnPropertyChanged(nameof(SignatureIsFocus));
            }
        }

        /// <summary>
        /// Values captured when the name or signature box gains focus. The lost-focus paths compare
        /// the profile against them to detect a change, and the modify methods write them back when
        /// a change is rejected.
        /// </summary>
        private string m_Name;
        private string m_Signature;

        /// <summary>
        /// Shared by timeCycle and both RefreshList overloads; a call that finds it set does
        /// nothing.
        /// </summary>
        private bool isRefList = false; // 判断是否正在刷新列表
        /// <summary>
        /// Set by TreeItemDoubleClick and cleared by the next HeaderClicked on a hovered item,
        /// which then leaves that item's expand state alone.
        /// </summary>
        private bool isDbClick = false; //判断是否为双击事件

        /// <summary>
        /// ARGB strings: #00ffffff is fully transparent, and #0c000000 is a faint black tint used
        /// while hovered.
        /// </summary>
        private string m_NameBkColor;

        public string NameBkColor
        {
            get { return m_NameBkColor; }
            set
            {
                if (string.Equals(m_NameBkColor, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_NameBkColor = value;
                OnPropertyChanged(nameof(NameBkColor));
            }
        }

        private string m_SignatureColor;

        public string SignatureColor
        {
            get { return m_SignatureColor; }
            set
            {
                if (string.Equals(m_SignatureColor, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_SignatureColor = value;
                OnPropertyChanged(nameof(SignatureColor));
            }
        }

        private DateTime m_RefreshListTimeValue;

        private DateTime m_RefreshListTime
        {
            get { return m_RefreshListTimeValue; }
            set
            {
                if (DateTime.Equals(m_RefreshListTimeValue, value))
                {
                    return;
                }
                m_RefreshListTimeValue = value;
                OnPropertyChanged(nameof(m_RefreshListTime));
            }
        }

        /// <summary>
        /// Stays null until stateRadio finishes its delay and StartRadioFriend; until then
        /// ShowRankingPage, RadioFriendCK and onFindRoom do nothing.
        /// </summary>
        private DrateZo.Pages.MainPanelModule.RadioFriend.RadioFriendViewModel m_RadioWin;
        /// <summary>
        /// Hover data card shown in the view's PopupHeadName; HeadMouseEnter and MyHeadEnter call
        /// its Show with the id to display.
        /// </summary>
        private HoverDisplayDataCardViewModel m_HoverDisplayDataCardViewModel;
        public HoverDisplayDataCardViewModel hoverDisplayDataCardViewModel
        {
            get { return m_HoverDisplayDataCardViewModel; }
            set
            {
                if (Equals(m_HoverDisplayDataCardViewModel, value))
                {
                    return;
                }
                m_HoverDisplayDataCardViewModel = value;
                OnPropertyChanged(nameof(hoverDisplayDataCardViewModel));
            }
        }

        /// <summary>
        /// Periodic hall refresh; each manual RefreshList stops it and starts it again afterwards.
        /// </summary>
        private DispatcherTimer thTimer = new DispatcherTimer();    //定时器
        /// <summary>
        /// Order matters here. InitUserData must run before the upgrade calls read master.Id, and
        /// RoomInfo must be fetched before its PropertyChanged hookup. hallShowRadio must be set
        /// before thTimer starts, because timeCycle reads its SelectedTabItem.
        /// </summary>
        public MainPanelViewModel()
        {
            // CloseVisitiingCardTimer is a static field; once started it ticks every second and
            // calls ClosePopup until stopped.
            CloseVisitiingCardTimer.Interval = new TimeSpan(0, 0, 1);
            CloseVisitiingCardTimer.Tick += ClosePopup;
            NameBlock_Show = Visibility.Visible;
            SigTextBox_show = Visibility.Visible;
            NameIsEnabled = true;
            RoomItemViewModel = new MainRoomItemViewModel();
            MainHomeList = SC.Get<IHallService>().getRoomSession().getRoomList();
            imPageViewModel = new ImPageViewModel();
            RadioFriendView1 = new HallRadioFriendViewModel();
            RadioFriendView2 = new HallRadioFriendViewModel();
            RadioFriendView3 = new HallRadioFriendViewModel();
            MainTabPanelList = new ObservableCollection<Screen>();
            sysMenuViewModel = new SysMenuViewModel();

            this.InitUserData();
            this.InitData();

            RoomModule.Emoji.EmojiData.Instance.LoadConfig();

            MainTabItemList = SC.Get<IHallService>().getRoomSession().getHallTabItem();

            RoomInfo = SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo();
            HomeTreeList = SC.Get<IHallService>().getRoomSession().getHallHomeTreeItem();
            RankingTreeList = SC.Get<IHallService>().getRoomSession().getHallRankingTreeItem();
            GangUpTreeList = SC.Get<IHallService>().getRoomSession().getHallGangUpTreeItem();
            MainSearchList = SC.Get<IHallService>().getRoomSession().getHallSearchList();
            // The in-room icon shows only while the room session holds a room, following entering
            // and leaving.
            ShowInRoomNameImage();
            RoomInfo.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(RoomBaseInfo.RoomId)) ShowInRoomNameImage(); };
            ClearBtn_isOpen = Visibility.Collapsed;
            InRoomBtn_isOpen = Visibility.Collapsed;

            HallSessionData = SC.Get<IHallService>().getRoomSession();
            hallShowRadio = SC.Get<IHallService>().getRoomSession().getHallShowRadio();

            // Both upgrade calls take master.Id, which InitUserData filled just above.
            UpgradeModule.UpgradeModule.ReportUpgradeStatus(master.Id, CoreValue.Instance.Version);
            UpgradeModule.UpgradeModule.CheckUpgrade(master.Id, CoreValue.Instance.Version);

            //移动大厅到指定位置
            string strTmp = CoreValue.Instance.UserSettings.GetStringValue(UserConstant.HALL_MOVE_LEFT, "");
            // A missing setting comes back as the empty string and falls back to 1000 for left and
            // 100 for top. A stored value that does not parse as a double makes double.Parse throw
            // here, and the constructor fails.
            if (strTmp == "")
            {
                strTmp = "1000";
            }
            Move_left = double.Parse(strTmp);

            strTmp = CoreValue.Instance.UserSettings.GetStringValue(UserConstant.HALL_MOVE_TOP, "");
            if (strTmp == "")
            {
                strTmp = "100";
            }
            Move_top = double.Parse(strTmp);

            // From this point the Handle methods can be called; OnClose undoes the subscription.
            EventBus.Subscribe(this);

            NameBorderShow = Visibility.Hidden;
            SignatureBorderShow = Visibility.Hidden;
            NameBkColor = "#00ffffff";
            SignatureColor = "#00ffffff";

            m_RefreshListTime = DateTime.Now.ToLocalTime();

            // The first tick comes 90 seconds after Start and then every 90 seconds, as long as no
            // manual refresh has stopped the timer.
            thTimer.Tick += this.timeCycle;

            thTimer.Interval = new TimeSpan(0, 0, 0, 90);
            thTimer.Start();

            // Not awaited: stateRadio is async void, so the constructor returns while it waits,
            // and m_RadioWin is filled about a second later.
            stateRadio();

            this.hoverDisplayDataCardViewModel = new HoverDisplayDataCardViewModel();

            Int64 userId = Convert.ToInt64(CoreValue.Instance.UserID);
            ModuleMgr.Get<AppEventReporter>().UserLogined(userId);
        }

        /// <summary>
        /// Waits one second, starts the radio-friend service, then keeps the shared
        /// RadioFriendViewModel window that the window-opening methods show.
        /// </summary>
        public async void stateRadio()
        {
            await Task.Delay(1000);
            await SC.Get<IRadioFriendService>().StartRadioFriend();
            m_RadioWin = DrateZo.Pages.MainPanelModule.RadioFriend.RadioFriendViewModel.getInstance();
        }

        /// <summary>
        /// Timer tick handler that refreshes the currently selected tab and skips the tick if a
        /// refresh is already in flight; unlike RefreshList, it leaves the timer running.
        /// </summary>
        public async void timeCycle(object sender, EventArgs e)
        {
            if (!isRefList)
            {
                isRefList = true;
                await SC.Get<IHallService>().RefreshList(hallShowRadio.SelectedTabItem);
                isRefList = false;
            }
        }

        protected override void OnClose()
        {
            EventBus.UnSubscribe(this);
        }

        /// <summary>
        /// A position below 2 on either axis is moved to 5. For example, left -300 becomes 5 and
        /// top 1.5 becomes 5, while left 2 stays 2.
        /// </summary>
        public void Handle(NotifyIconEvent.ShowMainPanelEvent message)
        {
            if (this.Move_top < 2)
            {
                this.Move_top = 5;
            }
            if (this.Move_left < 2)
            {
                this.Move_left = 5;
            }
        }

        private void ShowInRoomNameImage()
        {
            // RoomId 0 is taken as being in no room, so the icon source is cleared.
            InRoomNameImage = RoomInfo.RoomId == 0 ? "" : "pack://application:,,,/Resources/MainPanelModule/mzpc_mainpanel_icon_vioce.png";
        }

        /// <summary>
        /// The head and the wealth badge follow the profile, which the login fills after the panel
        /// opens.
        /// </summary>
        public void InitUserData()
        {
            // The handler added below keeps Headimage and WealthIcon in step with the profile. An
            // Icon change rebuilds the URL, and a WealthLevel change re-raises WealthIcon, which
            // is computed on read.
            this.master = SC.Get<IUserService>().getUserSession().GetMasterProfile();
            this.Headimage = PathData.getHeadImgUrl(master.Icon, 0);
            master.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(UserBean.Icon)) Headimage = PathData.getHeadImgUrl(master.Icon, 0);
                if (e.PropertyName == nameof(UserBean.WealthLevel)) OnPropertyChanged(nameof(WealthIcon));
            };
        }

        /// <summary>
        /// Computed from master.WealthLevel on every read; having no setter, it depends on
        /// InitUserData's handler to raise its change notice.
        /// </summary>
        public string WealthIcon => LevelData.WealthIcon(master.WealthLevel);

        /// <summary>
        /// A new head (uploaded here or pushed by the server) replaces the one shown.
        /// </summary>
        public void Handle(ServiceApi.User.Event.EventUser.MasterIconChange message)
        {
            // Rebuilds from master.Icon rather than from the message, so it relies on the profile
            // already holding the new icon.
            this.Headimage = PathData.getHeadImgUrl(master.Icon, 0);
        }

        /// <summary>
        /// 显示我卡
        /// </summary>
        public void ShowCard()
        {
            UserModule.UserModule.ShowVisitingCard(master.Id);
        }

        /// <summary>
        /// 显示我喔
        /// </summary>
        public void ShowVelveVik()
        {
            Log.L.info(this, "VelveVik");

            UserModule.UserModule.ShowHomePage(master.Id);
        }

        public void InitData()
        {
            // Fills MusicList with six rooms named ma11k_0 to ma11k_5, with RoomIDs 156243 to
            // 156248 and People "0" to "5"; each item passes through RoomItemViewModel.item, which
            // ends holding the i = 5 room.
            this.MusicList = new BindableCollection<HallRoomItem>();
            for (int i = 0; i < 6; i++)
            {
                RoomItemViewModel.item = new HallRoomItem();
                RoomItemViewModel.item.Name = "ma11k_" + i;
                RoomItemViewModel.item.RoomID = 156243 + i;
                RoomItemViewModel.item.People = i.ToString();
                MusicList.Add(RoomItemViewModel.item);
            }
        }

        /// <summary>
        /// 进入房间
        /// </summary>
        /// <param name="item"></param>
        public void EnRoomWindow(object item)
        {
            // The argument must be a HallRoomItem or the cast throws; the search popup is closed
            // before the room module is asked to enter.
            HallRoomItem roomItem = (HallRoomItem)item;
            this.SearchPopup_isOpen = false;
            Log.L.info(this, "进入房间，double click  EnRoomWindow " + roomItem.RoomID);

            SC.Get<IRoomModuleService>().EnterRoom(roomItem.RoomID);
        }

        /// <summary>
        /// TreeViewItem 双击事件 EnRoomWindow
        /// </summary>
        /// <param name="item"></param>
        public void TreeItemDoubleClick(object item)
        {
            // Only records the double click; the next HeaderClicked on a hovered item reads and
            // clears the flag.
            isDbClick = true;
        }

        /// <summary>
        /// 搜索菜单
        /// </summary>
        public void OnShowSearchMenu()
        {
            // Null and "" both count as empty, but whitespace-only text is sent as a query.
            if (Search_Text == "" || Search_Text == null)
            {
                new MzMessageBoxViewModel.Builder("请输入搜索内容").Title(CoreValue.Instance.ProductName).ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build().ShowWindow();
            }
            else
            {
                // The search call is not awaited, so the popup opens at once.
                SC.Get<IHallService>().GetSearchPlayers(Search_Text);
                SearchPopup_isOpen = true;
            }
        }

        /// <summary>
        /// 清除搜索栏
        /// </summary>
        public void OnClearSearch()
        {
            // Resets the text, the popup and the clear button together.
            Search_Text = "";
            SearchPopup_isOpen = false;
            ClearBtn_isOpen = Visibility.Collapsed;
        }

        /// <summary>
        /// 输入回车触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SearchBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the search; every other key, including a Backspace that empties the box,
            // shows the clear button.
            if (e.Key == Key.Return)
            {
                OnShowSearchMenu();
            }
            else
            {
                ClearBtn_isOpen = Visibility.Visible;
            }
        }

        /// <summary>
        /// 大厅房间列表方向按键
        /// 解决自动滚屏的问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TabList_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Marking arrow keys as handled stops the list from acting on them; every other key
            // passes through.
            if (e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Up || e.Key == Key.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 签名栏回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SigEnKeyDow(object sender, KeyEventArgs e)
        {
            // Return ends the signature edit through the same path as losing focus.
            if (e.Key == Key.Return)
            {
                this.SigLost();
            }
        }

        /// <summary>
        /// name回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NameEnKeyDow(object sender, KeyEventArgs e)
        {
            // Return ends the name edit through the same path as losing focus.
            if (e.Key == Key.Return)
            {
                this.onNameLost();
            }
        }

        /// <summary>
        /// 防止大厅按tab键错位问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HallEnKeyDow(object sender, KeyEventArgs e)
        {
            // Marking Tab as handled keeps it from moving focus inside the hall.
            if (e.Key == Key.Tab)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// TreeViewItem 单击事件
        /// </summary>
        /// <param name="item"></param>
        public void CKTreeItem(object item)
        {
            Log.L.debug(this, "进来了，double click  EnRoomWindow ");
            TreeViewItem treeViewItem = (TreeViewItem)item;
        }

        /// <summary>
        /// 显示我的钱包
        /// </summary>
        public void ShowWalletPage()
        {
            // Opens a browser window on the wallet page, keyed by the view model's WindowSymbol.
            var viewModel = new BrowserViewModel(WebPageConst.MyWallet);
            SC.Get<IFenlemexWindowManager>().ShowWindow(viewModel, viewModel.WindowSymbol);
        }

        /// <summary>
        /// Switches the shared radio window to its ranking page and shows it; does nothing while
        /// m_RadioWin is still null.
        /// </summary>
        public void ShowRankingPage()
        {
            if (m_RadioWin != null)
            {
                m_RadioWin.setIndex(RadioIndex.Ranking);
                SC.Get<IFenlemexWindowManager>().ShowWindow(m_RadioWin, m_RadioWin.WindowSymbol);
            }
        }

        public void ShowMoreSettingMenu()
        {

        }

        /// <summary>
        /// Re-enters the room the room session reports; the request is sent even when RoomId is 0.
        /// </summary>
        public void EnterCurrentRoom()
        {
            SC.Get<IRoomModuleService>().EnterRoom(RoomInfo.RoomId);
        }

        public void ShowSettingsPage()
        {
            BaseModule.BaseMgr.WindowManager.ShowWindow(SettingViewModel.getInstance());
        }

        /// <summary>
        /// Uses the user's own Id as the room id to enter.
        /// </summary>
        public void EnterSelfRoom()
        {
            SC.Get<IRoomModuleService>().EnterRoom(master.Id);
        }

        public void onBtnOutRoom()
        {
            // Leaving is refused with a toast while the room session's master info reports
            // IsDragonShowing.
            if (SC.Get<IRoomService>().GetRoomSession().GetMasterInfo().IsDragonShowing)
            {
                MzToastViewModel.Show("龙珠正在展示...");
                return;
            }
            SC.Get<IRoomModuleService>().LeaveRoom();
        }

        public void OnExitApp()
        {
            // Logging out is blocked by the same IsDragonShowing check as leaving a room.
            if (SC.Get<IRoomService>().GetRoomSession().GetMasterInfo().IsDragonShowing)
            {
                MzToastViewModel.Show("龙珠正在展示...");
                return;
            }
            UserModule.UserModule.Logout();
        }

        /// <summary>
        /// MenuPopup_isOpen is read as a tick count. If it holds 1, openTime is one tick into year
        /// 1, the gap is far above 200 ms, and 1 is written. If it held a tick count from 100 ms
        /// ago, nothing is written. Because the setter notifies only on change, writing 1 over an
        /// existing 1 raises no PropertyChanged.
        /// </summary>
        public void OnShowMoreSettingsMenu(Popup popUp)
        {
            sysMenuViewModel.SetMenuPop(popUp);
            DateTime dt;
            dt = DateTime.Now.ToLocalTime();
            DateTime openTime = new DateTime(MenuPopup_isOpen);
            //两次时间差值用TimeSpan表示
            TimeSpan ss = dt.Subtract(openTime);
            if (ss.TotalMilliseconds > 200)
            {
                MenuPopup_isOpen = 1;
            }
        }

        /// <summary>
        /// Toggles a tree item on a single click, skipping items whose ActualHeight is exactly 68.
        /// On a hovered item, a pending double-click flag is consumed instead of toggling;
        /// otherwise an expanded item collapses, and a collapsed one expands and asks for that
        /// branch of the selected tab. Selection is cleared in both branches.
        /// </summary>
        public void HeaderClicked(object sender, RoutedEventArgs e)
        {
            TreeViewItem treeViewItem = (e.OriginalSource as TreeViewItem);
            Log.L.info(this, "HeaderClick");
            if (treeViewItem != null)
            {
                if (treeViewItem.IsExpanded && treeViewItem.ActualHeight != 68)
                {
                    if (treeViewItem.IsMouseOver && isDbClick)
                    {
                        isDbClick = false;
                    }
                    else if (treeViewItem.IsMouseOver)
                    {
                        treeViewItem.IsExpanded = false;
                    }
                    treeViewItem.IsSelected = false;
                }
                else if (!treeViewItem.IsExpanded && treeViewItem.ActualHeight != 68)
                {
                    if (treeViewItem.IsMouseOver && isDbClick)
                    {
                        isDbClick = false;
                    }
                    else if (treeViewItem.IsMouseOver)
                    {
                        treeViewItem.IsExpanded = true;
                        HallTreeItem item = treeViewItem.DataContext as HallTreeItem;
                        if (item != null)
                        {
                            // RefreshList(tab, tree) skips the request if another refresh is in
                            // flight, leaving the branch with its current contents.
                            RefreshList(hallShowRadio.SelectedTabItem, item.TreeIndex);
                        }
                    }
                    treeViewItem.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Tree记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TreeIsExpanded(object sender, RoutedEventArgs e)
        {
            // Copies the view's expanded state into HallTreeItem.Expand; items 68 high, or without
            // a HallTreeItem DataContext, are left alone.
            HallTreeItem item = null;
            TreeViewItem treeViewItem = (e.OriginalSource as TreeViewItem);
            if (treeViewItem != null)
            {
                if (treeViewItem.ActualHeight != 68)
                {
                    item = treeViewItem.DataContext as HallTreeItem;
                }
                if (item != null)
                {
                    item.Expand = true;
                }
            }
        }

        /// <summary>
        /// Tree记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TreeNoExpanded(object sender, RoutedEventArgs e)
        {
            // Mirror of TreeIsExpanded that records a collapse by setting Expand to false.
            HallTreeItem item = null;
            TreeViewItem treeViewItem = (e.OriginalSource as TreeViewItem);
            if (treeViewItem != null)
            {
                if (treeViewItem.ActualHeight != 68)
                {
                    item = treeViewItem.DataContext as HallTreeItem;
                }
                if (item != null)
                {
                    item.Expand = false;
                }
            }
        }

        /// <summary>
        /// 进入房间按钮 显示
        /// </summary>
        public void MouseInbtnRoom()
        {
            InRoomBtn_isOpen = Visibility.Visible;
        }

        /// <summary>
        /// 进入房间按钮 不显示
        /// </summary>
        public void MouseOutbtnRoom()
        {
            InRoomBtn_isOpen = Visibility.Collapsed;
        }

        /// <summary>
        /// Opens a bill record window filled with BillHistory.BhAccept entries.
        /// </summary>
        public void Testbtn()
        {
            BillRecordViewModel viewModel = new BillRecordViewModel();
            viewModel.setListData(BillHistory.BhAccept);
            BaseModule.BaseMgr.WindowManager.ShowWindow(viewModel);

        }
        /// <summary>
        /// 大厅电台展示
        /// </summary>
        public void RadioFriendCK()
        {
            // Switches the shared radio window to its radio-friend page and shows it, provided
            // stateRadio has already set m_RadioWin.
            if (m_RadioWin != null)
            {
                m_RadioWin.setIndex(RadioIndex.RadioFriend);
                SC.Get<IFenlemexWindowManager>().ShowWindow(m_RadioWin, m_RadioWin.WindowSymbol);
            }
        }
        public void onFindRoom()
        {
            if (m_RadioWin != null)
            {
                // Also closes the search popup, but only when the radio window exists.
                m_RadioWin.setIndex(RadioIndex.Find);
                SC.Get<IFenlemexWindowManager>().ShowWindow(m_RadioWin, m_RadioWin.WindowSymbol);
                SearchPopup_isOpen = false;
            }
        }


        /// <summary>
        /// Tab 3 hides the radio-friend strip and refreshes nothing. Tabs 2, 1 and 0 copy their own
        /// show flag into RadioFriendShow and refresh that tab. Any other value changes nothing.
        /// </summary>
        public void onTabSel()
        {
            DateTime dt;
            dt = DateTime.Now.ToLocalTime();
            TimeSpan ss = dt.Subtract(m_RefreshListTime);
            if (hallShowRadio.SelectedTabItem == 3)
            {
                hallShowRadio.RadioFriendShow = false;
            }
            else
            {
                if (hallShowRadio.SelectedTabItem == 2)
                {
                    hallShowRadio.RadioFriendShow = hallShowRadio.GangUpRadioShow;

                    RefreshList(2);
                }
                else if (hallShowRadio.SelectedTabItem == 1)
                {
                    hallShowRadio.RadioFriendShow = hallShowRadio.RankingRadioShow;
                    RefreshList(1);
                }
                else if (hallShowRadio.SelectedTabItem == 0)
                {
                    hallShowRadio.RadioFriendShow = hallShowRadio.HomeRadioShow;
                    RefreshList(0);
                }
            }
        }

        /// <summary>
        /// Stops the periodic timer while this refresh runs and starts it again afterwards, so the
        /// next 90-second tick counts from the end of the manual refresh; skipped entirely if
        /// isRefList is set.
        /// </summary>
        public async void RefreshList(int i)
        {
            if (!isRefList)
            {
                thTimer.Stop();
                isRefList = true;
                await SC.Get<IHallService>().RefreshList(i);
                isRefList = false;
                thTimer.Start();
            }
        }

        /// <summary>
        /// Same as RefreshList(int) but asks for one tree branch of a tab.
        /// </summary>
        public async void RefreshList(int tab, int tree)
        {
            if (!isRefList)
            {
                thTimer.Stop();
                isRefList = true;
                await SC.Get<IHallService>().RefreshList(tab, tree);
                isRefList = false;
                thTimer.Start();
            }
        }

        #region Name 与 签名图片的变化

        /// <summary>
        /// Hides the name label to begin editing; onNameLost or modifyName makes it Visible again.
        /// </summary>
        public void ModifName()
        {
            NameBlock_Show = Visibility.Hidden;
        }

        public void ModifSignature()
        {
            SigTextBox_show = Visibility.Hidden;
        }

        /// <summary>
        /// Waits 500 ms before raising SignatureIsFocus.
        /// </summary>
        public async void CKSignatureBox()
        {
            await Task.Delay(500);
            SignatureIsFocus = true;
        }

        public void UserBlock_MouseLeave()
        {
            NameBkColor = "#00ffffff";
            NameBorderShow = Visibility.Hidden;
        }

        public void UserBlock_MouseEnter()
        {
            NameBkColor = "#0c000000";
            NameBorderShow = Visibility.Visible;
        }

        /// <summary>
        /// Takes the snapshot of the name that onNameLost compares against.
        /// </summary>
        public void UserName_GotFocus(object sender, RoutedEventArgs e)
        {
            Log.L.info("----UserName_GotFocus");
            NameIsFocus = true;
            m_Name = this.master.Name;
        }

        /// <summary>
        /// Compares the profile's current Name with the snapshot from UserName_GotFocus. If they
        /// are equal, the label simply comes back. Otherwise the box is disabled and modifyName
        /// sends the profile's Name. Both Return and lost focus arrive here.
        /// </summary>
        public void onNameLost()
        {
            MasterProfile profile = SC.Get<IUserService>().getUserSession().GetMasterProfile();
            NameIsFocus = false;
            if (profile.Name == m_Name)
            {
                NameBlock_Show = Visibility.Visible;
            }
            else
            {
                NameIsEnabled = false;
                modifyName(profile.Name);
            }
        }

        public void UserName_LostFocus(object sender, RoutedEventArgs e)
        {
            onNameLost();
        }

        /// <summary>
        /// 修改昵称
        /// </summary>
        /// <param name="strName"></param>
        public async void modifyName(string strName)
        {
            // The limit counts bytes of Encoding.Default, not characters; for example, a 21-letter
            // ASCII name is 21 bytes and is rejected, while 20 letters pass. A rejected name is
            // replaced in master.Name by the focus snapshot.
            if (System.Text.Encoding.Default.GetBytes(strName).Length > 20)
            {
                new MzMessageBoxViewModel.Builder("昵称不能超过10个中文或者20个英文, 请重新修改！").Title(CoreValue.Instance.ProductName).ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build().ShowWindow();
                NameIsEnabled = true;
                master.Name = m_Name;
                return;
            }
            else if (strName.Length < 1)
            {
                // Only the empty string reaches this branch, because whitespace-only names are at
                // least one character long and go on to the server.
                new MzMessageBoxViewModel.Builder("昵称不能为空,请重新修改！").Title(CoreValue.Instance.ProductName).ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build().ShowWindow();
                NameIsEnabled = true;
                master.Name = m_Name;
                return;
            }
            // A non-null NetworkError counts as failure: the dialog shows the server's ErrorMsg
            // and the name is restored through a fresh GetMasterProfile call.
            LibCore.Network.NetworkError err = await SC.Get<IUserService>().getProfileManager().modifyNickname(strName);
            Log.L.info(this, "修改昵称： %s", strName);
            if (err != null)
            {
                MasterProfile profile = SC.Get<IUserService>().getUserSession().GetMasterProfile();
                new MzMessageBoxViewModel.Builder(err.ErrorMsg + "请重新修改！！").Title(CoreValue.Instance.ProductName).ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build().ShowWindow();
                profile.Name = m_Name;
                Log.L.info(this, "修改昵称失败: " + err.ErrorMsg);
            }
            // Reached on success and on server failure alike: the box is re-enabled and the label
            // shown again.
            NameIsEnabled = true;
            NameBlock_Show = Visibility.Visible;
        }

        /// <summary>
        /// Takes the snapshot of the signature that SigLost compares against.
        /// </summary>
        public void Signature_GotFocus(object sender, RoutedEventArgs e)
        {
            SignatureIsFocus = true;
            m_Signature = this.master.Signature;
        }

        #endregion


        #region 用户信息、编辑和备注

        /// <summary>
        /// The Grid whose hover card is showing; MyHeadEnter sets it to the view's MasterHead.
        /// </summary>
        private Grid m_HeadimageGrid;
        public Grid headimage
        {
            get { return m_HeadimageGrid; }
            set
            {
                if (Equals(m_HeadimageGrid, value))
                {
                    return;
                }
                m_HeadimageGrid = value;
                OnPropertyChanged(nameof(headimage));
            }
        }

        /// <summary>
        /// Room item bound to the hovered Grid, taken from its DataContext in HeadMouseEnter.
        /// </summary>
        private HallRoomItem m_FriendItem;

        private HallRoomItem currentFriendItem
        {
            get { return m_FriendItem; }
            set
            {
                if (Equals(m_FriendItem, value))
                {
                    return;
                }
                m_FriendItem = value;
                OnPropertyChanged(nameof(currentFriendItem));
            }
        }
        /// <summary>
        /// 鼠标进入头像触发关闭其他窗口信息,并调用显示最新信息
        /// </summary>
        /// <param name="item">头像控件</param>
        public void HeadMouseEnter(object item)
        {
            ((MainPanelView)View).PopupHeadName.IsOpen = false;
            // Stopping the close timer keeps a pending ClosePopup tick from shutting the card that
            // is about to reopen.
            CloseVisitiingCardTimer.Stop();
            headimage = (Grid)item;
            // The Grid's DataContext is taken as a HallRoomItem, and its RoomID is the id passed
            // to the card's Show.
            currentFriendItem = headimage.DataContext as HallRoomItem;
            hoverDisplayDataCardViewModel.Show(currentFriendItem.RoomID);
            ((MainPanelView)View).PopupHeadName.IsOpen = true;
        }

        /// <summary>
        /// 鼠标触发显示自己资料卡，关闭其他窗口信息
        /// </summary>
        public void MyHeadEnter()
        {
            ((MainPanelView)View).PopupHeadName.IsOpen = false;
            CloseVisitiingCardTimer.Stop();
            // The card is shown for the user's own Id, and the user's own head becomes the current
            // headimage.
            hoverDisplayDataCardViewModel.Show(master.Id);
            headimage = ((MainPanelView)View).MasterHead;
            ((MainPanelView)View).PopupHeadName.IsOpen = true;
        }
        /// <summary>
        ///  鼠标离开自己头像消息
        /// </summary>
        public void MyHeadLeave()
        {
            // Starts the one-second close timer instead of closing at once; ClosePopup keeps the
            // card open while the pointer is over it.
            CloseVisitiingCardTimer.Start();
        }

        public void Handle(MainPanelAction.CloseVisitingCardAction message)
        {
            // Closes the card through the same delayed timer path as leaving the head.
            CloseVisitiingCardTimer.Start();
        }
        private void ClosePopup(object state, EventArgs e)
        {
            // Runs every second while the timer is started. While the pointer is over the card, it
            // does nothing and the timer keeps ticking, so the card closes on the first tick after
            // the pointer leaves.
            if (!((MainPanelView)View).PopupHeadName.IsMouseOver)
            {
                ((MainPanelView)View).PopupHeadName.IsOpen = false;
                CloseVisitiingCardTimer.Stop();
            }
        }

        #endregion




        #region 个性签名

        /// <summary>
        /// Same pattern as onNameLost: an unchanged signature just shows the label again, and a
        /// changed one disables the box and goes to modifySignature.
        /// </summary>
        public void SigLost()
        {
            SignatureIsFocus = false;
            MasterProfile profile = SC.Get<IUserService>().getUserSession().GetMasterProfile();

            if (profile.Signature == m_Signature)
            {
                SigTextBox_show = Visibility.Visible;
            }
            else
            {
                SignatureEnabled = false;
                modifySignature(profile.Signature);
            }
        }

        public void SignatureBox_LostFocus(object sender, RoutedEventArgs e)
        {
            SigLost();
        }


        /// <summary>
        /// 修改个性签名
        /// </summary>
        /// <param name="strName"></param>
        private async void modifySignature(string strName)
        {
            // Counts bytes of Encoding.Default; for example, 41 ASCII characters are rejected and
            // 40 pass. Unlike modifyName there is no empty check, so a cleared signature is sent
            // to the server.
            if (System.Text.Encoding.Default.GetBytes(strName).Length > 40)
            {
                new MzMessageBoxViewModel.Builder("签名不能超过20中文或者40个英文,请重新修改！").Title(CoreValue.Instance.ProductName).ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build().ShowWindow();
                master.Signature = m_Signature;
                SignatureEnabled = true;
                return;
            }
            // A non-null NetworkError counts as failure and restores the snapshot through a fresh
            // GetMasterProfile call.
            LibCore.Network.NetworkError err = await SC.Get<IUserService>().getProfileManager().modifySignature(strName);
            Log.L.info(this, "修改签名： %s", strName);
            if (err != null)
            {
                MasterProfile profile = SC.Get<IUserService>().getUserSession().GetMasterProfile();
                new MzMessageBoxViewModel.Builder(err.ErrorMsg + ",请重新修改！").Title(CoreValue.Instance.ProductName).ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build().ShowWindow();
                profile.Signature = m_Signature;
                Log.L.info(this, "修改签名失败: " + err.ErrorMsg);
            }
            // Reached on success and on server failure alike: editing is re-enabled and the label
            // shown again.
            SignatureEnabled = true;
            SigTextBox_show = Visibility.Visible;
        }

        public void SignatureBlock_MouseLeave()
        {
            // Removes the hover highlight from the signature.
            SignatureBorderShow = Visibility.Hidden;
            SignatureColor = "#00ffffff";
        }

        public void SignatureBlock_MouseEnter()
        {
            SignatureBorderShow = Visibility.Visible;
            SignatureColor = "#0c000000";
        }
        #endregion

        #region 解析启动参数

        private void ParseAppArgsAutoEnterRoom()
        {
            try
            {
                // Reads -room_id from the process command line and enters that room. Any
                // exception, whether from a missing option or from EnterRoom, is logged as "no
                // option" and swallowed, so no auto entry happens.
                AppCmdlineArgsMgr mgr = new AppCmdlineArgsMgr(Environment.GetCommandLineArgs());

                long roomId = mgr.Get<long>("-room_id");
                SC.Get<IRoomModuleService>().EnterRoom(roomId);
            }
            catch (Exception)
            {
                Log.L.info("Have not find -room_id option, not need auto enter room.");
                // NO-OP
            }
        }
        #endregion

        public void LoadingWeb1(LoadingStateChangedEventArgs ld)
        {
            // Sets the first banner's show flag once its browser reports loading finished; a later
            // load start does not clear it.
            if (!ld.IsLoading)
            {
                hallShowRadio.BannerShow1 = true;
            }
        }
        public void LoadingWeb3(LoadingStateChangedEventArgs ld)
        {
            if (!ld.IsLoading)
            {
                // Sets the third banner's show flag once its browser reports loading finished.
                hallShowRadio.BannerShow3 = true;
            }
        }
        public void LoadingWeb2(LoadingStateChangedEventArgs ld)
        {
            if (!ld.IsLoading)
            {
                // Sets the second banner's show flag once its browser reports loading finished.
                hallShowRadio.BannerShow2 = true;
            }
        }

        public void Handle(SayHelloEvent.ReceiveGreetNoviceEvent message)
        {
            // Asks the say-hello service to add the greeting conversation when a novice greeting
            // arrives.
            SC.Get<IIMService>().GetSayHelloService().InsertGreetConv();
        }

        public void Handle(SayHelloEvent.EditGreetContentEvent message)
        {
            // Walks the greeting list and handles every entry whose Id matches the message key. A
            // real entry left blank is deleted, and if its content equals SystemConfig's
            // SayHelloQuickWord, that word is cleared and passed to the session too. A placeholder
            // entry (IsNullItem) left blank gets the text 无 and is not saved. Anything else is
            // saved with AddGreetContent.
            if (message == null) return;
            var key = message.GetQuickWordKey();
            ObservableCollection<QuickWordListItem> list = SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getUserGreetContentList();
            if (list == null)
                return;
            foreach (var item in list)
            {
                if (item.Id == key)
                {
                    if (!item.IsNullItem)
                    {
                        if (string.IsNullOrEmpty(item.Content) || string.IsNullOrWhiteSpace(item.Content))
                        {
                            SC.Get<IIMService>().GetSayHelloService().DelGreetContent(item.Id);
                            if (string.Equals(item.Content, SystemConfig.Instance.SayHelloQuickWord))
                            {
                                SystemConfig.Instance.SayHelloQuickWord = "";
                                SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().SetSysDefaultWord(SystemConfig.Instance.SayHelloQuickWord);
                            }
                            continue;
                        }
                    }
                    if (item.IsNullItem)
                    {
                        if (string.IsNullOrEmpty(item.Content) || string.IsNullOrWhiteSpace(item.Content))
                        {
                            item.Content = "无";
                            continue;
                        }
                    }
                    SC.Get<IIMService>().GetSayHelloService().AddGreetContent(item.Id, item.Content);
                }
            }
        }

        public void Handle(EventIM.LoadFriendFinish msg)
        {
            // Command-line room entry runs only when this event arrives, so -room_id is acted on
            // after the friend list has loaded.
            ParseAppArgsAutoEnterRoom();
        }
        public async void Handle(EventApp.CertificationEvent message)
        {
            if (message == null || message.Data == null)
            {
                return;
            }
            // Polls RoomModuleService.enterRoomStatus once a second on a thread-pool thread until
            // it is 0 or below, so the notice is held back while the status is positive; the await
            // then returns to the starting context before ShowCertificationNotice runs.
            await Task.Run(() => 
            {
                while (RoomModuleService.enterRoomStatus > 0)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            });
            UserModule.UserModule.ShowCertificationNotice(message.Data.ButtonStyle,message.Data.Msg,message.Data.NoticeType);
        }

        /// <summary>
        /// Static, so all instances share one timer; the constructor sets its one-second interval
        /// and adds ClosePopup to its Tick.
        /// </summary>
        private static DispatcherTimer CloseVisitiingCardTimer = new DispatcherTimer();
    }
}
