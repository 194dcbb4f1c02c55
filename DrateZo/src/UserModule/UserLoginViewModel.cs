/*
 * Drives the login window: it seeds the form from saved accounts, checks and sends ID or phone
 * logins, opens browser windows for third-party login, registration and agreements, and switches
 * among a form panel, a loading panel and a bound-account picker. The constructor subscribes to
 * the event bus and runs start, so the instance receives third-party login, account-selection and
 * long-login-end events until OnClosing unsubscribes it. Login and LoginWithNewToken only report
 * failures themselves. Moving on to the main panel happens in NavHall, which the LongLoginEnd
 * handler calls and which also runs after a successful third-party long login.
 */
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using Log;
using LibCore;
using LibCore.Service;
using ServiceApi.User;
using ServiceApi.User.Bean;
using DrateZo.Pages.MainPanelModule;
using System.Windows.Documents;
using Newtonsoft.Json;
using Pb;
using ServiceApi.Utils;
using Stylet;
using LibCore.Network;
using DrateZo.Pages.UserModule.WebBinder;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.NotifyIc;
using DrateZo.Pages.BaseModule.Browser;
using LibCoreUtils.Utils;
using ServiceApi.User.Event;

namespace DrateZo.Pages.UserModule
{
    public class UserLoginViewModel : Screen , IHandle<EventUser.LoginFromThirdPart>, IHandle<EventUser.SelectAccountToLogin>,
        IHandle<EventUser.LongLoginEnd>
    {
        #region 基础字符串

        /// <summary>
        /// Hands out the instance that Singleton&lt;UserLoginViewModel&gt; provides, so callers use
        /// that instance instead of calling the constructor.
        /// </summary>
        public static UserLoginViewModel getInstance()
        {
            return Singleton<UserLoginViewModel>.getInstance();
        }

        /// <summary>
        /// Bound to the window's state; SmallWindow sets it to Minimized, and the setter raises a
        /// notice only when the value really changes.
        /// </summary>
        private WindowState _windowState;

        public WindowState windowState
        {
            get { return _windowState; }
            set
            {
                if (_windowState != value)
                {
                    _windowState = value;
                    NotifyOfPropertyChange("windowState");
                }
            }
        }

        //check测试环境
        public Visibility IsTestRnv
        {
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                if (IsTestRnv!=value)
                {
                    NotifyOfPropertyChange("IsTestRnv");
                }
            }
        }

        //test
        private string testNameLogin;
        public string TestNameLogin
        {
            get { return testNameLogin; }
            set
            {
                if (!string.Equals(testNameLogin, value))
                {
                    testNameLogin = value;
                    NotifyOfPropertyChange("TestNameLogin");
                }
            }
        }

        //列表选择变量

        private bool accountListVisiblity;
        public bool AccountListVisiblity
        {
            get { return accountListVisiblity; }
            set
            {
                if (accountListVisiblity != value)
                {
                    accountListVisiblity = value;
                    NotifyOfPropertyChange("AccountListVisiblity");
                }
            }
        }
        /// <summary>
        /// Fetches the saved-account dictionary from the user session on every access, keyed by
        /// account ID string, so NameTxtChanged and InitAccountList always see its current contents
        /// and this class holds no snapshot of it.
        /// </summary>
        private Dictionary<string, AccountBean> AccountDic => SC.Get<IUserService>().getUserSession().GetAccountDic();
        /// <summary>
        /// Sorted saved accounts for the drop-down list; InitAccountList fills it in ComparAccount
        /// order and DeleteAccount removes entries from it.
        /// </summary>
        private ObservableCollection<AccountBean> accountItemList;
        public ObservableCollection<AccountBean> AccountItemList
        {
            get { return accountItemList; }
            set
            {
                if (!Equals(accountItemList, value))
                {
                    accountItemList = value;
                    NotifyOfPropertyChange("AccountItemList");
                }
            }
        }

        /// <summary>
        /// Bound accounts offered for picking; the SelectAccountToLogin handler clears and refills
        /// it whenever that event arrives.
        /// </summary>
        private ObservableCollection<BindPhonePlayer> selectAccountToLoginList;

        public ObservableCollection<BindPhonePlayer> SelectAccountToLoginList
        {
            get { return selectAccountToLoginList; }
            set
            {
                if (!Equals(selectAccountToLoginList, value))
                {
                    selectAccountToLoginList = value;
                    NotifyOfPropertyChange("SelectAccountToLoginList");
                }
            }
        }
        /// <summary>
        /// Id of the bound account picked in the list; 0, the default, means nothing is picked yet
        /// and makes LoginWithNewToken stop with a toast.
        /// </summary>
        private long _SelectedBindingAccountForLogin;

        public long SelectedBindingAccountForLogin
        {
            get { return _SelectedBindingAccountForLogin; }
            set
            {
                if (_SelectedBindingAccountForLogin == value)
                {
                    return;
                }
                _SelectedBindingAccountForLogin = value;
                this.NotifyOfPropertyChange("SelectedBindingAccountForLogin");
            }
        }

        /// <summary>
        /// Drop-down open flag kept as a long: this class writes 0 to close and 1 to open it, while
        /// OpenAccountList also reads the value as DateTime ticks.
        /// </summary>
        private long accountListIsOpen;
        public long AccountListIsOpen
        {
            get { return accountListIsOpen; }
            set
            {
                if (accountListIsOpen != value)
                {
                    accountListIsOpen = value;
                    NotifyOfPropertyChange("AccountListIsOpen");
                }
            }
        }

        private string backgroundImg = "pack://application:,,,/Resources/UserModule/mzpc_login_bg1.png";
        public string BackgroundImg
        {
            get
            {
                return backgroundImg;
            }
            set
            {
                if (!string.Equals(backgroundImg, value))
                {
                    backgroundImg = value;
                    NotifyOfPropertyChange("BackgroundImg");
                }
            }
        }

        /// <summary>
        /// Account the form is seeded from; InitAccountList always sets it, either to the first
        /// sorted saved account or to a new empty AccountBean.
        /// </summary>
        private AccountBean account;
        public AccountBean Account
        {
            get { return account; }
            set
            {
                if (!Equals(account, value))
                {
                    account = value;
                    NotifyOfPropertyChange("Account");
                }
            }
        }
        
        private string icon;
        public string Icon
        {
            get { return icon; }
            set
            {
                if (!string.Equals(icon, value))
                {
                    icon = value;
                    NotifyOfPropertyChange("Icon");
                }
            }
        }
        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                if (!string.Equals(name, value))
                {
                    name = value;
                    // Raising CanLogin makes any binding re-run its getter, which rewrites Tips
                    // and may show the agreement tip, so the message follows each edit.
                    NotifyOfPropertyChange(() => CanLogin);
                    NotifyOfPropertyChange("Name");
                }
            }
        }
        private string password;
        public string Password
        {
            get { return password; }
            set
            {
                if (!string.Equals(password, value))
                {
                    password = value;
                    NotifyOfPropertyChange(() => CanLogin);
                    NotifyOfPropertyChange("Password");
                }
            }
        }
        private string idHint;
        public string IDHint
        {
            get { return idHint; }
            set {
                if (!string.Equals(idHint, value))
                {
                    idHint = value;
                    NotifyOfPropertyChange("IDHint");
                }
            }
        }
        private string passwordHint;
        public string PasswordHint
        {
            get { return passwordHint; }
            set
            {
                if (!string.Equals(passwordHint, value))
                {
                    passwordHint = value;
                    NotifyOfPropertyChange("PasswordHint");
                }
            }
        }
        /// <summary>
        /// Passed to requestToken; start, NameTxtChanged and ChooseAccount all derive it from
        /// whether a password is present, so an account saved with a password starts with the box
        /// checked.
        /// </summary>
        private bool isSaveAccount;
        public bool IsSaveAccount
        {
            get { return isSaveAccount; }
            set
            {
                if (isSaveAccount != value)
                {
                    isSaveAccount = value;
                    NotifyOfPropertyChange("IsSaveAccount");
                }
            }
        }
        /// <summary>
        /// Passed to requestToken along with IsSaveAccount; AutoLogin also turns remember-password
        /// on, and UnRememberPsw turns both off.
        /// </summary>
        private bool isAutoLogin;
        public bool IsAutoLogin
        {
            get { return isAutoLogin; }
            set
            {
                if (isAutoLogin != value)
                {
                    isAutoLogin = value;
                    NotifyOfPropertyChange("IsAutoLogin");
                }
            }
        }

        private Visibility showAgreement;
        public Visibility ShowAgreement
        {
            get
            {
                return showAgreement;
            }
            set
            {
                if (showAgreement != value)
                {
                    showAgreement = value;
                    NotifyOfPropertyChange("ShowAgreement");
                }
            }
        }
        
        private Visibility showAgreeAgrementTipPic;
        public Visibility ShowAgreeAgrementTipPic
        {
            get
            {
                return showAgreeAgrementTipPic;
            }
            set
            {
                if (showAgreeAgrementTipPic != value)
                {
                    showAgreeAgrementTipPic = value;
                    NotifyOfPropertyChange("ShowAgreeAgrementTipPic");
                }
            }
        }

        /// <summary>
        /// A false value makes CanLogin fail and show the agreement tip picture, which blocks
        /// Login.
        /// </summary>
        private bool isAgree;
        public bool IsAgree
        {
            get { return isAgree; }
            set
            {
                if (isAgree != value)
                {
                    isAgree = value;
                    NotifyOfPropertyChange(() => CanLogin);
                    NotifyOfPropertyChange("IsAgree");                    
                }
            }
        }

        /// <summary>
        /// Copied once in start from WebPageConst.LoginFromQQEnable; nothing else in this class
        /// changes it.
        /// </summary>
        private bool enableLoginFromQQ;
        public bool EnableLoginFromQQ
        {
            get { return enableLoginFromQQ; }
            set
            {
                if (enableLoginFromQQ != value)
                {
                    enableLoginFromQQ = value;
                    NotifyOfPropertyChange("EnableLoginFromQQ");
                }
            }
        }

        private bool enableLoginFromWeiXin;
        public bool EnableLoginFromWeiXin
        {
            get { return enableLoginFromWeiXin; }
            set
            {
                if (enableLoginFromWeiXin != value)
                {
                    enableLoginFromWeiXin = value;
                    NotifyOfPropertyChange("EnableLoginFromWeiXin");
                }
            }
        }
        
        private Visibility loginPanelVisi;
        public Visibility LoginPanelVisi
        {
            get { return loginPanelVisi; }
            set
            {
                if (loginPanelVisi != value)
                {
                    loginPanelVisi = value;
                    NotifyOfPropertyChange("LoginPanelVisi");
                }
            }
        }

        private Visibility loadingPanel;
        public Visibility LoadingPanel
        {
            get { return loadingPanel; }
            set
            {
                if (loadingPanel != value)
                {
                    loadingPanel = value;
                    NotifyOfPropertyChange("LoadingPanel");
                }
            }
        }

        private Visibility selectAccountPanelVisi;
        public Visibility SelectAccountPanelVisi
        {
            get { return selectAccountPanelVisi; }
            set
            {
                if (selectAccountPanelVisi != value)
                {
                    selectAccountPanelVisi = value;
                    NotifyOfPropertyChange("SelectAccountPanelVisi");
                }
            }
        }

        private string tips;

        public string Tips
        {
            get { return tips; }
            set
            {
                if (!string.Equals(tips, value))
                {
                    tips = value;
                    NotifyOfPropertyChange("Tips");
                }
            }
        }

        /// <summary>
        /// Kept in CoreSettings under "IsSwitchAccount" instead of a field, so the value outlives
        /// this instance. start reads it to skip one auto-login, then writes false. The setter
        /// reads the stored value first and writes only when it differs.
        /// </summary>
        private bool IsSwitchAccount
        {
            get { return CoreValue.Instance.CoreSettings.GetBoolValue("IsSwitchAccount", false); }
            set
            {
                if (IsSwitchAccount != value)
                {
                    CoreValue.Instance.CoreSettings.SetBoolValue("IsSwitchAccount", value);
                    NotifyOfPropertyChange("IsSwitchAccount");
                }
            }
        }

        /// <summary>
        /// Subscribing before start matters because start may call Login, an async void method, so
        /// the constructor can return while that token request is still in flight.
        /// </summary>
        public UserLoginViewModel()
        {
            EventBus.Subscribe(this);
            this.start();
        }

        #endregion


        #region 页面切换

        /// <summary>
        /// Each of the three switch methods leaves exactly one panel Visible; the others are
        /// Hidden, not Collapsed, so they keep their layout space.
        /// </summary>
        public void SwitchToStartLogin()
        {
            LoginPanelVisi = Visibility.Visible;
            LoadingPanel = Visibility.Hidden;
            SelectAccountPanelVisi = Visibility.Hidden;
            BackgroundImg = "pack://application:,,,/Resources/UserModule/mzpc_login_bg1.png";
        }

        public void SwitchToLogining()
        {            
            LoginPanelVisi = Visibility.Hidden;
            LoadingPanel = Visibility.Visible;
            SelectAccountPanelVisi = Visibility.Hidden;
            BackgroundImg = "pack://application:,,,/Resources/UserModule/mzpc_login_bg1.png";
        }

        public void SwitchToSelectAccountToLogin()
        {
            LoginPanelVisi = Visibility.Hidden;
            LoadingPanel = Visibility.Hidden;
            SelectAccountPanelVisi = Visibility.Visible;
            // The account picker uses its own background; the two other panels share the default
            // one.
            BackgroundImg = "pack://application:,,,/Resources/UserModule/binding_phone_id_bg.png";
        }


        #endregion
        /// <summary>
        /// 界面初始化
        /// </summary>
        void start()
        {

            // Runs once from the constructor. InitAccountList must run before the Account reads
            // below, because Account stays null until that method sets it.
            EnableLoginFromQQ = WebPageConst.LoginFromQQEnable;
            EnableLoginFromWeiXin = WebPageConst.LoginFromWeixinEnable;
            AccountListVisiblity = false;

            this.InitAccountList();
            this.SwitchToStartLogin();

            // Falls back to the default head image when the seeded account has no icon; an empty
            // AccountBean gives an empty Name and the default icon.
            Icon = string.IsNullOrEmpty(this.Account.Icon) ? "pack://application:,,,/Resources/UserModule/user_login_head.png" : this.Account.Icon;
            Name = Account.AccountId != null ? Account.AccountId : "";
            Password = Account.Password;
            IsSaveAccount = !string.IsNullOrEmpty(this.Password);
            IsAutoLogin = this.Account.IsAutoLogin;
            IsAgree = this.Account.IsAgreeAgreement;
            // Auto-login fires only when the seeded account asks for it and the stored switch flag
            // is off; clearing the flag right after means a switch skips auto-login for just one
            // start.
            if (IsAutoLogin && !IsSwitchAccount)
            {
                    this.Login();
            }
            IsSwitchAccount = false;
            //tips
            if (string.IsNullOrEmpty(Name))
            {
                // Hints are set only for empty fields, so a seeded name or password leaves its
                // hint unset.
                IDHint = "请输入"+ LibCore.CoreValue.Instance.ProductName +"ID/手机号码";
            }
            if (string.IsNullOrEmpty(Password))
            {
                PasswordHint = "请输入密码";
            }
            // The agreement tip stays hidden until CanLogin finds IsAgree false.
            ShowAgreeAgrementTipPic = Visibility.Hidden;
        }

        /// <summary>
        /// Called as the ID text changes. An exact key match in the saved accounts fills in that
        /// account's password and icon; any other non-empty text clears the password and restores
        /// the default head; empty text leaves everything as it was.
        /// </summary>
        public void NameTxtChanged()
        {
            //验证账号、自动记住密码
            if (string.IsNullOrEmpty(Name))
            {
                return;
            }
            
            if (this.AccountDic.ContainsKey(Name))
            {
                Password = this.AccountDic[Name].Password;
                Icon = this.AccountDic[Name].Icon;
            }
            else
            {
                Icon = "pack://application:,,,/Resources/UserModule/user_login_head.png";
                Password = "";
            }
            IsSaveAccount = !string.IsNullOrEmpty(Password);            
        }

        /// <summary>
        /// Checks in order name, password, agreement and stops at the first failure. Reading it
        /// clears Tips and then sets a message for an empty field or shows the agreement tip.
        /// Example: Name "1001" with an empty Password returns false with the empty-password
        /// message in Tips.
        /// </summary>
        private bool CanLogin
        {
            get
            {
                Tips = "";
                if (string.IsNullOrEmpty(Name))
                {
                    Tips = "账号不能为空";
                    return false;
                }
                if (string.IsNullOrEmpty(Password))
                {
                    Tips = "密码不能为空";
                    return false;
                }
                if (!IsAgree)
                {
                    ShowAgreeAgrementTipPic = Visibility.Visible;
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// async void, so start and ChooseAccount carry on at once and cannot await the result. On
        /// success nothing further happens here and the loading panel stays up.
        /// </summary>
        public async void Login()
        {

            if (!this.CanLogin)
            {
                return;
            }

            this.SwitchToLogining();

            // Eleven characters that parse as Int64 pick PHONE, anything else ID. Example:
            // "13800000000" gives PHONE, "10086" gives ID, and "-1234567890" (eleven characters,
            // parses) also gives PHONE.
            bool isdigit = Int64.TryParse(Name, out long idName);
            int loginType = (int)ServiceApi.User.LoginType.ID;
            if (Name.Length == 11 && isdigit == true)
            {
                loginType = (int)ServiceApi.User.LoginType.PHONE;
            }

            // A null error means the token request succeeded; a non-null one sends the view back
            // to the form before the message box opens.
            NetworkError error = await SC.Get<IUserService>().getLoginManager().requestToken(loginType, Name, Password, IsSaveAccount, IsAutoLogin);
            if (error != null)
            {
                SwitchToStartLogin();
                // Only a timeout gets its text replaced; other errors show the message they carry.
                if (error.ErrorCode == NetworkError.ERROR_CODE_TIMEOUT)
                {
                    error.ErrorMsg = "网络超时，请检查网络。";
                }                
                MzMessageBoxViewModel messageBox = new MzMessageBoxViewModel.Builder(error.ErrorMsg).Title("登录")
                                                                                                    .ImageType(MessageBoxImage.None)
                                                                                                    .build();
                messageBox.ShowWindow();
            }
        }

        //获得登录方式，并发送请求，随即跳转大厅
        public async void LoginWithNewToken()
        {

            // Guards against pressing login before SelectedAccount has stored an Id from the list.
            if (this.SelectedBindingAccountForLogin == 0)
            {
                MzToastViewModel.Show("请选择账号", View);
                return;
            }

            this.SwitchToLogining();
            // A CreateNewToken failure shows a toast and returns to the picker, and the long login
            // below is never tried.
            NetworkError error = await SC.Get<IUserService>().getLoginManager().CreateNewToken(this.SelectedBindingAccountForLogin);
            if (error != null)
            {
                MzToastViewModel.Show(error.ErrorMsg, View);
                SwitchToSelectAccountToLogin();
                return;
            }            
            // An error from this LongLogin returns to account selection.
            error = await SC.Get<IUserService>().getLoginManager().LongLogin(Protocol.Api.AppOptionHeaders.Token);
            if (error != null)
            {
                MzToastViewModel.Show(error.ErrorMsg, View);
                SwitchToSelectAccountToLogin();
            }
        }
        /// <summary>
        /// Opens the password-reset page through BaseMgr.WindowManager.
        /// </summary>
        public void ForgetPsw()
        {
            Log.L.debug("click forgetPsw");
            BaseMgr.WindowManager.ShowWindow(new BrowserViewModel(WebPageConst.UserForgetPassword));
        }
        public void Register()
        {
            Log.L.debug("click register");
            BaseMgr.WindowManager.ShowWindow(new BrowserViewModel(WebPageConst.UserRegister));
        }

        /// <summary>
        /// Turning off remember-password also turns off auto-login, and AutoLogin below turns
        /// remember-password on, so these toggles keep auto-login only together with a saved
        /// password.
        /// </summary>
        public void UnRememberPsw()
        {
            IsSaveAccount = false;
            this.UnAutoLogin();
        }
        public void RememberPsw()
        {
            IsSaveAccount = true;
        }
        public void UnAutoLogin()
        {
            IsAutoLogin = false;
        }
        public void AutoLogin()
        {
            IsAutoLogin = true;
            RememberPsw();
        }
        public void UnAgreeAgreement()
        {
            IsAgree = false;
        }
        /// <summary>
        /// Agreeing hides the tip picture that a failed CanLogin check showed.
        /// </summary>
        public void AgreeAgreement()
        {
            IsAgree = true;
            ShowAgreeAgrementTipPic = Visibility.Hidden;
        }

        /// <summary>
        /// Agreement pages open through IFenlemexWindowManager with the browser's WindowSymbol,
        /// unlike ForgetPsw and Register, which use BaseMgr.WindowManager.
        /// </summary>
        public void ShowServiceAgreement()
        {
            BrowserViewModel browser = new BrowserViewModel(WebPageConst.UserAgreement);
            SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
        }

        public void ShowPrivacyAgreement()
        {
            BrowserViewModel browser = new BrowserViewModel(WebPageConst.PrivacyAgreement);
            SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
        }

        /// <summary>
        /// Opens the WeChat login page in a browser window 615 units tall; this method does not
        /// wait for the login result.
        /// </summary>
        public void OnWeChatLogin()
        {
            Log.L.debug("click onWeChatLogin");
            WebStyle style = new WebStyle();
            style.Height = 615;
            BrowserViewModel browser = new BrowserViewModel(WebPageConst.LoginFromWeiXinUrl, style);
            SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
        }

       
        public void OnQQLogin()
        {
            Log.L.debug("click onQQLogin");
            WebStyle style = new WebStyle();
            style.Height = 615;
            BrowserViewModel browser = new BrowserViewModel(WebPageConst.LoginFromQQUrl, style);
            SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
        }

        public void SmallWindow()
        {
            Log.L.debug("click SmallWindow");

            windowState = WindowState.Minimized;
        }

        /// <summary>
        /// Disposes the tray icon, then shuts down the whole application, not just this window.
        /// </summary>
        public void CloseWindow()
        {
            Log.L.debug(this, "click CloseWindow");
            NotifyIconManager.notifyIcon.Dispose();
            System.Windows.Application.Current.Shutdown();
        }

        #region 绑定账号信息相关方法

        /// <summary>
        /// Opens the main panel, resets this view to the form panel so it is clean if shown again,
        /// then asks Stylet to close this screen.
        /// </summary>
        public void NavHall() //长登调用，跳转到大厅界面
        {
            BaseMgr.WindowManager.ShowWindow(MainPanelViewModel.getInstance());

            this.SwitchToStartLogin();

            this.RequestClose();
        }

        /// <summary>
        /// Starts with the drop-down closed and a new list; saved accounts are copied out of the
        /// dictionary, sorted with ComparAccount and added in that order.
        /// </summary>
        private void InitAccountList()
        {
            AccountListIsOpen = 0;
            this.AccountItemList = new ObservableCollection<AccountBean>();
            List<AccountBean> accounts = new List<AccountBean>();
            if (AccountDic.Count > 0)
            {
                foreach (KeyValuePair<string, AccountBean> entry in AccountDic)
                {
                    accounts.Add(entry.Value);
                }

                accounts.Sort(new ComparAccount());

                foreach (AccountBean account in accounts)
                {
                    AccountItemList.Add(account);
                }

                // The first account after sorting seeds the form in start.
                this.Account = AccountItemList[0];
            }
            else
            {
                this.Account = new AccountBean();
            }
        }
        /*
        * 选中列表下拉框中账号名
        */
        public void ChooseAccount(object item)
        {
            // item must be an AccountBean; the direct cast throws InvalidCastException for
            // anything else.
            AccountBean account = (AccountBean)item;
            this.Name = account.AccountId;;
            this.Password = account.Password;
            this.IsSaveAccount = !string.IsNullOrEmpty(this.Password);
            this.IsAutoLogin = account.IsAutoLogin;
            this.IsAgree = account.IsAgreeAgreement;
            // Closes the drop-down, then logs in at once if the chosen account has auto-login set.
            this.AccountListIsOpen = 0;
            if (IsAutoLogin)
            {
                this.Login();
            }
        }

        public void SelectedAccount(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Ignores senders that are not a ListView and items that are not BindPhonePlayer, so
            // SelectedBindingAccountForLogin keeps its last value.
            ListView listview = sender as ListView;
            if (listview != null)
            {
                BindPhonePlayer account = listview.SelectedItem as BindPhonePlayer;
                if (account != null)
                {
                    this.SelectedBindingAccountForLogin = account.Id;
                }
            }
        }

        /*
        * 选中删除账号操作
        */
        public void DeleteAccount(object item)
        {

            // Nothing changes until the user confirms. On Yes the account is removed from the
            // account manager and the list, the drop-down closes, and the form is cleared when it
            // showed that account.
            new MzMessageBoxViewModel.Builder("确认删除账号？").Title("删除账号")
                                        .ButtomType(MessageBoxButton.YesNo)
                                        .ConfirmAction(() =>
                                        {
                                            Log.L.info("你点击了 是");
                                            AccountBean account = (AccountBean)item;
                                            string deleteAccountId = account.AccountId;
                                            SC.Get<IUserService>().getAccountManager().removeAccount(deleteAccountId);
                                            this.AccountItemList.Remove(account);
                                            this.AccountListIsOpen = 0;
                                            if (Name == deleteAccountId)
                                            {
                                                this.Name = "";
                                                this.Password = "";
                                            }
                                        }).build()
                                        .ShowWindow();
        }

        //触发下拉选项列表
        public void OpenAccountList()
        {
            // Treats AccountListIsOpen as ticks and opens the list only if more than 200 ms have
            // passed since then. With 0 or 1 stored, new DateTime gives year 1, so the gap is far
            // over 200 ms and the list opens.
            DateTime now = new DateTime();
            now = DateTime.Now.ToLocalTime();
            DateTime lastCloseTime = new DateTime(this.AccountListIsOpen);
            TimeSpan ts = now.Subtract(lastCloseTime);
            if (ts.TotalMilliseconds > 200)
            {
                this.AccountListIsOpen = 1;
            }
        }
        public void MouseEnterItem(object item)
        {
            // item must be a Button; the direct cast throws for anything else. Entering shows it
            // and MouseLeaveItem hides it again.
            Button button = (Button)item;
            button.Visibility = Visibility.Visible;
        }
        public void MouseLeaveItem(object item)
        {
            Button button = (Button)item;
            button.Visibility = Visibility.Hidden;
        }
#endregion
        public void testLogin()
        {

        }
        public void isOpenTestLogin()
        {
            if (CoreValue.Instance.RunEnv == RunEnv.Debug || CoreValue.Instance.RunEnv == RunEnv.Test)
            {
                this.IsTestRnv = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 打开服务器配置
        /// </summary>
        public void RunvSetClicked()
        {
            // Opens the server setting window only when CoreValue reports a test environment;
            // elsewhere the click does nothing.
            if (CoreValue.Instance.IsTestEnv())
            {
                BaseMgr.WindowManager.ShowWindow(new Windows.RunEvnViewModel());
            }
        }

        #region 第三方登录
        /// <summary>
        /// 响应第三方登录成功
        /// </summary>
        /// <param name="message"></param>
        public async void Handle(EventUser.LoginFromThirdPart message)
        {
            if(null != message)
            {
                // Stores the event's IsNew flag on the session before any network call.
                SC.Get<IUserService>().getUserSession().SetIsNew(message.IsNew);

                // Waits for the bind-phone lookup; an error shows a toast and stops before the
                // long login starts.
                NetworkError error = await SC.Get<IUserService>().getLoginManager().GetBindPhoneIds(message.Token);

                if (error != null)
                {
                    MzToastViewModel.Show(error.ErrorMsg, View);
                    return;
                }

                // ThirdPartLongLogin is async void and is not awaited, so this handler returns
                // while the long login runs.
                this.ThirdPartLongLogin(message.Token);
            }
        }

        /// <summary>
        /// 第三方登录后进行长登
        /// </summary>
        /// <returns></returns>
        public async void ThirdPartLongLogin(string third_token)
        {

            // The loading panel shows first; an empty token switches straight back to the form
            // without any request.
            this.SwitchToLogining();

            if (string.IsNullOrEmpty(third_token))
            {
                this.SwitchToStartLogin();
                return;
            }

            NetworkError error = await SC.Get<IUserService>().getLoginManager().LongLogin(third_token);

            if (error == null)
            {
                // Saves the third-party login as an account keyed by the master profile Id, with
                // no password and auto-login off, so a later start will not log it in by itself.
                AccountBean account = new AccountBean();
                account.LoginType = (int)ServiceApi.User.LoginType.THIRD;
                account.AccountId = "" + SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;
                account.Icon = SC.Get<IUserService>().getUserSession().GetMasterProfile().Icon;
                account.IsAutoLogin = false;
                SC.Get<IUserService>().getAccountManager().AddAccount(account);
                this.NavHall();
            }
            else
            {
                this.SwitchToStartLogin();
                MzToastViewModel.Show(error.ErrorMsg, View);
            }
        }

        #endregion

        public void OnClosing()
        {
            EventBus.UnSubscribe(this);
        }
        #region 绑定账号

        public void Handle(EventUser.SelectAccountToLogin message)
        {
            if (null == message)
            {
                return;
            }
            // A null message was rejected above; each bound account from the event is added to the
            // picker list.
            BindPhonePlayer[] arr = message.GetAccountList();

            // The existing collection is cleared and reused when present, so views bound to it
            // keep the same instance.
            if (this.SelectAccountToLoginList == null)
            {
                this.SelectAccountToLoginList = new ObservableCollection<BindPhonePlayer>();
            }
            else
            {
                this.SelectAccountToLoginList.Clear();
            }

            foreach (BindPhonePlayer bindinger in arr)
            {
                // Rewrites each Icon in place on the event's objects, turning it into a head image
                // URL with PathData.getHeadImgUrl.
                bindinger.Icon = PathData.getHeadImgUrl(bindinger.Icon, 4);
                this.SelectAccountToLoginList.Add(bindinger);
            }

            SwitchToSelectAccountToLogin();
        }
        #endregion
        
        #region 长登事件

        /// <summary>
        /// Moves on to the main panel when the long login ends; the message itself is not read.
        /// </summary>
        public void Handle(EventUser.LongLoginEnd message)
        {
            this.NavHall();
        }
        #endregion
    }
}
