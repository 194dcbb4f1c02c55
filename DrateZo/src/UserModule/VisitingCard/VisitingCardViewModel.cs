using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.BillModule;
using DrateZo.Pages.UserModule.Utils;
using DrateZo.Utils;
using LibCore.Service;
using ServiceApi.Bill;
using ServiceApi.Bill.bean;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using System.Threading.Tasks;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// The visiting card (名片) window. There is one card window: UserModule.ShowVisitingCard reuses
    /// the open one's model, and Show loads the player before the window is shown.
    /// </summary>
    public class VisitingCardViewModel : CommonFenlemexViewModel
    {
        public const string WINDOW_SYMBOL = "VisitingCardViewModel";

        private UserBean user;
        public UserBean User
        {
            get { return user; }
            set
            {
                if (Equals(user, value)) return;
                user = value;
                OnPropertyChanged(nameof(User));
            }
        }

        private string title;
        public string Title
        {
            get { return title; }
            set
            {
                if (string.Equals(title, value)) return;
                title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private string iconFullPath;
        public string IconFullPath
        {
            get { return iconFullPath; }
            set
            {
                if (string.Equals(iconFullPath, value)) return;
                iconFullPath = value;
                OnPropertyChanged(nameof(IconFullPath));
            }
        }

        private string idTxt;
        public string IdTxt
        {
            get { return idTxt; }
            set
            {
                if (string.Equals(idTxt, value)) return;
                idTxt = value;
                OnPropertyChanged(nameof(IdTxt));
            }
        }

        public string WealthIcon => User == null ? null : LevelData.WealthIcon(User.WealthLevel);

        public string CharmIcon => User == null ? null : LevelData.CharmIcon(User.CharmLevel);

        public VisitingCardViewModel()
        {
            WindowSymbol = WINDOW_SYMBOL;
        }

        /// <summary>
        /// Loads the player into the card, then shows (or brings forward) the card window.
        /// </summary>
        public async void Show(VisitingCardViewModel visitingCard, long playerId)
        {
            await visitingCard.Load(playerId);
            SC.Get<IFenlemexWindowManager>().ShowWindow(visitingCard, visitingCard.WindowSymbol);
        }

        public async Task Load(long playerId)
        {
            User = await SC.Get<IUserService>().getProfileManager().queryUserInfo(playerId);
            Title = User.Name + "的个人名片";
            IconFullPath = PathData.getHeadImgUrl(User.Icon, 0);
            // The short id (Id2) is shown when the player has one.
            IdTxt = (User.Id2 > 0 ? User.Id2 : User.Id) + "";
            OnPropertyChanged(nameof(WealthIcon));
            OnPropertyChanged(nameof(CharmIcon));
        }

        public void EnterMasterRoom()
        {
            if (User == null) return;
            SC.Get<IRoomModuleService>().EnterRoom(User.Id);
        }

        /// <summary>
        /// 打赏: the room's gift board opens with this player chosen as the receiver.
        /// </summary>
        public void Reword()
        {
            if (User == null) return;
            LibCore.EventBus.Publish(new Action.RoomAction.RewordAction(User.Id, User.Name, User.Icon));
        }

        public void ShowHomePage()
        {
            if (User == null) return;
            UserModule.UserModule.ShowHomePage(User.Id);
        }

        public void ShowBigHead()
        {
            if (User == null) return;
            UserModule.UserModule.ShowBigPicture(PathData.getHeadImgUrl(User.Icon, 2));
        }

        /// <summary>
        /// 举报: reports this player.
        /// </summary>
        public void Report()
        {
            if (User == null) return;
            ReportViewModel.Show(User.Id);
        }

        /// <summary>
        /// The card's order entry: one's own card opens the bill settings; another player's card,
        /// when that player's orders are on, opens the buy-bill window with the player's info.
        /// </summary>
        public async void OpenBill()
        {
            if (User == null) return;
            if (User.Id == SC.Get<IUserService>().getUserSession().GetMasterProfile().Id)
            {
                BaseMgr.WindowManager.ShowWindow(new BillUserSettingViewModel());
                return;
            }
            BillPlayerInfo info = await SC.Get<IBillOrderService>().GetOrderOper(User.Id);
            if (info == null || info.Status != Pb.BillPlayerStatus.BpOpen || info.Skills.Count == 0)
            {
                MzToastViewModel.Show("对方未开启接单");
                return;
            }
            var buyBill = new BuyBillViewModel();
            buyBill.SetData(info);
            BaseMgr.WindowManager.ShowWindow(buyBill);
        }
    }
}
