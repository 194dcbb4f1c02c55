/*
 * Loads one player's profile into a home page window and runs its buttons. The constructor sets a
 * window symbol for that player and starts Load, which awaits LoadUser. LoadUser queries the
 * profile, then derives the head image URL and the mind text from it, and signals the level icons.
 * Until the query returns, User is null, so both icons are null and ShowBigHead does nothing.
 */
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.UserModule.Utils;
using DrateZo.Utils;
using LibCore.Service;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using System.Threading.Tasks;

namespace DrateZo.Pages.UserModule.HomePage
{
    /// <summary>
    /// A player's home page (我窝) window: one window per player, loaded when the model is built.
    /// </summary>
    public class HomePageViewModel : CommonFenlemexViewModel
    {
        public long PlayerId { get; }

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

        private string mind;
        public string Mind
        {
            get { return mind; }
            set
            {
                if (string.Equals(mind, value)) return;
                mind = value;
                OnPropertyChanged(nameof(Mind));
            }
        }

        /// <summary>
        /// Asks the user session on each read instead of storing the answer.
        /// </summary>
        public bool IsSelf => SC.Get<IUserService>().getUserSession().isSelf(PlayerId);

        public string WealthIcon => User == null ? null : LevelData.WealthIcon(User.WealthLevel);

        public string CharmIcon => User == null ? null : LevelData.CharmIcon(User.CharmLevel);

        public HomePageViewModel(long playerId)
        {
            PlayerId = playerId;
            // The symbol is built from the player id: player 42 gives "HomePageViewModel42", so
            // each player gets a separate window.
            WindowSymbol = "HomePageViewModel" + playerId;
            Load();
        }

        /// <summary>
        /// Starts the load without making the constructor wait; callers can't await it, but they
        /// can await LoadUser.
        /// </summary>
        public async void Load()
        {
            await LoadUser();
        }

        public async Task LoadUser()
        {
            User = await SC.Get<IUserService>().getProfileManager().queryUserInfo(PlayerId);
            IconFullPath = PathData.getHeadImgUrl(User.Icon, 2);
            // Same placeholder as the personal info page.
            Mind = string.IsNullOrEmpty(User.Mind) ? "此人很懒，什么都没留下。" : User.Mind;
            // WealthIcon and CharmIcon are computed from User and have no setters, so their change
            // is raised here once User is set.
            OnPropertyChanged(nameof(WealthIcon));
            OnPropertyChanged(nameof(CharmIcon));
        }

        public void ShowBigHead()
        {
            // Before the profile loads, IconFullPath is still unset, so the click is ignored.
            if (User == null) return;
            UserModule.ShowBigPicture(IconFullPath);
        }

        public void EnterRoom()
        {
            SC.Get<IRoomModuleService>().EnterRoom(PlayerId);
        }

        /// <summary>
        /// On the user's own home page: opens the settings window at the personal info tab.
        /// </summary>
        public void EditInfo()
        {
            SettingViewModel setting = SettingViewModel.getInstance();
            BaseMgr.WindowManager.ShowWindow(setting);
            setting.SwitchSetting(SettingViewModel.SettingType.PersonalInfoSettingEnum);
        }

        public void CloseWindow()
        {
            RequestClose();
        }
    }
}
