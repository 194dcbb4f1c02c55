/*
 * Fills a hover data card for one player: Show stores the id, awaits the player's profile from
 * IUserService, then derives the title, head image URL, displayed id and two badge visibilities
 * from it. Each bindable property raises PropertyChanged only when its value changes, and
 * ShowVelveVik later reuses the stored id to open that player's home page.
 */
using Stylet;
using System.Runtime.CompilerServices;
using LibCoreUtils.Utils;
using ServiceApi.User.Bean;
using System.Windows;
using LibCore;
using LibCore.Service;
using ServiceApi.User;
using ServiceApi.Utils;

namespace DrateZo.Pages.UserModule
{
    public class HoverDisplayDataCardViewModel : Screen
    {
        private UserBean _user;

        public UserBean User
        {
            get => _user;
            set
            {
                // Equality guard: assigning the same object raises no PropertyChanged, so the view
                // isn't refreshed needlessly; the other setters follow the same pattern.
                if (Equals(_user, value)) return;
                _user = value;
                OnPropertyChanged(nameof(User));
            }
        }

        private string _title;

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value)) return;
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private string _iconFullPath;

        public string IconFullPath
        {
            get => _iconFullPath;
            set
            {
                if (string.Equals(_iconFullPath, value)) return;
                _iconFullPath = value;
                OnPropertyChanged(nameof(IconFullPath));
            }
        }

        private string _idTxt;

        public string IdTxt
        {
            get => _idTxt;
            set
            {
                if (string.Equals(_idTxt, value)) return;
                _idTxt = value;
                OnPropertyChanged(nameof(IdTxt));
            }
        }

        private Visibility hightQVisi;
        public Visibility HightQVisi
        {
            get => hightQVisi;
            set { if (hightQVisi == value) return; hightQVisi = value; OnPropertyChanged(nameof(HightQVisi)); }
        }

        private Visibility singerVisi;
        public Visibility SingerVisi
        {
            get => singerVisi;
            set { if (singerVisi == value) return; singerVisi = value; OnPropertyChanged(nameof(SingerVisi)); }
        }

        /// <summary>
        /// Set by Show and read by ShowVelveVik; it stays 0 until Show has been called.
        /// </summary>
        private
            long Id;

        public HoverDisplayDataCardViewModel()
        {

        }

        public static HoverDisplayDataCardViewModel getInstance()
        {
            return Singleton<HoverDisplayDataCardViewModel>.getInstance();
        }

        private void InitUI()
        {
            // Id2 wins when positive; e.g. Id2 = 0 and Id = 12345 show "12345", while Id2 = 888
            // shows "888".
            if (User.Id2 > 0)
            {
                IdTxt = User.Id2 + "";
            }
            else
            {
                IdTxt = User.Id + "";
            }

            // Each badge is Visible only when getFlag reports the matching UserFlag bit in
            // User.Flag; Collapsed also removes it from layout.
            HightQVisi = SC.Get<IUserService>().getUserSession().GetFlagInfo().getFlag(User.Flag, (int)UserFlag.HighQPlayer) ? Visibility.Visible : Visibility.Collapsed;
            SingerVisi = SC.Get<IUserService>().getUserSession().GetFlagInfo().getFlag(User.Flag, (int)UserFlag.PlayerSinger) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// async void: the caller can't await it and gets control back at the first await, before
        /// any property below is set.
        /// </summary>
        public async void Show(long playerId)
        {
            // Id is set before the await, so ShowVelveVik opens the requested player's home page even
            // while the query is still pending.
            Id = playerId;
            User = await SC.Get<IUserService>().getProfileManager().queryUserInfo(playerId);

            // These three steps read User, so they run only after the query has returned.
            Title = User.Name + "的个人名片";
            IconFullPath = PathData.getHeadImgUrl(User.Icon, 0);

            InitUI();
        }

        public void ShowVelveVik()
        {
            Log.L.info(this, "VelveVik");
            UserModule.ShowHomePage(Id);
        }

        public void CloseDataCard()
        {
            RequestClose();
        }
    }
}
