/*
 * Backs the room blacklist panel with the IM session's blacklist and an ID box for blocking a
 * user. AddBlack checks that the text parses to a positive long and that a user with that ID
 * exists, then sends a Block operation through the friendship service. DeleteBlack sends Unblock
 * for a row's friend item. BlackList is read once in the constructor and is not edited here; each
 * method only shows the error message when the call fails.
 */
using System.Collections.ObjectModel;
using DrateZo.Pages.BaseModule.Dialog;
using DrateZo.Pages.RoomModule.Top.Setting;
using Log;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;
using Stylet;

namespace DrateZo.Pages.RoomModule.Top.Setting
{
    class RoomBlacklistViewModel : Screen {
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
                // Raising CanAddBlack makes Stylet re-evaluate the guard on the AddBlack action as
                // the text changes.
                OnPropertyChanged("CanAddBlack");
                OnPropertyChanged("PlayerIdText");
            }
        }

        public RoomBlacklistViewModel() {
            this.BlackList = LibCore.Service.SC.Get<IIMService>().getIMSession().getBlackList();
        }

        public bool CanAddBlack {
            // Whitespace-only text returns false, which keeps the block action disabled.
            get { return !string.IsNullOrEmpty(this.PlayerIdText) && !string.IsNullOrWhiteSpace(this.PlayerIdText); }
        }
        /// <summary>
        ///  黑名单
        /// </summary>
        public async void AddBlack() {
            /* 黑名单玩家不会提到管理员的位置 */
            long playerId;
            try
            {
                // Non-numeric text or a value beyond the long range throws, and the catch shows a
                // dialog.
                playerId = long.Parse(this.PlayerIdText);
            }
            catch (System.Exception e)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("请输入正确的ID");
                L.error(this, "playerId cast error" + e.Message);
                return;
            }

            // Rejects "0" and negative values such as "-3", which parse without error.
            if (playerId <= 0) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("请输入正确的ID");
                return;
            }

            UserBean userbean = await LibCore.Service.SC.Get<IUserService>()
                .getProfileManager().queryUserInfo(playerId);
            // A user lookup that returns Id 0 means no such user.
            if (userbean.Id == 0)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("ID无效");
                return;
            }
            // Sends the parsed playerId with Block; the BlackList is not changed here.
            var error = await LibCore.Service.SC.Get<IIMService>().GetFriendShipService()
                .modifyFriendShip(playerId, Pb.OperType.Block);
            if (error != null) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog(error.ErrorMsg);
            }
        }
        public async void DeleteBlack(object sender) {
            // sender must be the FriendItem of the clicked row; Unblock then lifts the block.
            var friend = (FriendItem)sender;
            // A null error is success; otherwise the service's message is shown.
            var error = await LibCore.Service.SC.Get<IIMService>().GetFriendShipService()
                .modifyFriendShip(friend.Id, Pb.OperType.Unblock);
            if (error != null) {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog(error.ErrorMsg);
            }
        }
    }
}
