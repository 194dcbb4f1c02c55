using System.Windows;
using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.RoomModule.Action;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// 名片: a player's card, with entering the room the player is in, giving a gift and reporting.
    /// One window is shared; Show loads the next player into it.
    /// </summary>
    public class VisitingCardViewModel : Utils.CommonFenlemexViewModel
    {
        private UserBean user;

        public UserBean User
        {
            get { return user; }
            private set
            {
                if (Equals(user, value)) return;
                user = value;
                OnPropertyChanged(nameof(User));
                OnPropertyChanged(nameof(IsSelf));
            }
        }

        public bool IsSelf => User != null && SC.Get<IUserService>().getUserSession().isSelf(User.Id);

        public VisitingCardViewModel()
        {
            WindowSymbol = nameof(VisitingCardViewModel);
        }

        /// <summary>
        /// Loads the player's profile, then shows the card window.
        /// </summary>
        public async void Show(VisitingCardViewModel visitingCard, long playerId)
        {
            User = await SC.Get<IUserService>().getProfileManager().queryUserInfo(playerId);
            SC.Get<IFenlemexWindowManager>().ShowWindow(visitingCard, visitingCard.WindowSymbol, WindowState.Normal);
        }

        /// <summary>
        /// 进入其所在房间: a RoomId of zero or less means the player is in no room.
        /// </summary>
        public void EnterMasterRoom()
        {
            if (User == null || User.RoomId <= 0)
            {
                MzToastViewModel.Show("该用户当前不在房间");
                return;
            }
            SC.Get<IRoomModuleService>().EnterRoom(User.RoomId, User.Id, User.Name);
            RequestClose();
        }

        /// <summary>
        /// 打赏: opens the gift board with this player chosen.
        /// </summary>
        public void Reword()
        {
            if (User == null)
            {
                return;
            }
            EventBus.Publish(new RoomAction.RewordAction(User.Id, User.Name, User.Icon));
        }

        public void Report()
        {
            if (User == null)
            {
                return;
            }
            var report = ReportViewModel.getInstance();
            report.SetId(User.Id);
            SC.Get<IFenlemexWindowManager>().ShowWindow(report, nameof(ReportViewModel), WindowState.Normal);
        }

        public void CloseWindow()
        {
            RequestClose();
        }
    }
}
