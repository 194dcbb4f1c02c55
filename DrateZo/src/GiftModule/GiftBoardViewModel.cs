using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LibCore.Network;
using Service = LibCore.Service;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using ServiceApi.Gift.Bean;
using static DrateZo.Pages.RoomModule.Action.RoomAction;
using ServiceApi.Gift;
using static ServiceApi.Gift.GiftEvent;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using ServiceApi.Intimate;
using Stylet;
using LibCore;
using ServiceApi.Intimate.Bean;
using static ServiceApi.Intimate.EventIntimate;
using static ServiceApi.Room.RoomEvent;
using ServiceApi.Utils;
using ServiceApi.Bag;
using ServiceApi.User;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Controls;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using DrateZo.Pages.BaseModule.Browser;
using ServiceApi.User.Bean;

namespace DrateZo.Pages.GiftModule
{
    /// <summary>
    /// View model for the in-room gift panel. It subscribes itself to the event bus on construction
    /// and reacts to open, close, reward, flower, leave-room, receiver-update and intimate-friend
    /// events. Selection state for gifts and receivers lives on the shared items in the service
    /// collections, while the view model keeps the chosen gift, the quantity and the derived
    /// receiver text.
    /// </summary>
    public class GiftBoardViewModel : Screen, IHandle<OpenGiftBoardAction>, IHandle<CloseGiftBoardAction>, IHandle<RewordAction>, IHandle<SendFlowerAction>, IHandle<LeaveRoomSuccess>, IHandle<UpdateReceiverEvent>,
        IHandle<RecApplyEvent>,IHandle<RecApplyRspEvent>,IHandle<RecDismissEvent>
    {
        //礼物面板
        private Popup giftBoardPop;
        /// <summary>
        /// Holds the popup that hosts the panel. Close needs it to hide the panel, and it is only
        /// set through SetGiftBoardPop.
        /// </summary>
        public Popup GiftBoardPop
        {
            get { return this.giftBoardPop; }
            set
            {
                // Returning early on an equal value keeps bindings from getting redundant change
                // notifications. The other settable properties in this class use the same pattern.
                if (Equals(value, this.giftBoardPop))
                {
                    return;
                }
                this.giftBoardPop = value;
                OnPropertyChanged("GiftBoardPop");
            }
        }
        
        //选择赠送对象面板标志
        private long isShowSelectGiftReceiverPop;
        /// <summary>
        /// Serves both as a "shown" flag and as a timestamp. A value of 1 opens the popup, and a
        /// tick count records when the popup was closed, which ShowSelectGiftReceiverPop compares
        /// against to debounce reopening.
        /// </summary>
        public long IsShowSelectGiftReceiverPop
        {
            get 
            {
                return isShowSelectGiftReceiverPop; 
            }
            set
            {
                if (isShowSelectGiftReceiverPop == value)
                {
                    return;
                }
                this.isShowSelectGiftReceiverPop = value;
                OnPropertyChanged("IsShowSelectGiftReceiverPop");
            }
        }
        
        //选择礼物数量面板标志
        private long isShowSelectGiftNumPop;
        /// <summary>
        /// Works the same way as IsShowSelectGiftReceiverPop. SelectGiftNum stores the current
        /// ticks here when a quantity is picked, so a click that closes the popup cannot reopen it
        /// within 200 ms.
        /// </summary>
        public long IsShowSelectGiftNumPop
        {
            get
            {
                return isShowSelectGiftNumPop;
            }
            set
            {
                if (isShowSelectGiftNumPop == value)
                {
                    return;
                }
                this.isShowSelectGiftNumPop = value;
                OnPropertyChanged("IsShowSelectGiftNumPop");
            }
        }
        
        //收礼人全选标志
        private bool isGiftReceiverAllSelected;
        /// <summary>
        /// True only while every receiver in GiftReceivers is selected. SelectGiftReceiver,
        /// UpdaeSelectGiftReceivers, SelectAllGiftReceiver and the receiver-update and close
        /// handlers keep it in step.
        /// </summary>
        public bool IsGiftReceiverAllSelected
        {
            get
            {
                return isGiftReceiverAllSelected;
            }
            set
            {
                if (isGiftReceiverAllSelected == value)
                {
                    return;
                }
                this.isGiftReceiverAllSelected = value;
                OnPropertyChanged("IsGiftReceiverAllSelected");
            }
        }

        //礼物列表
        public ObservableCollection<RoomGift> RoomGifts
        {
            get
            {
                // Reads through the gift service on each access instead of caching. Selection
                // flags set on these items therefore live in the shared session collection, not in
                // this view model.
                return Service.SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetRoomGifts();
            }
        }

        //宝石列表
        public ObservableCollection<RoomGift> GemstoneGifts
        {
            get
            {
                return Service.SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetGemstoneGifts();
            }
        }

        //收礼人列表
        public ObservableCollection<GiftReceiver> GiftReceivers
        {
            get
            {
                // Comes from the room session and is the same collection that the reward handler
                // appends to. Each item's IsSelected marks whether it is a chosen recipient.
                return Service.SC.Get<IRoomService>().GetRoomSession().GetGiftReceiverInfo().GetGiftReceivers();
            }
        }

        //赠送礼物数量列表
        private ObservableCollection<int> selectNum;
        public ObservableCollection<int> SelectNum
        {
            get
            {
                // Holds the quantity choices for the current gift. The constructor fills it with a
                // single entry of 1, so it is non-null after construction.
                return this.selectNum;
            }
            set
            {
                if (Equals(value, this.selectNum))
                {
                    return;
                }
                this.selectNum = value;
                OnPropertyChanged("SelectNum");
            }
        }

        //赠送礼物数量
        private int giftNum;
        public int GiftNum
        {
            get
            {
                // Holds the quantity to send for each receiver. CheckSatisfySendGiftLimit rejects
                // values of zero or less, and CheckMoney multiplies this by the receiver count.
                return this.giftNum;
            }
            set
            {
                if (giftNum == value)
                {
                    return;
                }
                this.giftNum = value;
                OnPropertyChanged("GiftNum");
            }
        }

        //礼物赠送对象
        private string receiverText;
        public string GiftReceiverText
        {
            get
            {
                // Holds the display text built by SetReceiverText. It is the first selected
                // receiver's name, or a count followed by "个人" when several receivers are
                // selected.
                return this.receiverText;
            }
            set
            {
                if (string.Equals(receiverText, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.receiverText = value;
                OnPropertyChanged("GiftReceiverText");
            }
        }

        //当前选择的礼物
        private RoomGift sendRoomGift;
        public RoomGift SendRoomGift
        {
            get
            {
                // Set to the RoomGift passed into SelectGift or SelectGemstone, or to the flower
                // item found by SetFlowerSelected. Its CategoryId decides which send path SendGift
                // takes.
                return this.sendRoomGift;
            }
            set
            {
                if (Equals(value, this.sendRoomGift))
                {
                    return;
                }
                this.sendRoomGift = value;
                OnPropertyChanged("SendRoomGift");
            }
        }

        //收礼者ID
        private List<long> receiveIds;
        public List<long> ReceiveIds
        {
            get
            {
                // Rebuilt from the selected receivers at the start of each send path. The flower
                // action handler instead fills it directly with one target.
                return this.receiveIds;
            }
            set
            {
                if (Equals(value, this.receiveIds))
                {
                    return;
                }
                this.receiveIds = value;
                OnPropertyChanged("ReceiveIds");
            }
        }

        //财富等级和金币
        public MasterProfile Master
        {
            get{
                // Fetched fresh from the user session on each access. The wealth level and gold
                // used by the send checks therefore reflect the session's current profile.
                return Service.SC.Get<IUserService>().getUserSession().GetMasterProfile();
            }
        }

        private AsyncObservableCollection<IntiFriendBean> intiFriendList;
        public AsyncObservableCollection<IntiFriendBean> IntiFriendList
        {
            get
            {
                // Filled by ApplyIntiFriend with the current user's existing intimate
                // relationships, so that an application can be checked against them.
                return this.intiFriendList;
            }
            set
            {
                if (Equals(value, this.intiFriendList))
                {
                    return;
                }
                this.intiFriendList = value;
                OnPropertyChanged("IntiFriendList");
            }
        }

        public GiftBoardViewModel()
        {
            // Subscribing here makes the instance receive all the IHandle events listed on the
            // class until LeaveRoomSuccess unsubscribes it.
            EventBus.Subscribe(this);
            ResetSelectGiftNum();
            // The send paths and the flower handler call Clear and Add on this list without a null
            // check, so it must exist from construction on.
            ReceiveIds = new List<long>();
        }

        public void Handle(LeaveRoomSuccess message)
        {
            // After leaving the room the instance stops receiving any bus events, including open
            // and close of the panel.
            EventBus.UnSubscribe(this);
        }

        //设置赠送礼物面板
        public void SetGiftBoardPop(Popup giftBoardPop)
        {
            GiftBoardPop = giftBoardPop;
        }

        //显示选择赠送对象窗口
        public void ShowSelectGiftReceiverPop()
        {
            DateTime now = DateTime.Now;
            now = now.ToLocalTime();

            // When the flag holds 1, this builds a date at tick 1, so the span is huge and the
            // popup opens. When it holds the tick count stored at close time, a span of 200 ms or
            // less leaves the popup shut.
            DateTime before = new DateTime(this.IsShowSelectGiftReceiverPop);
            TimeSpan span = now.Subtract(before);
            if (span.TotalMilliseconds > 200)
            {
                this.IsShowSelectGiftReceiverPop = 1;
            }
        }

        //显示选择礼物数量窗口
        public void ShowSelectGiftNumPop()
        {
            DateTime now = DateTime.Now;
            now = now.ToLocalTime();

            // Example: a quantity picked at tick T stores T. A click at T plus 150 ms gives a span
            // of 150 ms, so the popup stays closed, while a click at T plus 300 ms reopens it.
            DateTime before = new DateTime(this.IsShowSelectGiftNumPop);
            TimeSpan span = now.Subtract(before);
            if (span.TotalMilliseconds > 200)
            {
                this.IsShowSelectGiftNumPop = 1;
            }
        }

        //选择礼物赠送对象
        public void SelectGiftReceiver(GiftReceiver giftReceiver)
        {
            // Toggles the receiver in place. Selecting may complete the set, so the all-selected
            // flag is recomputed, while deselecting always breaks it.
            giftReceiver.IsSelected = !giftReceiver.IsSelected;
            if (giftReceiver.IsSelected)
            {
                this.UpdaeSelectGiftReceivers();
            }
            else
            {
                IsGiftReceiverAllSelected = false;
            }
            this.SetReceiverText();
        }

        //选择赠送礼物数量
        public void SelectGiftNum(int giftNum)
        {
            GiftNum = giftNum;
            DateTime now = DateTime.Now;
            now = now.ToLocalTime();
            // Storing the current ticks both closes the quantity popup, because the value is no
            // longer 1, and starts the 200 ms debounce window in ShowSelectGiftNumPop.
            this.IsShowSelectGiftNumPop = now.Ticks;
        }

        //赠送礼物
        public void SendGift()
        {
            if (this.SendRoomGift == null)
            {
                // Passing View as the toast owner ties the message to this panel. The later checks
                // call Show without an owner.
                MzToastViewModel.Show("您还没有选择礼物", View);
                return;
            }
			// Gifts whose category matches neither constant fall through, and nothing is sent for
			// them.
			if (SendRoomGift.CategoryId == GiftConstant.NORMAL_GIFT)
			{
				SendNormalGift();
			}
			else if (SendRoomGift.CategoryId == GiftConstant.GEMSTONE_GIFT)
			{
				SendGemstone();
			}
		}

		//普通礼物赠送
		private async void SendNormalGift()
        {
            // Rebuilds the recipient list from the current IsSelected flags, so the checks below
            // see the same selection the user sees.
            ReceiveIds.Clear();
            foreach (GiftReceiver item in GiftReceivers)
            {
                if (item.IsSelected)
                {
                    ReceiveIds.Add(item.PlayerId);
                }
            }

            if (!this.CheckSatisfySendGiftLimit())
            {
                return;
            }

            // The money check runs before the single-target rule. A too-expensive multi-target
            // send of a single-target gift therefore shows the recharge dialog rather than the
            // target message.
            if (!CheckMoney())
            {
                return;
            }

            if (!this.SendRoomGift.IsAllSend && this.ReceiveIds.Count > 1)
            {
                this.ReceiveIds.Clear();
                MzToastViewModel.Show("该礼物只能赠送1个目标");
                return;
            }
            
            // Gift id 8 is the free flower, which SetFlowerSelected also selects by that id. It
            // goes through the flower quota in SendFlower instead of the paid gift calls.
            if (this.SendRoomGift.GiftId == 8)
            {
                this.SendFlower();
                return;
            }

            NetworkError networkError;
            if (ReceiveIds.Count > 1)
            {
                if (this.SendRoomGift.GiftId == 108)    //代表这个礼物是闪光的
                {
                    MzToastViewModel.Show("这个礼物只能赠送一个人哦");
                    return;
                }
                // Several recipients go through one batch request with an empty remark. The
                // awaited result is null on success.
                networkError = await Service.SC.Get<IGiftService>().SendBatchGift(ReceiveIds, (uint)SendRoomGift.GiftId, (uint)GiftNum, "");
            }
            else
            {
                // With a single recipient, a gift the new-user info reports as a new-user gift is
                // refused unless the recipient holds a chair. A chair id below zero means the
                // recipient has no seat.
                if (Service.SC.Get<IGiftService>().GetGiftSession().GetNewUserInfo().IsNewUserGift(this.SendRoomGift.GiftId)
                && Service.SC.Get<IRoomService>().GetRoomSession().GetChairsInfo().findChairIdByPlayerId(ReceiveIds[0]) < 0)   //是新手礼物，并且收礼人不在麦上
                {
                    MzToastViewModel.Show("只能赠送麦上的人");
                    return;
                }
                networkError = await Service.SC.Get<IGiftService>().SendGift(ReceiveIds[0], (uint)SendRoomGift.GiftId, (uint)GiftNum, "");
            }

            if (networkError != null)
            {
                // Gift send errors go to the common error dialog, whereas the flower and intimate
                // paths show toasts.
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog(networkError.ErrorMsg);
            }
        }

		//宝石的赠送，先判断是否满足情侣或挚友的状态
		private void SendGemstone()
		{
            // Uses the same recipient rebuild and basic limits as normal gifts but skips
            // CheckMoney, because a gemstone is spent from the bag or bought through the jewel
            // mall.
            ReceiveIds.Clear();
            foreach (GiftReceiver item in GiftReceivers)
            {
                if (item.IsSelected)
                {
                    ReceiveIds.Add(item.PlayerId);
                }
            }

            if (!this.CheckSatisfySendGiftLimit())
            {
                return;
            }
            // Gemstones create a one-to-one relationship, so any selection of two or more is
            // cleared and refused.
            if (ReceiveIds.Count > 1)
            {
                ReceiveIds.Clear();
                MzToastViewModel.Show("宝石只能送一个人");
                return;
            }

            //如果ReceiveIds中只有一个人
            if (SendRoomGift.BagNum == 0)//如果背包中没有宝石，则弹窗申请购买，没必要先前往购买
			{
                // With no gemstone in the bag, the user gets a prompt whose confirm button opens
                // the jewel mall page in a browser window. No application is sent.
                new MzMessageBoxViewModel.Builder("宝石需要在小窝-挚友去购买")
                    .Title("提示").ButtomType(MessageBoxButton.OK).ShowCloseButton(true)
                    .Confirm("前往购买")
                    .ConfirmAction(
                            () =>
                            {
                                BrowserViewModel browserViewModel = new BrowserViewModel(WebPageConst.JewelMall);
                                Service.SC.Get<IFenlemexWindowManager>().ShowWindow(browserViewModel, browserViewModel.WindowSymbol);
                            }
                    )
                    .build().ShowWindow();

            }
            else   //如果背包中有宝石
            {
                //如果收礼人不在麦上
                if (Service.SC.Get<IGiftService>().GetGiftSession().GetNewUserInfo().IsNewUserGift(this.SendRoomGift.GiftId)
                    && Service.SC.Get<IRoomService>().GetRoomSession().GetChairsInfo().findChairIdByPlayerId(ReceiveIds[0]) < 0)   //是新手礼物，并且收礼人不在麦上
                {
                    MzToastViewModel.Show("只能赠送麦上的人");
                    return;
                }
                // The gemstone's GiftId is cast directly to an intimacy type, so the gift ids in
                // this category must match the enum values that getIntiType maps to labels.
                this.ApplyIntiFriend(ReceiveIds[0],(Pb.IntimateType)SendRoomGift.GiftId);
            }
        }

        //选择想赠送的礼物
        public void SelectGift(RoomGift roomGift)
        {
            // The quantity choices are refreshed from the gift before marking it, so GiftNum
            // resets to the gift's first allowed quantity.
            SetSelectGiftNum(roomGift.GiftNumber);
            foreach (RoomGift item in this.RoomGifts)
            {
                if (roomGift.GiftId == item.GiftId)
                {
                    item.IsSelected = true;
                    // SendRoomGift is set to the argument rather than the list item. Both must
                    // refer to the same gift id, and the id comparison above is what decides the
                    // match.
                    SendRoomGift = roomGift;
                }
                else
                {
                    item.IsSelected = false;
                }
            }
            // Clearing the other list keeps at most one highlighted item across normal gifts and
            // gemstones.
            ClearGemstoneSelected();
        }

        //宝石选择礼物
        public void SelectGemstone(RoomGift roomGift)
        {
            SetSelectGiftNum(roomGift.GiftNumber);

            foreach (RoomGift item in this.GemstoneGifts)
            {
                if (roomGift.GiftId == item.GiftId)
                {
                    item.IsSelected = true;
                    SendRoomGift = roomGift;
                }
                else
                {
                    item.IsSelected = false;
                }
            }
            // Mirrors SelectGift: after marking a gemstone, any highlighted normal gift is cleared
            // so only one selection is visible.
            ClearGiftSelected();
        }
        
        //清除选中礼物状态
        private void ClearGiftSelected()
        {
            foreach (RoomGift item in this.RoomGifts)
            {
                item.IsSelected = false;
            }
        }
        //清除选中宝石状态
        private void ClearGemstoneSelected()
        {
            foreach (RoomGift item in this.GemstoneGifts)
            {
                item.IsSelected = false;
            }
        }

        /// <summary>
        /// 全选或取消全选收礼人
        /// </summary>
        public void SelectAllGiftReceiver()
        {
            // Acts as a toggle driven by the current flag. While everything is selected it
            // deselects all, otherwise it selects all, and then it flips the flag.
            if (GiftReceivers != null)
            {
                foreach (GiftReceiver item in this.GiftReceivers)
                {
                    if (IsGiftReceiverAllSelected)
                    {
                        item.IsSelected = false;
                    }
                    else
                    {
                        item.IsSelected = true;
                    }
                }
                IsGiftReceiverAllSelected = !IsGiftReceiverAllSelected;
                this.SetReceiverText();
            }
        }

        //根据被选中的情况，设置获选人的选中状态
        private void UpdaeSelectGiftReceivers()
        {
            // Leaves the flag untouched as soon as one unselected receiver is found. With an empty
            // receiver list the loop never runs and the flag becomes true.
            foreach (GiftReceiver item in this.GiftReceivers)
            {
                if (!item.IsSelected)
                {
                    return;
                }
            }
            this.IsGiftReceiverAllSelected = true;
        }

        //设置礼物数量列表
        private void SetSelectGiftNum(int[] nums)
        {
            // A gift without quantity options falls back to the single choice of 1.
            if (nums == null || nums.Length == 0)
            {
                ResetSelectGiftNum();
                return;
            }
            SelectNum?.Clear();
            foreach (int giftNum in nums)
            {
                SelectNum?.Add(giftNum);
            }
            if (SelectNum == null || SelectNum.Count == 0)
            {
                GiftNum = 1;
            }
            else
            {
                // The first listed quantity becomes the default. For options [10, 66] GiftNum
                // becomes 10.
                GiftNum = SelectNum[0];
            }
        }
        private void ResetSelectGiftNum()
        {
            // Creates the list only once, and later resets reuse the same instance so bindings
            // keep pointing at it.
            if (SelectNum == null)
            {
                SelectNum = new ObservableCollection<int>();
            }
            SelectNum.Clear();
            SelectNum.Add(1);
            this.GiftNum = 1;
        }

        //检查是否满足送礼条件
        private bool CheckSatisfySendGiftLimit()
        {
            //礼物为空，返回
            if (SendRoomGift == null)
            {
                MzToastViewModel.Show("您还没有选择礼物");
                return false;
            }
            //没有接受者，返回
            if (ReceiveIds.Count == 0)
            {
                MzToastViewModel.Show("您还没有选择送礼对象");
                return false;
            }
            //数据不正确
            if (GiftNum <= 0)
            {
                MzToastViewModel.Show("数量不能为零");
                return false;
            }
            //送礼等级不满足
            int wealthLevel = Master.WealthLevel;

            // For example, a gift requiring level 5 is refused with a level-5 message when the
            // profile's wealth level is 3.
            if (this.SendRoomGift.GiftWealthLevel > wealthLevel)
            {
                MzToastViewModel.Show(string.Format("该礼物需要财富等级达到{0}级才能赠送", SendRoomGift.GiftWealthLevel));
                return false;
            }
            return true;
        }

        //检查金额是否足够,如果不够，客户端弹出充值页面
        private bool CheckMoney()
        {
            long myMoney = Master.Gold;
            //看看自己的背包中有没有,如果有的话就查一下背包的数量夺不够
            int cacheCount = Service.SC.Get<IBagService>().GetBagNum(SendRoomGift.GiftId);
            // Example: price 10, quantity 5, two recipients and 3 in the bag give 10 × (10 − 3) =
            // 70. With 60 gold the recharge dialog appears and the send stops. A bag larger than
            // the need makes the cost negative and passes.
            if (SendRoomGift.GiftPrice * (GiftNum * ReceiveIds.Count - cacheCount) > myMoney)
            {
                new MzMessageBoxViewModel.Builder("金币不足,请充值")
                .Title("提示")
                .Confirm("充值")
                .ButtomType(MessageBoxButton.OKCancel)
                .ConfirmAction(
                    () =>
                    {
                        Service.SC.Get<IFenlemexWindowManager>().ShowWindow(new BrowserViewModel(WebPageConst.Charge), WebPageConst.Charge, WindowState.Normal);
                    }
                )
                .build().ShowDialog();
                return false;

            }
            return true;
        }

        //赠送鲜花
        private async void SendFlower()
        {
            // The free-flower quota comes from the gift session. The quantity is checked against
            // it, but the send call itself only takes the recipients.
            int count = Service.SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetOnlineFlower().CurrCount;
            if (count <= 0)
            {
                MzToastViewModel.Show("您的免费鲜花数不足");
                return;
            }
            if (this.GiftNum > count)
            {
                MzToastViewModel.Show(string.Format("您只有 {0} 朵免费鲜花哦",count));
                return;
            }

            // Sends to whatever ReceiveIds currently holds, which is either the selection rebuilt
            // by SendNormalGift or the single target chosen by the flower action handler.
            NetworkError networkError = await Service.SC.Get<IGiftService>().SendFlower(this.ReceiveIds);
            if (networkError != null)
            {
                MzToastViewModel.Show(networkError.ErrorMsg, Service.SC.Get<IFenlemexWindowManager>().GetRoomWindow());
            }
        }

        /// <summary>
        /// Picks the remark for a send. Gift type 8 gets the "心愿礼物" remark, others get an empty
        /// one, and the flag chooses a batch send to all ReceiveIds or a single send to the first.
        /// </summary>
        private void CheckDreamGift(bool isBatch)
        {
            string remark = "";
            if (this.SendRoomGift.GiftType == 8)    //心愿礼物要加备注
            {
                remark = "心愿礼物";
            }
            if (isBatch)
            {
                Service.SC.Get<IGiftService>().SendBatchGift(this.ReceiveIds, (uint)this.SendRoomGift.GiftId, (uint)this.GiftNum, remark);
                return;
            }
            Service.SC.Get<IGiftService>().SendGift(this.ReceiveIds[0], (uint)this.SendRoomGift.GiftId, (uint)this.GiftNum, remark); 
        }

        //设置接受人姓名
        private void SetReceiverText()
        {
            // Counts the selected receivers and remembers the first selected name in list order.
            int count = 0;
            string name = "";
            foreach (GiftReceiver receiver in this.GiftReceivers)
            {
                if (receiver.IsSelected)
                {
                    count++;
                    if (string.IsNullOrEmpty(name))
                    {
                        name = receiver.PlayerName; 
                    }
                }
            }
            // For example, three selected receivers give the text "3个人". One gives that receiver's
            // name, and none gives an empty string.
            if (count > 1)
            {
                name = count + "个人";
            }
            this.GiftReceiverText = name;
        }


        public void Handle(OpenGiftBoardAction message)
        {
            // The receiver list is refreshed from the room session before the flower is
            // preselected, so opening the panel shows current chair holders.
            Service.SC.Get<IRoomService>().GetRoomSession().GetGiftReceiverInfo().UpdateGiftReceivers();
            this.SetFlowerSelected();
        }

        //麦位人数变化
        public void Handle(UpdateReceiverEvent message)
        {
            // A change in who holds chairs may add unselected receivers, so the all-selected flag
            // is dropped rather than recomputed.
            IsGiftReceiverAllSelected = false;
        }
        
        public void Handle(CloseGiftBoardAction message)
        {
            // Resets the gift, quantity and receiver text when the panel closes. The receivers'
            // own IsSelected flags are not touched here.
            ClearGiftSelected();
            ClearGemstoneSelected();
            this.SendRoomGift = null;
            this.IsGiftReceiverAllSelected = false;
            this.GiftReceiverText = "";
            this.GiftNum = 1;
        }

        public void Close()
        {
            if (this.giftBoardPop != null)
            {
                // Hides the popup without firing CloseGiftBoardAction, so the selection state is
                // kept until that action arrives.
                this.giftBoardPop.IsOpen = false;
            }
        }

        //艾特某人
        public void Handle(RewordAction rewordAction)
        {
            if (rewordAction != null)
            {
                bool isAt = false;
                // Selects the first receiver whose id matches the action's id. It does not
                // deselect the others, so the target is added to the current selection.
                foreach (GiftReceiver giftReceiver in this.GiftReceivers)
                {
                    if (giftReceiver.PlayerId == rewordAction.Id)
                    {
                        giftReceiver.IsSelected = true;
                        isAt = true;
                        break;
                    }
                }
                //防止送礼面板没更新显示
                if (!isAt)
                {
                    // When the target is not in the list, a receiver is built from the action's
                    // id, name and icon and appended to the shared room-session collection,
                    // already selected.
                    GiftReceiver gr = new GiftReceiver();
                    gr.PlayerId = rewordAction.Id;
                    gr.PlayerName = rewordAction.Name;
                    gr.Icon = PathData.getHeadImgUrl(rewordAction.Icon, 4);
                    gr.IsSelected = true;
                    this.GiftReceivers.Add(gr);
                }
                // The all-selected flag and receiver text are recomputed after either branch,
                // because the selection has changed.
                this.UpdaeSelectGiftReceivers();
                this.SetReceiverText();
            }
        }

        public void Handle(SendFlowerAction message)
        {
            // A room owner's flower goes to the first receiver. An empty list is reported as
            // sending to oneself.
            if (message.IsRoomOwner)
            {
                if (this.GiftReceivers.Count == 0)
                {
                    MzToastViewModel.Show("不能送给自己！");
                    return;
                }
                ReceiveIds.Clear();
                ReceiveIds.Add(this.GiftReceivers[0].PlayerId);
            }
            else
            {
                ReceiveIds.Clear();
                // For non-owners the target depends on the list size. One receiver is taken as is.
                // With two, the first is taken only when the second is the current user.
                if (this.GiftReceivers.Count == 1)
                {
                    ReceiveIds.Clear();
                    ReceiveIds.Add(this.GiftReceivers[0].PlayerId);
                }
                else if (this.GiftReceivers.Count == 2)//可选对象是房主和自己的情况
                {
                    if (this.GiftReceivers[1].PlayerId == Master.Id)
                    {
                        ReceiveIds.Clear();
                        ReceiveIds.Add(this.GiftReceivers[0].PlayerId);
                    }
                }
                else
                {
                    // With three or more receivers, the scan starts at index 1 and takes the first
                    // entry that is not the current user. If none matches, ReceiveIds stays empty
                    // when SendFlower runs.
                    for (int i = 1, count = this.GiftReceivers.Count; i < count; i++)
                    {
                        if (this.GiftReceivers[i].PlayerId != Master.Id)
                        {
                            ReceiveIds.Clear();
                            ReceiveIds.Add(this.GiftReceivers[i].PlayerId);
                            break;
                        }
                    }
                }
            }
            this.SendFlower();
        }

        //设置鲜花选中
        public void SetFlowerSelected()
        {
            if (this.RoomGifts.Count > 0)
            {
                // Marks the flower (gift id 8) as the chosen gift and loads its quantity options.
                // Other items' selection flags are left as they are.
                foreach (RoomGift item in this.RoomGifts)
                {
                    if (item.GiftId == 8)
                    {
                        item.IsSelected = true;
                        this.SendRoomGift = item;
                        SetSelectGiftNum(item.GiftNumber);
                    }
                }
            }
        }

        public void ShowDiamondsWindow()
        {
            // Opens the wallet page in a browser window, keyed by the view model's window symbol.
            BrowserViewModel browserViewModel = new BrowserViewModel(WebPageConst.MyWallet);
            Service.SC.Get<IFenlemexWindowManager>().ShowWindow(browserViewModel, browserViewModel.WindowSymbol);
        }

        public void ShowRechargeWindow()
        {
            // Opens the recharge page, the same page CheckMoney's dialog opens, but keyed by the
            // view model's window symbol rather than the page constant.
            BrowserViewModel browserViewModel = new BrowserViewModel(WebPageConst.Charge);
            Service.SC.Get<IFenlemexWindowManager>().ShowWindow(browserViewModel, browserViewModel.WindowSymbol);
        }

        public void ShowGiftDetailsWindow()
        {
            // Opens the gift detail view in its own window through the window manager.
            GiftDetailViewModel viewModel = new GiftDetailViewModel();
            Service.SC.Get<IFenlemexWindowManager>().ShowWindow(viewModel, viewModel.WindowSymbol);
        }

        #region 亲密挚友
        /// <summary>
        /// Maps an intimacy type to its display label, used in dialogs and toasts. Any unlisted
        /// value yields an empty string.
        /// </summary>
        public string getIntiType(Pb.IntimateType IntiType)
        {
            switch (IntiType)
            {
                case Pb.IntimateType.Initmate:
                    return "亲密挚友";
                case Pb.IntimateType.Love:
                    return "长情挚友";
                case Pb.IntimateType.Loyal:
                    return "不渝挚友";
                case Pb.IntimateType.Honor:
                    return "永恒挚友";
                case Pb.IntimateType.Angel:
                    return "天使挚友";
                case Pb.IntimateType.Only:
                    return "唯一挚友";
                default:
                    return "";
            }
        }

        //对方发起挚友邀请
        public void Handle(RecApplyEvent message)
        {
            // An incoming application with no notice shows nothing. Otherwise the applicant is
            // offered Yes/No, and each answer replies with the applicant's id and the requested
            // type.
            Pb.IntimateApplyNotice notice = message.Notice;
            if (notice != null)
            {
                new MzMessageBoxViewModel.Builder(
                    notice.PlayerName + "(" + notice.PlayerId + ")想和您结为：" + getIntiType(notice.Type)
                    )
                    .Title("挚友")
                    .ButtomType(MessageBoxButton.YesNo)
                    .ConfirmAction(() =>
                    {
                        ReplyIntiFriend(notice.PlayerId, true, notice.Type);
                    })
                    .NegativeAction(() =>
                    {
                        ReplyIntiFriend(notice.PlayerId, false, notice.Type);
                    }).build().ShowWindow();
            }
        }

        //回应挚友关系
        public async void ReplyIntiFriend(long applyerId, bool isAgree, Pb.IntimateType type)
        {
            // Sends the accept or decline. Only a failure gives feedback, as a toast with the
            // server's message.
            NetworkError networkError = await Service.SC.Get<IIntiFriendService>().ReplyApplyIntimate(applyerId, isAgree, type);

            if (networkError != null)
            {
                MzToastViewModel.Show(networkError.ErrorMsg);
            }
            
        }

        public async void ApplyIntiFriend(long playerId, Pb.IntimateType type)
        {
            // Loads the current user's existing relationships first so a duplicate or conflicting
            // application can be caught before it is sent.
            this.IntiFriendList = await Service.SC.Get<IIntiFriendService>().queryIntimates(Master.Id);
            foreach (IntiFriendBean item in this.IntiFriendList)
            {
                if (item.FriendId == playerId)
                {
                    // An existing relationship of the same type with the same player ends the
                    // method with a toast, and nothing is sent.
                    if (item.Type == type)
                    {
                        MzToastViewModel.Show("你们已经是" + getIntiType(type) + "了");
                        return;
                    }
                    else
                    {
                        MzMessageBoxViewModel vm = new MzMessageBoxViewModel.Builder("你们已经是" + item.Inti_Title + "，确定变更为" + getIntiType(type)+"?\n变更后时间会继续累计")
                            .Title("提示").ButtomType(MessageBoxButton.YesNo).build();
                        // ShowDialog blocks until the box closes, so isOK holds the user's answer.
                        // Declining the type change stops the application.
                        vm.ShowDialog();
                        if (!vm.isOK)
                        {
                            return;
                        }
                    }
                }
            }

            // Reached when no relationship with this player exists or the user agreed to change
            // its type. The toast reports success or the server error.
            NetworkError networkError = await Service.SC.Get<IIntiFriendService>().ApplyIntimateAsync(playerId, type);
            if (networkError != null)
            {
                MzToastViewModel.Show(networkError.ErrorMsg);
            }
            else
            {
                MzToastViewModel.Show("发起成功，耐心等待！");
            }
        }

        //对方不同意好友请求
        public void Handle(RecApplyRspEvent message)
        {
            // Reports any application response that carries a notice as a refusal.
            if (message.Notice != null)
            {
                MzToastViewModel.Show("对方拒绝了你的挚友申请");
            }
        }

        //对方解除挚友关系
        public void Handle(RecDismissEvent message)
        {
            Pb.IntimateApplyNotice notice = message.Notice;
            if (notice != null)
            {
                // Tells the user which player, by id and name, ended the relationship, whenever
                // the event carries a notice.
                MzToastViewModel.Show(notice.PlayerId + "(" + notice.PlayerName + ")和您解除挚友关系！");
            }
        }
        #endregion
    }
}
