/*
 * Shows and edits the signed-in user's profile. It copies the session's master profile into
 * bindable strings, and switches between display controls and edit controls by setting paired
 * Visibility properties. The same properties show either the edit button or the save and cancel
 * buttons. InitShow is the refresh path: the constructor, CancelInfo, SettingInfo and a save that
 * reaches its end all call it, so fields go back to session values. SettingInfo enters edit mode
 * after a certification check. SaveInfo checks lengths and sends nickname, signature, mind, sex
 * and birthday in turn through the profile manager. Head icon change events from the event bus
 * rebuild the icon path.
 */
using System;
using System.Text;
using System.Windows;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Utils;
using DrateZo.Pages.BaseModule.Widget;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using DrateZo.Pages.UserModule.HomePage;
using ServiceApi;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    class PersonalInfoSettingViewModel : Screen, IHandle<ServiceApi.User.Event.EventUser.MasterIconChange>
    {
        #region 属性
        /// <summary>
        /// Each string property here raises a change notification only when the new value differs
        /// under ordinal comparison, so InitShow assigning the same text again on every refresh
        /// causes no rebinding; masterName is the editable nickname that SaveInfo checks and sends
        /// first.
        /// </summary>
        private string _masterName;
        public string masterName
        {
            get { return this._masterName; }
            set
            {
                if (string.Equals(this._masterName, value, StringComparison.Ordinal)) return;
                this._masterName = value;
                this.OnPropertyChanged("masterName");
            }
        }
        /// <summary>
        /// Signature text shown and edited; SaveInfo rejects it above 40 bytes of Encoding.Default
        /// before sending it.
        /// </summary>
        private string _masterSignature;

        public string masterSignature
        {
            get
            {
                return this._masterSignature;
            }
            set
            {
                if (string.Equals(this._masterSignature, value, StringComparison.Ordinal)) return;
                this._masterSignature = value;
                this.OnPropertyChanged("masterSignature");
            }
        }
        private string _masterSex;

        public string masterSex
        {
            get
            {
                return this._masterSex;
            }
            set
            {
                if (string.Equals(this._masterSex, value, StringComparison.Ordinal)) return;
                this._masterSex = value;
                this.OnPropertyChanged("masterSex");
            }
        }
        /// <summary>
        /// Holds User.Mind or, when that is empty, the placeholder text set by InitShow;
        /// SettingInfo blanks the placeholder so SaveInfo never sends it as the mind.
        /// </summary>
        private string _masterMind;

        public string masterMind
        {
            get
            {
                return this._masterMind;
            }
            set
            {
                if (string.Equals(this._masterMind, value, StringComparison.Ordinal)) return;
                this._masterMind = value;
                this.OnPropertyChanged("masterMind");
            }
        }
        private string _masterBirthday;

        public string masterBirthday
        {
            get
            {
                return this._masterBirthday;
            }
            set
            {
                if (string.Equals(this._masterBirthday, value, StringComparison.Ordinal)) return;
                this._masterBirthday = value;
                this.OnPropertyChanged("masterBirthday");
            }
        }
        private string _masterLocation;

        public string masterLocation
        {
            get
            {
                return this._masterLocation;
            }
            set
            {
                if (string.Equals(this._masterLocation, value, StringComparison.Ordinal)) return;
                this._masterLocation = value;
                this.OnPropertyChanged("masterLocation");
            }
        }
        /// <summary>
        /// Set by InitShow and by Handle, both through PathData.getHeadImgUrl with the same
        /// argument 2.
        /// </summary>
        private string _IconFullPath;
        public string IconFullPath
        {
            get { return this._IconFullPath; }
            set
            {
                if (string.Equals(this._IconFullPath, value, StringComparison.Ordinal)) return;
                this._IconFullPath = value;
                this.OnPropertyChanged("IconFullPath");
            }
        }

        /// <summary>
        /// Holds the birthday exactly as SaveInfo sends it: either empty or the yyyy-MM-dd text
        /// produced by Date.
        /// </summary>
        private string _tmpBirthday;

        public string tmpBirthday
        {
            get
            {
                return _tmpBirthday;
            }
            set
            {
                if (string.Equals(this._tmpBirthday, value, StringComparison.Ordinal)) return;
                _tmpBirthday = value;
                this.OnPropertyChanged("tmpBirthday");
            }
        }

        private int _rowIndex;

        /// <summary>
        /// InitShow sets 2 for display mode and SettingInfo sets 1 for edit mode; no other value is
        /// assigned in this class.
        /// </summary>
        public int rowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                if (_rowIndex == value) return;
                _rowIndex = value;
                this.OnPropertyChanged("rowIndex");
            }
        }

        /// <summary>
        /// UserBean
        /// </summary>
        private UserBean _user = null;
        /// <summary>
        /// UserBean
        /// </summary>
        public UserBean User
        {
            get
            {
                return _user;
            }
            set
            {
                // object.Equals uses the type's own equality, reference identity unless
                // overridden, so a profile equal to the current one raises no notification.
                if (object.Equals(this._user, value)) return;
                _user = value;
                this.OnPropertyChanged("User");
            }
        }
        /// <summary>
        /// masterProfile
        /// </summary>
        private MasterProfile _masterProfile = null;
        /// <summary>
        /// masterProfile
        /// </summary>
        public MasterProfile masterProfile
        {
            get
            {
                return _masterProfile;
            }
            set
            {
                // Assigned only in the constructor; InitShow reads the session again into User,
                // which is what the other methods read.
                if (object.Equals(this._masterProfile, value)) return;
                _masterProfile = value;
                this.OnPropertyChanged("masterProfile");
            }
        }

        /// <summary>
        /// Only the true branches change this: IsVisableShowControl(true) sets Hidden and
        /// IsVisableEditControl(true) sets Visible, so its value depends on which of them last ran
        /// with true.
        /// </summary>
        private Visibility _displayHeadIcon;
        public Visibility DisplayHeadIcon
        {
            get { return this._displayHeadIcon; }
            set
            {
                if (_displayHeadIcon == value) return;
                _displayHeadIcon = value;
                this.OnPropertyChanged("DisplayHeadIcon");
            }
        }

        /// <summary>
        /// The edit button is the opposite of save and cancel; IsVisableSettingControl sets all
        /// three together.
        /// </summary>
        private Visibility _editInfoIsVisibility;
        public Visibility EditInfoIsVisibility
        {
            get { return this._editInfoIsVisibility; }
            set
            {
                if (_editInfoIsVisibility == value) return;
                _editInfoIsVisibility = value;
                this.OnPropertyChanged("EditInfoIsVisibility");
            }
        }


        private Visibility _saveInfoIsVisibility;

        public Visibility SaveInfoIsVisibility
        {
            get { return this._saveInfoIsVisibility; }
            set
            {
                if (_saveInfoIsVisibility == value) return;
                _saveInfoIsVisibility = value;
                this.OnPropertyChanged("SaveInfoIsVisibility");
            }
        }

        private Visibility _cancelIsVisibility;

        public Visibility CancelIsVisibility
        {
            get { return this._cancelIsVisibility; }
            set
            {
                if (_cancelIsVisibility == value) return;
                _cancelIsVisibility = value;
                this.OnPropertyChanged("CancelIsVisibility");
            }
        }

        private Visibility _displayLocation;

        public Visibility DisplayLocation
        {
            get { return this._displayLocation; }
            set
            {
                if (_displayLocation == value) return;
                _displayLocation = value;
                this.OnPropertyChanged("DisplayLocation");
            }
        }

        private Visibility _editLocation;

        public Visibility EditLocation
        {
            get { return this._editLocation; }
            set
            {
                if (_editLocation == value) return;
                _editLocation = value;
                this.OnPropertyChanged("EditLocation");
            }
        }
        private Visibility _editName;
        public Visibility EditName
        {
            get { return this._editName; }
            set
            {
                if (_editName == value) return;
                _editName = value;
                this.OnPropertyChanged("EditName");
            }
        }

        private Visibility _displayName;
        /// <summary>
        /// This Visibility-typed DisplayName hides the string DisplayName that Stylet's Screen
        /// declares, so bindings by that name on this view model reach the Visibility value.
        /// </summary>
        public Visibility DisplayName
        {
            get { return this._displayName; }
            set
            {
                if (_displayName == value) return;
               _displayName = value;
                this.OnPropertyChanged("DisplayName");
            }
        }

        private Visibility _editSex;

        public Visibility EditSex
        {
            get { return this._editSex; }
            set
            {
                if (_editSex == value) return;
                _editSex = value;
                this.OnPropertyChanged("EditSex");
            }
        }

        private Visibility _displaySex;

        public Visibility DisplaySex
        {
            get { return this._displaySex; }
            set
            {
                if (_displaySex == value) return;
                _displaySex = value;
                this.OnPropertyChanged("DisplaySex");
            }
        }

        private Visibility _editSignature;

        public Visibility EditSignature
        {
            get { return this._editSignature; }
            set
            {
                if (_editSignature == value) return;
                _editSignature = value;
                this.OnPropertyChanged("EditSignature");
            }
        }

        private Visibility _displaySignature;

        public Visibility DisplaySignature
        {
            get { return this._displaySignature; }
            set
            {
                if (_displaySignature == value) return;
                _displaySignature = value;
                this.OnPropertyChanged("DisplaySignature");
            }
        }

        private Visibility _editBirthday;

        public Visibility EditBirthday
        {
            get { return this._editBirthday; }
            set
            {
                if (_editBirthday == value) return;
                _editBirthday = value;
                this.OnPropertyChanged("EditBirthday");
            }
        }

        private Visibility _displayBirthday;

        public Visibility DisplayBirthday
        {
            get { return this._displayBirthday; }
            set
            {
                if (_displayBirthday == value) return;
                _displayBirthday = value;
                this.OnPropertyChanged("DisplayBirthday");
            }
        }

        private Visibility _editMind;

        public Visibility EditMind
        {
            get { return this._editMind; }
            set
            {
                if (_editMind == value) return;
                _editMind = value;
                this.OnPropertyChanged("EditMind");
            }
        }

        private Visibility _displayMind;

        public Visibility DisplayMind
        {
            get { return this._displayMind; }
            set
            {
                if (_displayMind == value) return;
                _displayMind = value;
                this.OnPropertyChanged("DisplayMind");
            }
        }

        private string _city;

        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if (string.Equals(this._city, value, StringComparison.Ordinal)) return;
                this._city = value;
                this.OnPropertyChanged("City");
            }
        }
        private string _selectLocation;

        public string SelectLocation
        {
            get
            {
                return this._selectLocation;
            }
            set
            {
                if (string.Equals(this._selectLocation, value, StringComparison.Ordinal)) return;
                this._selectLocation = value;
                this.OnPropertyChanged("SelectLocation");
            }
        }

        /// <summary>
        /// Sex choice index: InitShow maps Mail to 0 and Femail to 1, and SaveInfo sends
        /// SelectedIndex + 1.
        /// </summary>
        private int selectedIndex = 0;

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                if (selectedIndex == value) return;
                this.selectedIndex = value;
                this.OnPropertyChanged("SelectedIndex");
            }
        }

        private string _mSelectedDate;

        /// <summary>
        /// Birthday text bound for editing, starting from User.Birthday; SaveInfo passes it through
        /// Date into tmpBirthday, while masterBirthday keeps the text shown in display mode.
        /// </summary>
        public string SelectedBirthday
        {
            get { return this._mSelectedDate; }
            set
            {
                if (string.Equals(this._mSelectedDate, value, StringComparison.Ordinal)) return;
                this._mSelectedDate = value;
                this.OnPropertyChanged("SelectedBirthday");
            }
        }
        #endregion 属性

        #region 方法
        /// <summary>
        /// 上传头像
        /// </summary>
        public void UpLoadHeadImage()
        {
            //打开上传头像的窗口
            BaseMgr.WindowManager.ShowWindow(UpdateHeadPortraitViewModel.getInstance());
            //初始化上传头像窗口
            UpdateHeadPortraitViewModel.getInstance().Init();
        }

        /// <summary>
        /// 是否展示资料显示控件(true, 展示controls显示)
        /// </summary>
        /// <param name="bVisibility"></param>
        public void IsVisableShowControl(bool bVisibility)
        {
            // Both branches set the six display fields, but only true touches DisplayHeadIcon, so
            // false leaves the head icon as the edit controls last set it.
            if (bVisibility)
            {
                DisplayLocation = Visibility.Visible;
                DisplayName = Visibility.Visible;
                DisplaySex = Visibility.Visible;
                DisplaySignature = Visibility.Visible;
                DisplayBirthday = Visibility.Visible;
                DisplayMind = Visibility.Visible;
                DisplayHeadIcon = Visibility.Hidden;
            }
            else
            {
                // Hidden, unlike Collapsed, keeps each field's layout space.
                DisplayLocation = Visibility.Hidden;
                DisplayName = Visibility.Hidden;
                DisplaySex = Visibility.Hidden;
                DisplaySignature = Visibility.Hidden;
                DisplayBirthday = Visibility.Hidden;
                DisplayMind = Visibility.Hidden;
            }
        }
        /// <summary>
        /// 是否展示资料编辑控件(true, 展示controls编辑)
        /// </summary>
        /// <param name="bVisibility"></param>
        public void IsVisableEditControl(bool bVisibility)
        {
            // true shows every editor except location and shows the head icon; false hides the
            // editors without changing DisplayHeadIcon.
            if (bVisibility)
            {
                EditName = Visibility.Visible;
                // Location is Collapsed in both branches, so its editor never appears and takes no
                // layout space.
                EditLocation = Visibility.Collapsed;
                EditSex = Visibility.Visible;
                EditSignature = Visibility.Visible;
                EditBirthday = Visibility.Visible;
                EditMind = Visibility.Visible;
                DisplayHeadIcon = Visibility.Visible;
            }
            else
            {
                EditName = Visibility.Hidden;
                EditLocation = Visibility.Collapsed;
                EditSex = Visibility.Hidden;
                EditSignature = Visibility.Hidden;
                EditBirthday = Visibility.Hidden;
                EditMind = Visibility.Hidden;
            }
        }
        /// <summary>
        /// 是否展示设置按钮的控件(true,展示设置按钮,隐藏编辑按钮)
        /// </summary>
        /// <param name="bVisibility"></param>
        public void IsVisableSettingControl(bool bVisibility)
        {
            // SaveInfo calls this with false on entry and with true again when a length check
            // fails, so the save and cancel buttons come back for a retry.
            if (bVisibility)
            {
                SaveInfoIsVisibility = Visibility.Visible;
                CancelIsVisibility = Visibility.Visible;
                EditInfoIsVisibility = Visibility.Hidden;
            }
            else
            {
                SaveInfoIsVisibility = Visibility.Hidden;
                CancelIsVisibility = Visibility.Hidden;
                EditInfoIsVisibility = Visibility.Visible;
            }
        }
        #endregion 方法

        #region 构造
        public PersonalInfoSettingViewModel()
        {
            // Read before InitShow, which then loads the session profile into User separately.
            masterProfile = SC.Get<IUserService>().getUserSession().GetMasterProfile();
            // A new page starts with only the edit button visible.
            IsVisableSettingControl(false);
            InitShow();
            // Subscribed after InitShow has assigned User, which Handle dereferences.
            EventBus.Subscribe(this);
        }

        /// <summary>
        /// A new head (uploaded here or pushed by the server) replaces the one shown.
        /// </summary>
        public void Handle(ServiceApi.User.Event.EventUser.MasterIconChange message)
        {
            // The path is rebuilt from User.Icon as InitShow last read it; User itself is not
            // re-read from the session here.
            IconFullPath = PathData.getHeadImgUrl(User.Icon, 2);
        }

        /// <summary>
        /// 初始化显示个人资料数据
        /// </summary>
        public void InitShow()
        {
            // Every refresh re-reads the session profile and overwrites any typed values;
            // CancelInfo relies on this to discard edits.
            User = SC.Get<IUserService>().getUserSession().GetMasterProfile();
            //获取个人头像大图的图片路径
            IconFullPath = PathData.getHeadImgUrl(User.Icon, 2);
            //获取用户名称
            masterName = User.Name;
            //获取个性签名
            masterSignature = User.Signature;
            //空间心声
            if (string.IsNullOrEmpty(User.Mind))
            {
                // SettingInfo clears this placeholder again when Mind is empty, so it does not
                // reach SaveInfo.
                masterMind = "此人很懒，什么都没留下。";
            }
            else
            {
                masterMind = User.Mind;
            }
            //获取性别
            switch (User.Sex)
            {
                // Only these two sex values are mapped; any other value leaves SelectedIndex and
                // masterSex as they were, which on first load is 0 and null.
                case Pb.SexType.Mail:
                    SelectedIndex = 0;
                    masterSex = "男";
                    break;
                case Pb.SexType.Femail:
                    SelectedIndex = 1;
                    masterSex = "女";
                    break;
            }
            //获取城市
            if (string.IsNullOrEmpty(User.City))
            {
                // An empty City shows a fixed placeholder; masterLocation is display only and is
                // not sent by SaveInfo.
                masterLocation = "月球";
            }
            else
            {
                masterLocation = User.City;
            }
            //获取生日
            masterBirthday = User.Birthday;
            // Both fields start from the same raw Birthday text; only SelectedBirthday is edited
            // and sent.
            SelectedBirthday = User.Birthday;
            //初始化显示个人数据
            IsVisableShowControl(true);
            // Ends in display mode with DisplayHeadIcon Hidden, because the false call leaves the
            // value the true call set; the button row is left to each caller.
            IsVisableEditControl(false);
            rowIndex = 2;
        }
        #endregion 构造

        #region Command
        /// <summary>
        /// Returns the input as yyyy-MM-dd when DateTime.TryParse accepts it under the current
        /// culture, and an empty string otherwise; a month of 3 and a day of 5 come back
        /// zero-padded as 03 and 05. The text is parsed twice: once to test it and once to build
        /// the result.
        /// </summary>
        private string Date(string timesrc)
        {
            DateTime timeSerial;
            if (DateTime.TryParse(timesrc, out timeSerial))
            {
                return DateTime.Parse(timesrc.ToString()).ToString("yyyy-MM-dd");
            }
            return "";
        }
     
        /// <summary>
        /// 对用户点击设置按钮事件的处理
        /// </summary>
        public async void SettingInfo()
        {
            //检验手机或者邮箱是否验证
            if (!await UserInfoViewModel.CheckUserCertificationForEditInfo()) return;

            // Reached only when the certification check passes; otherwise the page stays in
            // display mode unchanged.
            Log.L.info(this, "个人资料页设置");
            IsVisableSettingControl(true);
            // Reloads from the session so editing starts from stored values;
            // IsVisableEditControl(true) runs after the show call, so DisplayHeadIcon ends
            // Visible.
            InitShow();
            // Removes the placeholder InitShow put in for an empty mind, so the field stays empty
            // unless the user types one.
            if (string.IsNullOrEmpty(User.Mind))
            {
                masterMind = "";
            }
            IsVisableShowControl(false);
            IsVisableEditControl(true);
            // Edit mode uses rowIndex 1; the next InitShow resets it to 2.
            rowIndex = 1;
        }
        /// <summary>
        /// 对用户点击保存事件的处理
        /// </summary>
        public async void SaveInfo()
        {
            Log.L.info(this, "保存个人资料页");
            // The buttons stay hidden while requests run; a failed length check below shows them
            // again and returns, leaving the edit controls and typed text in place.
            IsVisableSettingControl(false);

            //昵称不超过10个字符（20个英文）
            if (System.Text.Encoding.Default.GetBytes(masterName).Length > 20)
            {
                // The limit counts Encoding.Default bytes: with a code page that uses two bytes
                // per Chinese character, 10 such characters give 20 bytes and pass, 11 give 22 and
                // are rejected, and 20 Latin letters give 20 and pass. GetBytes throws on a null
                // string.
                new MzMessageBoxViewModel.Builder("昵称不能超过10中文或者20个英文,请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                IsVisableSettingControl(true);
                return;
            }
            //修改昵称MasterProfile
            NetworkError er = await SC.Get<IUserService>().getProfileManager().modifyNickname(masterName);
            Log.L.info(this, "修改昵称： %s", masterName);
            // A null NetworkError means success. On failure the message is shown and logged, but
            // the method goes on to the next field, so each field succeeds or fails on its own.
            if (er != null)
            {
                //获取当前签名的用户实体基本资料MasterProfile
                SC.Get<IUserService>().getUserSession().GetMasterProfile();
                new MzMessageBoxViewModel.Builder(er.ErrorMsg + ",请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                Log.L.info(this, "修改昵称失败: " + er.ErrorMsg);
            }
            //个性不超过20个字符（40个英文）
            if (System.Text.Encoding.Default.GetBytes(masterSignature).Length > 40)
            {
                // The nickname request has already been sent by now, so returning here keeps a
                // saved nickname while signature, mind, sex and birthday are not sent; 20
                // double-byte characters give 40 bytes and still pass.
                new MzMessageBoxViewModel.Builder("签名不能超过20中文或者40个英文,请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                IsVisableSettingControl(true);
                return;
            }
            //修改签名
            NetworkError er1 = await SC.Get<IUserService>().getProfileManager().modifySignature(masterSignature);
            Log.L.info(this, "修改签名： %s", masterSignature);
            if (er1 != null)
            {
                //获取当前签名的用户实体基本资料MasterProfile
                SC.Get<IUserService>().getUserSession().GetMasterProfile();
                new MzMessageBoxViewModel.Builder(er1.ErrorMsg + ",请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                Log.L.info(this, "修改签名失败: " + er1.ErrorMsg);
            }
            //空间心声不超过100个字符（200个英文）
            if (System.Text.Encoding.Default.GetBytes(masterMind).Length > 200)
            {
                // masterMind is either typed text or empty here, because SettingInfo removed the
                // placeholder; nickname and signature were already sent when this returns.
                new MzMessageBoxViewModel.Builder("空间心声不能超过100个中文或200个英文,请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                IsVisableSettingControl(true);
                return;
            }
            //修改心声
            NetworkError er2 = await SC.Get<IUserService>().getProfileManager().modifyMind(masterMind);
            Log.L.info(this, "修改心声： %s", masterMind);
            if (er2 != null)
            {
                //获取当前签名的用户实体基本资料MasterProfile
                SC.Get<IUserService>().getUserSession().GetMasterProfile();
                new MzMessageBoxViewModel.Builder(er2.ErrorMsg + ",请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                Log.L.info(this, "修改心声失败: " + er2.ErrorMsg);
            }
            //修改性别
            NetworkError er3 = await SC.Get<IUserService>().getProfileManager().modifySex(SelectedIndex + 1);
            // The value just sent is SelectedIndex + 1: index 0, which InitShow uses for Mail,
            // sends 1, and index 1, used for Femail, sends 2.
            Log.L.info(this, "修改性别： %s", SelectedIndex);
            if (er3 != null)
            {
                //获取当前签名的用户实体基本资料MasterProfile
                SC.Get<IUserService>().getUserSession().GetMasterProfile();
                new MzMessageBoxViewModel.Builder(er3.ErrorMsg + ",请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                Log.L.info(this, "修改性别: " + er3.ErrorMsg);
            }
            //修改生日
            if (string.IsNullOrEmpty(SelectedBirthday))
            {
                // A blank selection is sent as an empty string; otherwise Date normalises the
                // text, and text it cannot parse also becomes empty.
                tmpBirthday = "";
            }
            else
            {
                tmpBirthday = Date(SelectedBirthday);
            }
            // The server receives tmpBirthday, not the raw SelectedBirthday.
            NetworkError er4 = await SC.Get<IUserService>().getProfileManager().modifyBirthday(tmpBirthday);
            Log.L.info(this, "修改生日： %s", tmpBirthday);
            if (er4 != null)
            {
                //获取当前签名的用户实体基本资料MasterProfile
                SC.Get<IUserService>().getUserSession().GetMasterProfile();
                new MzMessageBoxViewModel.Builder(er4.ErrorMsg + ",请重新修改！")
                    .Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK)
                    .ConfirmAction(() =>
                    {
                        Log.L.info("你点击了yes");
                    })
                    .build()
                    .ShowWindow();
                Log.L.info(this, "修改生日: " + er4.ErrorMsg);
            }
            // Reached even when some requests failed; InitShow then reloads from the session, so
            // the page shows the stored profile, which may differ from the typed values.
            IsVisableShowControl(true);
            IsVisableEditControl(false);

            //保存成功之后，重新初始化显示资料数据
            InitShow();
        }
        /// <summary>
        /// 对用户点击取消按钮事件的处理
        /// </summary>
        public void CancelInfo()
        {
            // Nothing is sent: the buttons return to the edit-only state and InitShow overwrites
            // every edited field and restores display mode.
            Log.L.info(this, "取消个人资料页设置");
            IsVisableSettingControl(false);
            InitShow();
        }
        #endregion
    }
}
