using System;
using System.Windows;
using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using Pb;
using Protocol.Api.OldApi;
using ServiceApi.Egg;
using static ServiceApi.Egg.EggEvent;
using ServiceApi.Gift;
using ServiceApi.User;
using ServiceApi.Utils;
using Stylet;

namespace DrateZo.Pages.EggModule
{
    /// <summary>
    /// 砸金蛋窗口: cracks the egg with a hammer, shows the hammers left and the egg rankings, and
    /// opens the hammer shop.
    /// </summary>
    public class CrackEggViewModel : Utils.CommonFenlemexViewModel, IHandle<EggRecordEvent>, IHandle<EggBuyHammerEvent>, IHandle<EggSwitchEvent>
    {
        private long hammerNum;

        public long HammerNum
        {
            get { return hammerNum; }
            set
            {
                if (hammerNum == value) return;
                hammerNum = value;
                OnPropertyChanged(nameof(HammerNum));
            }
        }

        /// <summary>
        /// 只显示本房间的砸蛋消息
        /// </summary>
        public bool ShowCrackEggMsgInRoom
        {
            get { return CrackEggMsgSetting.ShowCrackEggMsgInRoom; }
            set
            {
                CrackEggMsgSetting.ShowCrackEggMsgInRoom = value;
                OnPropertyChanged(nameof(ShowCrackEggMsgInRoom));
            }
        }

        /// <summary>
        /// 只显示自己的砸蛋消息
        /// </summary>
        public bool ShowCrackEggMsgOnlySelf
        {
            get { return CrackEggMsgSetting.ShowCrackEggMsgOnlySelf; }
            set
            {
                CrackEggMsgSetting.ShowCrackEggMsgOnlySelf = value;
                OnPropertyChanged(nameof(ShowCrackEggMsgOnlySelf));
            }
        }

        /// <summary>
        /// 不向他人公开自己的砸蛋消息
        /// </summary>
        public bool DontShowCrackEggMsgToOthers
        {
            get { return CrackEggMsgSetting.DontShowCrackEggMsgToOthers; }
            set
            {
                CrackEggMsgSetting.DontShowCrackEggMsgToOthers = value;
                OnPropertyChanged(nameof(DontShowCrackEggMsgToOthers));
            }
        }

        public bool IsAutoCrackEgg
        {
            get { return SC.Get<IEggService>().GetIsAutoCrackEgg(); }
            set
            {
                SC.Get<IEggService>().SetAutoCrackEgg(value);
                OnPropertyChanged(nameof(IsAutoCrackEgg));
            }
        }

        public string EggImg => EggData.Instance.GetEggAnimPath((int)SC.Get<IEggService>().GetEggStatus());

        public AsyncObservableCollection<CrackEggRankListItem> TodayRankList => SC.Get<IEggService>().GetEggSession().getTodayCrackEggRankItemList();

        public AsyncObservableCollection<CrackEggRankListItem> YesterdayRankList => SC.Get<IEggService>().GetEggSession().getYesterdayCrackEggRankItemList();

        /// <summary>
        /// The window opened last. Closed with Auto on, it goes on cracking until a new window
        /// takes over, Auto goes off or the hammers run out.
        /// </summary>
        private static CrackEggViewModel lastOpened;

        private bool closed;

        public CrackEggViewModel()
        {
            WindowSymbol = nameof(CrackEggViewModel);
            if (lastOpened != null)
            {
                EventBus.UnSubscribe(lastOpened);
            }
            lastOpened = this;
            EventBus.Subscribe(this);
            SC.Get<IEggService>().InitHammerInfo();
            HammerNum = SC.Get<IEggService>().GetHammerNum();
            // The room panel's egg shows this image again when the window closes.
            SC.Get<IEggService>().SetEggImg(EggImg);
            SC.Get<IEggService>().GetCrackEggRankAsync(GetEggRankListReq.TYPE_TODAY);
            SC.Get<IEggService>().GetCrackEggRankAsync(GetEggRankListReq.TYPE_YESTERDAY);
            // The auto-crack interval comes from the server.
            SC.Get<IEggService>().GetCrackTimeAsync();
        }

        /// <summary>
        /// 砸蛋: without a hammer the shop opens instead. The result comes back as an
        /// EggRecordEvent.
        /// </summary>
        public async void CrackEgg()
        {
            if (HammerNum <= 0)
            {
                BuyHammer();
                return;
            }
            SetEggStatus(EggStatus.EggChanging, EggAnimatonStatus.Play);
            var error = await SC.Get<IEggService>().CrackEggAsync(!CrackEggMsgSetting.DontShowCrackEggMsgToOthers);
            if (error != null)
            {
                SetEggStatus(EggStatus.NormalEgg, EggAnimatonStatus.Pause);
                MzToastViewModel.Show(error.ErrorMsg);
            }
        }

        public void BuyHammer()
        {
            var vm = new BuyHammerViewModel();
            SC.Get<IFenlemexWindowManager>().ShowWindow(vm, vm.WindowSymbol, WindowState.Normal);
        }

        /// <summary>
        /// 关闭窗口: the room's egg keeps animating while cracking goes on by itself.
        /// </summary>
        public void CloseWindow()
        {
            EventBus.Publish(new EggEvent.SmallCrackEggWnd(IsAutoCrackEgg));
            RequestClose();
        }

        /// <summary>
        /// Closed with Auto on, the window keeps taking its results and cracking on (the room
        /// panel's egg animates); else it stops taking results. A reopened window takes over, so
        /// it cracks once per result.
        /// </summary>
        protected override void OnClose()
        {
            closed = true;
            if (!IsAutoCrackEgg)
            {
                EventBus.UnSubscribe(this);
            }
            base.OnClose();
        }

        /// <summary>
        /// Once a closed window's cracking ends, it stops taking results and the room panel's egg
        /// stands still.
        /// </summary>
        private void EndClosedAutoCrack()
        {
            if (closed)
            {
                EventBus.UnSubscribe(this);
                EventBus.Publish(new EggEvent.ChangeCrackEggVisiblseInRoom(false));
            }
        }

        private void SetEggStatus(EggStatus status, EggAnimatonStatus animatonStatus)
        {
            SC.Get<IEggService>().SetEggStatus(status);
            SC.Get<IEggService>().SetEggImg(EggImg);
            OnPropertyChanged(nameof(EggImg));
            EventBus.Publish(new EggEvent.CrackEggStatusChanged(status, 0, (int)animatonStatus));
        }

        /// <summary>
        /// Only the user's own results change the window: the prize is shown, the hammers are read
        /// again from the bag, and in auto mode the next crack follows after the server's interval.
        /// </summary>
        public async void Handle(EggRecordEvent message)
        {
            var record = message?.GetCrackEggRecord();
            if (record == null || !SC.Get<IUserService>().getUserSession().isSelf((long)record.PlayerId))
            {
                return;
            }
            SetEggStatus(EggStatus.NormalEgg, EggAnimatonStatus.Pause);
            var gift = SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetGift((int)record.AwardId);
            if (gift != null)
            {
                EventBus.Publish(new EggEvent.PlayCrackEggGift(gift));
            }
            SC.Get<IEggService>().InitHammerInfo();
            HammerNum = SC.Get<IEggService>().GetHammerNum();
            if (IsAutoCrackEgg && HammerNum > 0)
            {
                await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(SC.Get<IEggService>().GetSpanTime()));
                if (IsAutoCrackEgg)
                {
                    CrackEgg();
                    return;
                }
            }
            EndClosedAutoCrack();
        }

        public void Handle(EggBuyHammerEvent message)
        {
            if (message != null && !message.IsSuccess())
            {
                MzToastViewModel.Show(message.GetMsg());
                return;
            }
            if (message == null || message.GetBuyRes() == null)
            {
                return;
            }
            HammerNum += message.GetBuyRes().Num;
            SC.Get<IEggService>().SetHammerNum(HammerNum);
        }

        /// <summary>
        /// 砸蛋系统关闭时自动砸蛋停止
        /// </summary>
        public void Handle(EggSwitchEvent message)
        {
            if (message != null && !message.IsOpen())
            {
                IsAutoCrackEgg = false;
                SetEggStatus(EggStatus.NormalEgg, EggAnimatonStatus.Pause);
                EndClosedAutoCrack();
            }
        }
    }
}
