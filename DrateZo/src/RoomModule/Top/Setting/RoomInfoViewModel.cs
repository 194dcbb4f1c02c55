/*
 * Edits the room's name, greeting, password and reception inside the channel settings window. The
 * four edit fields are filled from the room session by Reset. Reset runs on construction, on
 * Cancel, and whenever a RoomSettingEvent arrives, so outside setting changes overwrite unsaved
 * edits. Ensure sends a changed reception first, then checks the name and password and sends them
 * with the room's current pattern. It closes the owning ChannelInfoViewModel only when the room
 * update succeeds. PwdPreviewTextInput limits password typing to digits.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;
using DrateZo.Pages.BaseModule.Dialog;
using Pb;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using static ServiceApi.Room.RoomEvent;
using Stylet;

namespace DrateZo.Pages.RoomModule.Top.Setting
{
    class RoomInfoViewModel : Screen, IHandle<LeaveRoomSuccess>, IHandle<RoomSettingEvent> {
        /// <summary>
        /// 接待室
        /// </summary>
        private const int MAX_RECEPTION_NUM = 128;

        private ChannelInfoViewModel channelInfoViewModel;

        /// <summary>
        /// 频道信息视图模式
        /// </summary>
        public ChannelInfoViewModel ChannelInfoViewModel
        {
            get { return channelInfoViewModel; }
            set
            {
                if (Equals(channelInfoViewModel, value)) return;
                channelInfoViewModel = value;
                OnPropertyChanged("ChannelInfoViewModel");
            }
        }

        /// <summary>
        /// Read fresh from the session on every access, so Reset and Ensure always compare against
        /// current server-side values.
        /// </summary>
        public ServiceApi.Room.Session.RoomBaseInfo RoomBaseInfo {
            get {
                var session = LibCore.Service.SC.Get<IRoomService>().GetRoomSession();
                return session.GetRoomBaseInfo();
            }
        }

        private string roomName;

        /// <summary>
        /// 房间名称
        /// </summary>
        public string RoomName {
            get {
                return roomName;
            }
            set {
                if (string.Equals(roomName, value, System.StringComparison.Ordinal)) return;
                roomName = value;
                OnPropertyChanged("RoomName");
            }
        }


        private string briefIntroduction;

        /// <summary>
        /// 简介
        /// </summary>
        public string BriefIntroduction {
            get {
                return briefIntroduction;
            }
            set {
                if (string.Equals(briefIntroduction, value, System.StringComparison.Ordinal)) return;
                briefIntroduction = value;
                OnPropertyChanged("BriefIntroduction");
            }
        }

        private string passWord;

        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord {
            get {
                return passWord;
            }
            set {
                if (string.Equals(passWord, value, System.StringComparison.Ordinal)) return;
                passWord = value;
                OnPropertyChanged("PassWord");
            }
        }

        private string reception;

        /// <summary>
        /// 接待室
        /// </summary>
        public string Reception {
            get {
                return reception;
            }
            set {
                if (string.Equals(reception, value, System.StringComparison.Ordinal)) return;
                reception = value;
                OnPropertyChanged("Reception");
            }
        }

        /// <summary>
        /// Subscribing before Reset lets a RoomSettingEvent refill the fields from the start.
        /// </summary>
        public RoomInfoViewModel(ChannelInfoViewModel channelInfoViewModel) {
            LibCore.EventBus.Subscribe(this);
            this.ChannelInfoViewModel = channelInfoViewModel;
            this.Reset();
        }

        /// <summary>
        /// 频道信息中的确认按钮，确定修改后的信息，关闭设置
        /// </summary>
        public async void Ensure() {
            //Reception验证
            if (!string.Equals(this.Reception, this.RoomBaseInfo.Reception)) {
                // Only spaces are removed here; reception is sent before the name and password
                // checks below, so a rejected name does not undo a reception change.
                var newReception = this.Reception.Replace(" ", "");
                await LibCore.Service.SC.Get<IRoomService>()
                    .GetRoomBaseMgr().getSettingCtrl().SetReception(newReception);
            }

            // Newlines, spaces, tabs and carriage returns are all removed, so "My Room\n" becomes
            // "MyRoom", length 6.
            var newRoomName = this.RoomName.Replace("\n", "").Replace(" ", "")
                .Replace("\t", "").Replace("\r", "");
            var roomGreeting = this.BriefIntroduction.Replace(" ", "");
            var psw = this.PassWord.Replace(" ", "");

            // Length counts UTF-16 characters after stripping: "A" (1) fails, "AB" (2) passes, and
            // 21 characters fail.
            if (newRoomName.Length < 2 || newRoomName.Length > 20)
            {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("名称需要在2-20个字符内哦");
                return;
            }

            // After spaces are removed the password may have 0 to 6 characters, so an empty
            // password is sent; "12 34" becomes "1234".
            if (psw.Length <= 6) {
                RoomSettingBean roomSettingBean = new RoomSettingBean();
                // The pattern is copied from the session so that saving these fields leaves the
                // room's pattern as it is.
                roomSettingBean.setRoomName(newRoomName).setRoomGreeting(roomGreeting)
                    .setRoomPsw(psw).setRoomPattern(LibCore.Service.SC.Get<IRoomService>()
                        .GetRoomSession().GetRoomBaseInfo().RoomPattern);
                var error = await LibCore.Service.SC.Get<IRoomService>()
                    .GetRoomBaseMgr().getSettingCtrl().SetRoom(roomSettingBean);
                if (error != null) {
                    ErrorDialogManager.GetInstance().ShowCommonErrorDialog(error.ErrorMsg);
                    return;
                }
            } else {
                ErrorDialogManager.GetInstance().ShowCommonErrorDialog("密码最多6位数字哦");
                return;
            }

            // Reached only when the name and password are valid and SetRoom returned no error; on
            // failure the window stays open with the edits kept.
            ChannelInfoViewModel.RequestClose();
        }

        /// <summary>
        /// 最多6位数字
        /// </summary>
        public void PwdPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var regexString = @"[^0-9]+";
            var reg = new Regex(regexString);
            var txtBox = sender as TextBox;
            // Setting Handled blocks the input: typing "a" matches the non-digit pattern, and any
            // character once the box already holds 6 is refused.
            e.Handled = reg.IsMatch(e.Text) || txtBox.Text.Length>=6;
        }

        /// <summary>
        /// 将面板设置为默认值
        /// </summary>
        public void Reset() {
            // Overwrites all four edit fields, discarding any unsaved changes.
            this.RoomName = this.RoomBaseInfo.RoomName;
            this.BriefIntroduction = this.RoomBaseInfo.RoomGreeting;
            this.PassWord = this.RoomBaseInfo.Password;
            this.Reception = this.RoomBaseInfo.Reception;
        }

        /// <summary>
        /// 频道信息中的取消按钮， 关闭设置
        /// </summary>
        public void Cancel()
        {
            // The close request is skipped when no owner is set; the fields are then reloaded so
            // the next opening shows session values.
            if (ChannelInfoViewModel != null) {
                ChannelInfoViewModel.RequestClose();
                this.Reset();
            }
        }

        #region IHandle<T>

        public void Handle(LeaveRoomSuccess message) {
            this.Reset();
            // Stops further RoomSettingEvent handling once the room is left.
            LibCore.EventBus.UnSubscribe(this);
        }

        public void Handle(RoomSettingEvent message) {
            // Any room setting change reloads the fields from the session, replacing what the user
            // has typed.
            this.Reset();
        }

        #endregion
    }
}
