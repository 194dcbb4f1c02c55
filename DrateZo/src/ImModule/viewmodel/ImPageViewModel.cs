/*
 * Stylet screen behind the IM page. The friend, focus, black, system-message and conversation
 * lists are read from the IM session on every get, while the hall bill list and master profile are
 * captured once in the constructor. It subscribes to the event bus for three messages: closing the
 * hover card, order popups and unread order counts. Hovering a friend or conversation item opens a
 * profile card in the view's FriendHeadName popup, and a shared one-second timer closes it once
 * the mouse has left. The other public methods are click handlers that pass the clicked item to
 * the room, bill, IM or user services and show any returned error as a toast.
 */
using LibCore;
using DrateZo.Pages.UserModule;
using ServiceApi.User.Bean;
using ServiceApi.IM.Event;
using Stylet;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using ServiceApi.IM.bean;
using ServiceApi.IM;
using System.Collections.ObjectModel;
using System;
using ServiceApi.Room;
using System.Collections.Generic;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.BaseModule.Utils;
using Newtonsoft.Json.Linq;
using Pb;
using ServiceApi.Bill;
using ServiceApi.Bill.bean;
using DrateZo.Pages.ImModule.view.item;
using DrateZo.Pages.MainPanelModule.MainPanelAction;
using Newtonsoft.Json;
using DrateZo.Pages.ImModule.SayHello;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BillModule;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using LibCore.Network;
using ServiceApi.User;

namespace DrateZo.Pages.ImModule.viewmodel
{
    internal class ImPageViewModel : Screen,
        IHandle<DrateZo.Pages.MainPanelModule.MainPanelAction.CloseVisitingCardAction>,
        IHandle<ServiceApi.Bill.bean.OrderMsgBean>,
        IHandle<ServiceApi.IM.Event.EventIM.OrderMsgNum>
    {
        /// <summary>
        /// Static, so one timer is shared by every instance; each constructor sets its interval to
        /// one second and adds this instance's ClosePopup to its Tick.
        /// </summary>
        static DispatcherTimer CloseFriendCardTimer = new DispatcherTimer();
      


        /// <summary>
        ///     名片信息提示框
        /// </summary>
        private DrateZo.Pages.UserModule.HoverDisplayDataCardViewModel _hoverDisplayDataCardViewModel;

        public DrateZo.Pages.UserModule.HoverDisplayDataCardViewModel hoverDisplayDataCardViewModel
        {
            get { return _hoverDisplayDataCardViewModel; }
            set
            {
                if (Equals(_hoverDisplayDataCardViewModel, value))
                {
                    return;
                }

                _hoverDisplayDataCardViewModel = value;
                OnPropertyChanged("hoverDisplayDataCardViewModel");
            }
        }

        /// <summary>
        /// The getter fetches the session's object on each access, so changes made through it, such
        /// as SysmessageUnRead--, go to the session's object. The setter keeps nothing; when the
        /// value differs it only raises a change notification, so bindings read the getter again.
        /// </summary>
        public ServiceApi.IM.bean.UnKnowMsgBean UnKnowMsgBean
        {
            get
            {
               return  LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().getIMSession().UnKnowMsg();
            }
            set
            {
                if (Equals(UnKnowMsgBean, value))
                {
                    return;
                }
               
                OnPropertyChanged("UnKnowMsgBean");
            }
        }

        /// <summary>
        /// These list properties have no backing field and raise no change notification; bindings
        /// rely on the session's ObservableCollection raising its own collection events.
        /// </summary>
        public ObservableCollection<FriendItem> friendList
        {
            get
            {

                return LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().getIMSession().getFriendList();
            }
        }

        public ObservableCollection<FriendItem> focusList
        {
            get
            {
                return LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().getIMSession().getFocusList();
            }
        }

        public ObservableCollection<FriendItem> blackList
        {

            get
            {

                return LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().getIMSession().getBlackList();
            }

        }


        public ObservableCollection<SysMsgBean> sysMsgList
        {
            get
            {

                return LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().getIMSession().getSysMsgList();
            }

        }

        public ObservableCollection<Conversation> convList
        {
            get
            {

                return LibCore.Service.SC.Get<ServiceApi.IM.IIMService>().getIMSession().getConvMsgRecordList();
            }

        }

        private AsyncObservableCollection<BillMsgBean> _hallBillList;

        /// <summary>
        /// Filled once in the constructor with the bill session's collection; later changes come
        /// from that collection, not from reassignment.
        /// </summary>
        public AsyncObservableCollection<BillMsgBean> HallBillList
        {
            get { return _hallBillList; }
            set
            {
                if (Equals(_hallBillList, value))
                {
                    return;
                }
                _hallBillList = value;

                OnPropertyChanged("HallBillList");

            }
        }

        private ImItemViewModel _imItemViewModel;

        public ImItemViewModel imItemViewModel
        {
            get { return _imItemViewModel; }
            set
            {
                if (Equals(_imItemViewModel, value))
                {
                    return;
                }

                _imItemViewModel = value;
                OnPropertyChanged("imItemViewModel");
            }
        }

        private ConvItemViewModel _convItemViewModel;

        public ConvItemViewModel convItemViewModel
        {
            get { return _convItemViewModel; }
            set
            {
                if (Equals(_convItemViewModel, value))
                {
                    return;
                }

                _convItemViewModel = value;
                OnPropertyChanged("convItemViewModel");
            }
        }


        private MasterProfile _master;

        public MasterProfile master
        {
            get { return _master; }
            set
            {
                if (Equals(_master, value))
                {
                    return;
                }

                _master = value;
                OnPropertyChanged("master");
            }
        }



        /// <summary>
        /// Unread order count shown on the bill header. The OrderMsgNum handler sets it, and any
        /// click on the "billMsg" tree header resets it to 0.
        /// </summary>
        private long _BillMsg;

        public long BillMsg
        {
            get { return _BillMsg; }
            set
            {
                if (_BillMsg == value)
                {
                    return;
                }

                _BillMsg = value;
                OnPropertyChanged("BillMsg");
            }
        }


        public static void onBillServer(object state, EventArgs e)
        {


          
        }

        /// <summary>
        /// The child view models and the card view model are created before the timer handler is
        /// attached and the bus subscription made, so handlers never find them null.
        /// </summary>
        public ImPageViewModel()
        {

            imItemViewModel = new ImItemViewModel();
            convItemViewModel = new ConvItemViewModel();

            hoverDisplayDataCardViewModel = new DrateZo.Pages.UserModule.HoverDisplayDataCardViewModel();


            CloseFriendCardTimer.Interval = new TimeSpan(0, 0, 1);
            // Attaches a handler to the shared static timer, so every constructed instance adds
            // one more handler to it.
            CloseFriendCardTimer.Tick += ClosePopup;


            // Registers this instance for the three IHandle<T> interfaces declared on the class.
            LibCore.EventBus.Subscribe(this);

            HallBillList = LibCore.Service.SC.Get<IBillOrderService>().getSession().getHallBillSession();

            master = LibCore.Service.SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile();
        }


        public void HeadClicked(long id)
        {
            Log.L.debug("click HeadClicked Id = " + id);
            UserModule.UserModule.ShowHomePage(id);
        }

        public void HeaderDoubleClicked()
        {

            Log.L.debug("HeaderDoubleClicked");
        }

        // treeview 鼠标移动到 item 
        private System.Windows.Controls.UserControl _headimage;

        public System.Windows.Controls.UserControl headimage
        {
            get { return _headimage; }
            set
            {
                if (Equals(_headimage, value))
                {
                    return;
                }

                _headimage = value;
                OnPropertyChanged("headimage");
            }
        }

        /// <summary>
        /// Resolves a user id from the hovered control. ImItemView carries a FriendItem and
        /// ConvItemView a Conversation whose conv_id is parsed as a number. long.Parse throws if
        /// conv_id is not numeric, and nothing here catches it.
        /// </summary>
        public void HeadMouseEnter(UserControl it)
        {

            headimage = it;
            Log.L.debug("click HeadMouseEnter Id = " + it.Name);
            long id = 0;
            // Exact type comparison, so a subclass of either view leaves id at 0.
            if (it.GetType() == typeof(DrateZo.Pages.ImModule.view.item.ImItemView))
            {
                id = (((DrateZo.Pages.ImModule.view.item.ImItemView)it).DataContext as FriendItem).Id;
            }
            else if (it.GetType() == typeof(DrateZo.Pages.ImModule.view.item.ConvItemView))
            {
                id = long.Parse((((DrateZo.Pages.ImModule.view.item.ConvItemView)it).DataContext as Conversation).conv_id);
            }

            // Any other control type, or an item whose id is 0, shows no card.
            if (id == 0)
            {
                return;
            }

            ((ImPageView)View).FriendHeadName.IsOpen = false;
            // Stopping the timer keeps a close that an earlier CloseVisitingCardAction scheduled
            // from hiding the card just opened.
            CloseFriendCardTimer.Stop();
            // Loads the card for this id between closing and reopening the popup.
            hoverDisplayDataCardViewModel.Show(id);

            ((ImPageView) this.View).FriendHeadName.IsOpen = true;
        }


        /// <summary>
        /// Closing is deferred: the timer starts here, and ClosePopup decides on each tick whether
        /// the mouse has actually left the popup.
        /// </summary>
        public void Handle(CloseVisitingCardAction message)
        {
            CloseFriendCardTimer.Start();
        }

        /// <summary>
        /// Runs once a second while the timer is active. If the mouse is over the popup, it stays
        /// open and the timer keeps ticking. Otherwise it closes and the timer stops. Example:
        /// leaving the card 0.4 s after a tick closes it about 0.6 s later.
        /// </summary>
        private void ClosePopup(object state, EventArgs e)
        {
            if (!((ImPageView)View).FriendHeadName.IsMouseOver)
            {
                ((ImPageView)View).FriendHeadName.IsOpen = false;
                CloseFriendCardTimer.Stop();
            }
        }

        /// <summary>
        /// 用户进房间
        /// </summary>
        /// <param name="item"></param>
        public void onFollowRoom(object item)
        {
            // A direct cast, so an argument that is not a FriendItem throws InvalidCastException.
            var _item = (FriendItem)item;

            Log.L.debug("click onFollowRoom roomId = " + _item.RoomId);
            // RoomId 0 is treated as no room: a toast says the room ID does not exist and nothing
            // is entered.
            if (_item.RoomId == 0)
            {
                MzToastViewModel.Show("房间ID不存在");
                return;
            }
            LibCore.Service.SC.Get<IRoomModuleService>().EnterRoom(_item.RoomId, _item.Id, _item.Name);
        }


        /// <summary>
        /// 拒绝接单 按钮
        /// </summary>
        /// <param name="item"></param>
        public async void onbtnOrderRefuse(object item)
        {
            // Refusal is not sent straight away: a Yes/No box warns that refusing stops new orders
            // for 24 hours, and BoRefuse is sent only from the confirm action.
            var bill = item as BillMsgBean;
            if (bill != null)
            {
                new MzMessageBoxViewModel
                    .Builder(
                        "拒绝接单将24小时内不再接收新订单！"
                    ).Title("提示")
                    .ButtomType(MessageBoxButton.YesNo)
                    .OKText("继续拒绝").CancelText("取消")
                    .ConfirmAction(async () =>
                    {
                        var error1 = await LibCore.Service.SC.Get<IBillOrderService>()
                            .OrderOper(bill.ID.ToString(), BillOrderOper.BoRefuse);
                        // Only failures give feedback; a successful refusal shows no toast.
                        if (error1 != null)
                        {
                            MzToastViewModel.Show(error1.ErrorMsg);
                        }
                    }).build().ShowWindow();
            }
        }
        /// <summary>
        /// 接单按钮
        /// </summary>
        /// <param name="item"></param>
        public async void onbtnOrderAccept(object item)
        {
            var bill = item as BillMsgBean;
            if (bill != null)
            {
                // Sends BoAccept for the bill id as a string; a null result means success, and the
                // toast says so.
                var error = await LibCore.Service.SC.Get<IBillOrderService>()
                    .OrderOper(bill.ID.ToString(), BillOrderOper.BoAccept);
                if (error != null)
                {
                    MzToastViewModel.Show(error.ErrorMsg);
                }
                else
                {
                    MzToastViewModel.Show("您已接单");
                }

            }
        }


        //开始配送
        public async void onbtnOrderDeliver(object item)
        {
            var bill = item as BillMsgBean;
            if (bill != null)
            {
                // Sends BoDeliver; unlike accept, success shows nothing and only an error produces
                // a toast.
                var error = await LibCore.Service.SC.Get<IBillOrderService>()
                    .OrderOper(bill.ID.ToString(), BillOrderOper.BoDeliver);
                if (error != null)
                {
                    MzToastViewModel.Show(error.ErrorMsg);
                }
            }
        }

        /// <summary>
        /// Button1 of a hall bill either sends its CallbackData bytes back through onBillButton
        /// (normal type) or navigates to its RouterUrl (router type); any other ButtonType does
        /// nothing.
        /// </summary>
        public async void onBtn1(object item) //HallBillList.btn1
        {
            var bill = item as BillMsgBean;
            if (bill != null)
            {
                
                    if (bill.Button1.ButtonType == OrderButtonType.OrderButtionNormal)
                    {
                        onBillButton(bill.Button1.CallbackData);
                    }
                    else
                    {
                        if (bill.Button1.ButtonType == OrderButtonType.OrderButtionRouter)
                        {
                            RoutingPro.onRouting(bill.Button1.RouterUrl);
                        }
                    }
               
            }
        }

        /// <summary>
        /// Same dispatch as onBtn1, applied to Button2.
        /// </summary>
        public async void onBtn2(object item) //HallBillList.btn2
        {
            var bill = item as BillMsgBean;
            if (bill != null)
            {
              
                    if (bill.Button2.ButtonType == OrderButtonType.OrderButtionNormal)
                    {
                        onBillButton(bill.Button2.CallbackData);
                    }
                    else
                    {
                        if (bill.Button2.ButtonType == OrderButtonType.OrderButtionRouter)
                        {
                            RoutingPro.onRouting(bill.Button2.RouterUrl);
                        }
                    }
                
            }
        }

        public async void onBillButton(byte[] bytes)
        {
            // The callback bytes are passed to the bill service unchanged; a non-null result is
            // treated as an error and its message is shown.
            var error = await LibCore.Service.SC.Get<IBillOrderService>().SendBtnMsg(bytes);

            if (error != null)
            {
                MzToastViewModel.Show(error.ErrorMsg);
            }
        }

        /// <summary>
        /// Clicking the avatar on a bill opens the visiting card of the bill's Player_id; other
        /// item types are ignored.
        /// </summary>
        public void HeadMouseDown(object item)
        {
            var bill = item as BillMsgBean;
            if (bill != null)
            {
                UserModule.UserModule.ShowVisitingCard(bill.Player_id);
            }
        }

        public void onEnterRoom(long roomId)
        {
            Log.L.debug("click onEnterRoom");
            // Enters by room id only, whereas onFollowRoom also passes the friend's id and name.
            LibCore.Service.SC.Get<IRoomModuleService>().EnterRoom(roomId);
        }




        /// <summary>
        /// 找到朋友 弹出密信窗口
        /// </summary>
        /// <param name="item"></param>
        public void OperChatWindow(object item)
        {
            var _item = (FriendItem)item;
            Log.L.info("ok friendItem 进来了 " + _item.Name);

            // Opens the chat window by friend id; the cast throws if the item is not a FriendItem.
            ImModule.ShowChatWindow(_item.Id);
        }


        /// <summary>
        /// 会话窗口 弹出密信窗口
        /// </summary>
        /// <param name="item"></param>
        public void OperChatWindowInConv(object sender)
        {
            var _item = (Conversation)sender;
            Log.L.info("ok Conversation 进来了 " + _item.friendItem.Name);
            // Conversation types are stored as strings, so the check compares with the enum's
            // name. Stranger conversations open a say-hello window instead of a chat.
            if (_item.conv_type == LibIMSDK.ConversationType.Stranger.ToString())
            {
                  SayHelloViewModel _sayHelloViewModel = new SayHelloViewModel();
                LibCore.Service.SC.Get<ServiceApi.Utils.IFenlemexWindowManager>()
                        .ShowWindow(_sayHelloViewModel, _sayHelloViewModel.WindowSymbol);
            }
            else {
                // Non-stranger conversations pass the whole Conversation object rather than an id.
                ImModule.ShowChatWindow(_item);
            }
          
        }
        
        /// <summary>
        /// 会话窗口 删除会话 
        /// </summary>
        /// <param name="item"></param>
        public void DeleteConv(object sender)
        {
            var _item = (Conversation)sender;
            Log.L.info("ok Conversation 进来了 " + _item.friendItem.Name);
            // Deletion goes through the TIM service, which receives the whole Conversation object.
            LibCore.Service.SC.Get<IIMService>().GetTIMService().ConvDelete(_item);
        }

        /// <summary>
        /// 会话窗口 打开主页
        /// </summary>
        /// <param name="item"></param>
        public void OpenHomePageInConv(object sender)
        {
            var _item = (Conversation)sender;
 
            // conv_id is expected to be a numeric user id. Any exception, from parsing or from
            // ShowHomePage, is caught and only logged, so nothing opens.
            try
            {
                UserModule.UserModule.ShowHomePage(long.Parse(_item.conv_id));
            }
            catch (Exception)
            {
                Log.L.info("Conv.conv_id 错误 ");
            }

        }

        public void OpenHomePage(object fitem)
        {
            UserModule.UserModule.ShowHomePage(((FriendItem)fitem).Id);
        }

        /// <summary>
        /// 删除朋友
        /// </summary>
        /// <param name="fitem"></param>
        public void DeleteFriendItem(object fitem)
        {
            var _item = (FriendItem)fitem;
            // Deleting a friend is done as an Unfollow on the friendship service.
            LibCore.Service.SC.Get<IIMService>().GetFriendShipService().modifyFriendShip(_item.Id, Pb.OperType.Unfollow);
        }


        /// <summary>
        /// 系统消息 点击
        /// </summary>
        /// <param name="bean"></param>
        public void OnSystemClick(SysMsgBean bean)
        {
            Log.L.info("系统消息被点击" + bean.Id);
            // The Is_Read guard makes sure the session's unread system-message count drops only
            // once per message, however often it is clicked.
            if (!bean.Is_Read)
            {
                bean.Is_Read = true;
                UnKnowMsgBean.SysmessageUnRead--;
            }
            NavRouterUrl(bean);
           
        }

        /// <summary>
        /// Maps NoticeType to an action. "ent", "level", "search" and any unknown type do nothing.
        /// "room" enters bean.RoomId. "profit" and "setting" open through BaseMgr.WindowManager.
        /// "weekstar" and "web" open browser pages through IFenlemexWindowManager keyed by
        /// WindowSymbol.
        /// </summary>
        private void NavRouterUrl(SysMsgBean bean)
        {
            switch (bean.NoticeType)
            {
                case "room":
                  //进房间
                    LibCore.Service.SC.Get<IRoomModuleService>().EnterRoom(bean.RoomId);
                    break;
                case "ent":
                    break;
                case "profit":
                    BaseMgr.WindowManager.ShowWindow(new BrowserViewModel(WebPageConst.MyWallet));
                    break;
                case "level":
                    break;
                case "search":
                    break;
                case "setting":
                    BaseMgr.WindowManager.ShowWindow(new SettingViewModel());
                    break;
                case "velvevik":
                    // VelveVikId 0 opens the current user's own home page. That profile is read fresh
                    // from the user session rather than from master.
                    if (bean.VelveVikId == 0)
                    {
                        UserModule.UserModule.ShowHomePage(LibCore.Service.SC.Get<IUserService>().getUserSession().GetMasterProfile().Id);  
                        break;
                    }
                    UserModule.UserModule.ShowHomePage(bean.VelveVikId);
                    break;
                case "weekstar":
                    var model=new BrowserViewModel(WebPageConst.RankWeek);
                    LibCore.Service.SC.Get<ServiceApi.Utils.IFenlemexWindowManager>()
                        .ShowWindow(model, model.WindowSymbol);
                    break;
                case "web":
                    // Unlike "weekstar", which opens a fixed ranking page, "web" opens the URL
                    // carried in the message.
                    BrowserViewModel webBrowserPage = new BrowserViewModel(bean.Routerurl);
                    LibCore.Service.SC.Get<ServiceApi.Utils.IFenlemexWindowManager>()
                        .ShowWindow(webBrowserPage, webBrowserPage.WindowSymbol);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 系统消息 删除
        /// </summary>
        /// <param name="fitem"></param>
        public void SysDeleteItem(object bean)
        {
            Log.L.info("系统消息 删除"+ bean);
            // The argument is cast to SysMsgBean and the deletion is handed to the system-message
            // service.
            LibCore.Service.SC.Get<IIMService>().GetSysMessageService().deleteSysMailMsg((SysMsgBean)bean);
        }


        /// <summary>
        /// 系统消息 删除全部
        /// </summary>
        public void SysDeleteAll()
        {
            Log.L.info("系统消息 删除全部");
           LibCore.Service.SC.Get<IIMService>().GetSysMessageService().deleteAll();
        }

        /// <summary>
        /// Same read bookkeeping as OnSystemClick, without navigating; the early return stops a
        /// second decrement.
        /// </summary>
        public void SysMsgReaded(SysMsgBean bean)
        {
            if (bean.Is_Read) return;
            bean.Is_Read = true;
            UnKnowMsgBean.SysmessageUnRead--;
        }

        public void SysMsgReadedAll()
        {
            // Marks everything read through the service; the unread count on UnKnowMsgBean is not
            // changed here.
            LibCore.Service.SC.Get<IIMService>().GetSysMessageService().ReadAll();
        }

    
        /// <summary>
        /// Handles tree header clicks by toggling the TreeViewItem taken from OriginalSource; the
        /// cast throws if the source is some other element.
        /// </summary>
        public void HeaderClicked(object sender, RoutedEventArgs e)
        {

            TreeViewItem item = (TreeViewItem)e.OriginalSource;
            Log.L.info("HeaderClick");
            // Both branches clear IsSelected, so a header never stays selected after a click; the
            // else-if condition is always true when reached.
            if (item.IsExpanded)
            {
                item.IsExpanded = false;
                item.IsSelected = false;

            }
            else if (item.IsExpanded == false)
            {
                item.IsExpanded = true;
                item.IsSelected = false;

            }

            // 如果点击的TreeView 是系统消息header ， 则把系统消息未读数清零
            if (item.Name == "sysMsg" && item.IsExpanded == true)
            {
       
                LibCore.Service.SC.Get<IIMService>().GetSysMessageService().ReadAll();
              
            }

            // Unlike sysMsg, the bill counter resets on every click, whether expanding or
            // collapsing.
            if (item.Name == "billMsg")
            {
                BillMsg = 0;
            }

        }

        /// <summary>
        /// 接单弹窗 消息事件
        /// </summary>
        public void Handle(OrderMsgBean message)
        {
            OrderMsgBean data = message;

            // Only messages flagged IsPopup open a window; others are ignored here.
            if(data != null)
            {
               if(data.IsPopup){
                    // Each popup message opens its own new NewBillViewModel window filled from the
                    // message.
                    NewBillViewModel newBillWindow = new NewBillViewModel();
                    newBillWindow.setData(data);
                    newBillWindow.m_EndTime = data.Billdata.Out_time;//倒计时间 
                    BaseMgr.WindowManager.ShowWindow(newBillWindow);
                }
                
            }           
        }

        /// <summary>
        /// 外卖订单未读数量
        /// </summary>
        public void Handle(EventIM.OrderMsgNum message)
        {
            // Copies the unread order count; the BillMsg setter skips the notification when the
            // number has not changed.
            if(message != null)
            {
                BillMsg = message.m_OrderMsg;
            }           
        }

        
    }
}
