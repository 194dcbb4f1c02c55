/*
 * Backs the room admin panel with the current admin list and an ID box for granting admin rights.
 * On construction it reads the admin list from the room session and the blacklist from the IM
 * session. AddAdmin checks the typed ID in stages (parse, positive, known user, not blacklisted)
 * before asking the room setting control to make the user an admin. DeleteAdmin revokes a row's
 * admin. Neither method edits Admins directly; each only shows the error message when the server
 * call fails.
 */
using System.Collections.ObjectModel;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.RoomModule.Top.Setting;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using ServiceApi.User;
using ServiceApi.User.Bean;
using Stylet;
using Log;

namespace DrateZo.Pages.RoomModule.Top.Setting
{
    class RoomAdminViewModel: Screen {
        /// <summary>
        /// Taken from the session's setting info in the constructor; this class never adds or
        /// removes items itself.
        /// </summary>
        private ObservableCollection<ScenePlayer> admins;

        /// <summary>
        /// 管理员
        /// </summary>
        public ObservableCollection<ScenePlayer> Admins
        {
            get { return admins; }
            set
            {
                if (Equals(admins, value)) return;
                admins = value;
                OnPropertyChanged("Admins");
            }
        }

        /// <summary>
        /// Used only by AddAdmin to refuse blacklisted users.
        /// </summary>
        private ObservableCollection<FriendItem> blackList;

        /// <summary>
        /// 黑名单
        /// </summary>
        public ObservableCollection<FriendItem> BlackList
        {
            get { return blackList; }
            set
            {
                if (Equals(blackList, value)) return;
                blackList = value;
                OnPropertyChanged("BlackList");
            }
        }

        private string playerIdText;

        public string PlayerIdText {
            get { return playerIdText; }
            set {
                if (string.Equals(playerIdText, value, System.StringComparison.Ordinal)) return;
                playerIdText = value;
                // Raising CanAddAdmin lets Stylet re-check the guard for the AddAdmin action each
                // time the text changes.
                OnPropertyChanged("CanAddAdmin");
                OnPropertyChanged("PlayerIdText");
            }
        }

        public RoomAdminViewModel() {
            this.Admins = LibCore.Service.SC.Get<IRoomService>().GetRoomSession()
                .GetSettingInfo().getAdmins();
            this.BlackList = LibCore.Service.SC.Get<IIMService>().getIMSession().getBlackList();
        }

        public bool CanAddAdmin {
            // Whitespace-only text such as "   " also returns false, so the add action stays
            // disabled until a visible character is typed.
            get { return !string.IsNullOrEmpty(this.PlayerIdText) && !string.IsNullOrWhiteSpace(this.PlayerIdText); }
        }

        public async void AddAdmin() {
            long playerId;
            try {
                // Text such as "abc", "12a" or a number beyond the long range throws, and the
                // catch shows the same dialog for each case.
                playerId = long.Parse(this.PlayerIdText);
            }
            catch (System.Exception e) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("请输入正确的ID");
                L.error(this, "playerId cast error" + e.Message);
                return;
            }

            // Parsing accepts a sign, so "-5" or "0" reaches here and is rejected.
            if (playerId <= 0) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("请输入正确的ID");
                return;
            }

            UserBean userbean = await LibCore.Service.SC.Get<IUserService>()
                .getProfileManager().queryUserInfo(playerId);
            // A returned Id of 0 is treated as no matching user.
            if (userbean.Id == 0) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("ID无效");
                return;
            }
            L.info(this, "playerId: {0}, UserBean.Id: {1}", playerId, userbean.Id);

            // Compares the server's Id, not the typed text, with each blacklisted friend's Id.
            foreach (FriendItem friendItem in this.BlackList) {
                if (friendItem.Id == userbean.Id) {
                    ErrorDialogManager.GetInstance().ShowCommonErrorDialog("该ID已纳入黑名单");
                    return;
                }
            }

            var error = await LibCore.Service.SC.Get<IRoomService>()
                .GetRoomBaseMgr().getSettingCtrl().SetRoomAdmin(userbean.Id, Pb.RoomAdminType.RatAdmin);
            if (error != null) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog(error.ErrorMsg);
            }
        }

        public async void DeleteAdmin(object sender) {
            var admin = (ScenePlayer)sender;
            L.info(this, "DeleteAdmin: {0}", admin.PlayerId);
            // Revokes by calling SetRoomAdmin with RatNormal instead of RatAdmin.
            var error = await LibCore.Service.SC.Get<IRoomService>()
                .GetRoomBaseMgr().getSettingCtrl().SetRoomAdmin(admin.PlayerId, Pb.RoomAdminType.RatNormal);
            if (error != null) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog(error.ErrorMsg);
            }
        }
    }
}
