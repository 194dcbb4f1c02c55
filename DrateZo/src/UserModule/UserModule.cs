/*
 * Runs the user module's lifecycle and offers static entry points for user-facing windows. OnStart
 * starts the friend service, initializes level data, registers a UserMod binding object and
 * subscribes the ban monitor and this instance to EventBus; OnStop undoes only the two
 * subscriptions. The static helpers open the visiting card, home page, big picture and
 * certification pages, and ShowCertificationNotice turns a server notice into a toast, a modal
 * certification dialog or a forced logout with restart. The static certificationTip field is
 * shared state that blocks new notices while a certification dialog is open.
 */
using LibCore;
using LibCore.Service;
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BaseModule.NotifyIc;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using DrateZo.Pages.RoomModule;
using DrateZo.Pages.RoomModule.Talk;
using DrateZo.Pages.UserModule.Monitor;
using DrateZo.Pages.UserModule.HomePage;
using DrateZo.Pages.UserModule.Utils;
using DrateZo.Pages.UserModule.WebBinder;
using Pb;
using ServiceApi.User.Bean;
using Protocol.Api;
using ServiceApi.User;
using ServiceApi.User.Event;
using ServiceApi.Utils;
using Stylet;
using System;
using System.Diagnostics;
using System.Windows;
using ServiceApi.Intimate;
using System.Web;

namespace DrateZo.Pages.UserModule
{
    public class UserModule : IBaseModule, IHandle<EventUser.BindingPhone>
    {
        /// <summary>
        /// Set by ShowCertificationNotice before its ShowDialog and cleared after the dialog
        /// closes; any non-null value makes that method drop every notice.
        /// </summary>
        public static MzMessageBoxViewModel certificationTip;

        public void OnStart()
        {
            Log.L.info("UserModule", "UserModule start");
            SC.Start(typeof(IIntiFriendService));
            LevelData.Init();
            //BindObjManager
            BindObjManager.Instance.RegisterObj(new UserMod());
            UserBanMonitor.GetInstance().Subscribe();
            EventBus.Subscribe(this);
        }

        public void OnStop()
        {
            UserBanMonitor.GetInstance().UnSubscribe();
            EventBus.UnSubscribe(this);
        }

        public static void SwitchAccount()
        {
            //增加一个标记  退出重启是重登的标记
            CoreValue.Instance.CoreSettings.SetBoolValue("IsSwitchAccount", true);

            // The switch-account flag is stored before shutdown, and the tray icon is disposed
            // first so it is removed from the notification area.
            NotifyIconManager.notifyIcon.Dispose();
            Application.Current.Shutdown();
            // Application.Shutdown returns to its caller, so this line still runs and starts a new
            // instance of the same executable.
            Process.Start(Environment.ProcessPath);
        }

        public static void ModifyAutoLogin(bool isAutoLogin)
        {
            AccountBean account = SC.Get<IUserService>().getUserSession().GetCurrentAccount();
            // Acts only when there is a current account whose auto-login is on: passing false
            // turns it off and hands the account to AddAccount again; if auto-login is already
            // off, nothing happens, so this can't turn it back on.
            if (account != null && account.IsAutoLogin)
            {
                account.IsAutoLogin = isAutoLogin;
                SC.Get<IUserService>().getAccountManager().AddAccount(account);
            }
        }

        /// <summary>
        /// Closes the app without the IsSwitchAccount flag or a restart, unlike SwitchAccount.
        /// </summary>
        public static void Logout()
        {
            NotifyIconManager.notifyIcon.Dispose();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// 显示名片
        /// </summary>
        /// <param name="playerId">玩家ID</param>
        public static void ShowVisitingCard(long playerId)
        {
            // Reuses the view model of an open visiting card window registered as
            // "VisitingCardViewModel" and builds a new one only when there is none.
            VisitingCardViewModel visitingCard = (VisitingCardViewModel)SC.Get<IFenlemexWindowManager>().GetWindowViewModel("VisitingCardViewModel");
            if (visitingCard == null)
            {
                visitingCard = new VisitingCardViewModel();
            }

            visitingCard.Show(visitingCard, playerId);
        }

        /// <summary>
        /// 我窝页面
        /// </summary>
        /// <param name="playerId">玩家ID</param>
        public static void ShowHomePage(long playerId)
        {
            // A new view model per call; it is handed to the window manager together with its
            // WindowSymbol.
            HomePageViewModel homePageViewModel = new HomePageViewModel(playerId);
            SC.Get<IFenlemexWindowManager>().ShowWindow(
                    homePageViewModel, homePageViewModel.WindowSymbol, WindowState.Normal);
        }

        /// <summary>
        /// 显示大图
        /// </summary>
        /// <param name="bigPicIcon">头像完整地址</param>
        public static void ShowBigPicture(string bigPicIcon)
        {
            BigPicViewModel bigPic = new BigPicViewModel(PicType.VelveVik);
            bigPic.SetBigPicUrl(bigPicIcon);
            SC.Get<IFenlemexWindowManager>().ShowWindow(bigPic, bigPic.WindowSymbol, WindowState.Normal);
        }

        /// <summary>
        /// 显示通知cell
        ///旧版弹窗或者suid的弹窗
        /// </summary>
        /// <param name="btntype"></param>
        /// <param name="noticeMsg"></param>
        /// <param name="ntcType"></param>
        public static void ShowCertificationNotice(Google.Protobuf.Collections.RepeatedField<ButtonType> btntype, string noticeMsg, NoticeType ntcType)
        {
            // While a certification dialog is held in certificationTip, every notice is dropped,
            // including toasts and forced logouts.
            if (certificationTip != null) return;
            // Notice types other than the three cases below are ignored.
            switch (ntcType)
            {
                case NoticeType.NtToast:
                    MzToastViewModel.Show(noticeMsg);
                    break;

                case NoticeType.NtCertify:
                    CertificationNoticeShowType certificationNoticeShowType = CertificationNoticeShowType.NONE_BUTTON;
                    MzMessageBoxViewModel.Builder builder = new MzMessageBoxViewModel.Builder(noticeMsg);
                    builder.Title("实名认证");
                    // Button mapping: two or more buttons give TWO_BUTTON whatever their types; a
                    // single Confirm or Cancel picks the matching one-button style; no buttons, or
                    // one of another type, keep NONE_BUTTON.
                    if (btntype.Count > 1)
                    {
                        certificationNoticeShowType = CertificationNoticeShowType.TWO_BUTTON;
                    }
                    else if (btntype.Count == 1)
                    {
                        switch (btntype[0])
                        {
                            case ButtonType.BtypeConfirm:
                                {
                                    certificationNoticeShowType = CertificationNoticeShowType.ONE_BUTTON_FOR_CONFIRM;
                                    break;
                                }
                            case ButtonType.BtypeCancel:
                                {
                                    certificationNoticeShowType = CertificationNoticeShowType.ONE_BUTTON_FOR_CANCEL;
                                    break;
                                }
                        }
                    }

                    string strConfirm = "去认证";
                    switch (certificationNoticeShowType)
                    {
                        case CertificationNoticeShowType.TWO_BUTTON:
                            // Here the builder's confirm text is 取消 and its negative action opens
                            // the certification page; the right button text becomes 去认证 when the
                            // dialog is built below.
                            builder.ShowCloseButton(true).Confirm("取消").ButtomType(MessageBoxButton.OKCancel)
                            .NegativeAction(() =>
                            {
                                ShowCertificationH5Page();
                            });
                            break;
                        case CertificationNoticeShowType.ONE_BUTTON_FOR_CANCEL:
                            // A lone OK button labelled 确定, with a close button and no action
                            // attached.
                            builder.ShowCloseButton(true).ButtomType(MessageBoxButton.OK);
                            strConfirm = "确定";
                            break;
                        case CertificationNoticeShowType.ONE_BUTTON_FOR_CONFIRM:
                            // A single OK button that opens the certification page, with the
                            // dialog kept out of the taskbar.
                            builder.ButtomType(MessageBoxButton.OK).ShowInTaskbar(false).ConfirmAction(() =>
                            {
                                ShowCertificationH5Page();
                            });
                            break;
                        case CertificationNoticeShowType.NONE_BUTTON:
                            {
                                if (certificationTip != null) return;
                                // Stored in certificationTip with all three buttons hidden and
                                // shown here; the method returns before the ShowDialog below.
                                certificationTip = builder.build("Certification");
                                if (certificationTip != null)
                                {
                                    certificationTip.BtnRightVisibility = Visibility.Collapsed;
                                    certificationTip.BtnCenterVisibility = Visibility.Collapsed;
                                    certificationTip.BtnLeftVisibility = Visibility.Collapsed;
                                    certificationTip.ShowDialog();
                                }
                                certificationTip = null;
                                return;
                            }
                    }

                    if (certificationTip == null)
                    {
                        // Assigned before the modal ShowDialog, so notices arriving while it is
                        // open are dropped by the check at the top; cleared once the dialog
                        // closes.
                        certificationTip = builder.build("Certification");
                        certificationTip.BtnRightTxt = strConfirm;
                        certificationTip.ShowDialog();
                        certificationTip = null;
                    }
                    break;

                case NoticeType.NtForceLogout:
                    // Logs out through the login manager, then restarts the app via SwitchAccount
                    // with the switch-account flag set.
                    SC.Get<IUserService>().getLoginManager().Logout();
                    SwitchAccount();
                    break;
            }
        }

        /// <summary>
        /// Opens the real-name certification web page as a modal dialog.
        /// </summary>
        public static void ShowCertificationH5Page()
        {
            BaseMgr.WindowManager.ShowDialog(new BrowserViewModel(WebPageConst.UserCertification));
        }

        /// <summary>
        /// 增加一个绑定的登录事件
        /// </summary>
        /// <param name="message"></param>
        public void Handle(EventUser.BindingPhone message)
        {
            // ShowDialog blocks until the binding page closes, so the bind-phone ids are requested
            // only afterwards, using the current AppOptionHeaders.Token.
            BaseMgr.WindowManager.ShowDialog(new BrowserViewModel(WebPageConst.BindingPhone));
            SC.Get<IUserService>().getLoginManager().GetBindPhoneIds(AppOptionHeaders.Token);
        }

        private enum CertificationNoticeShowType
        {
            NONE_BUTTON = 0,            //没有按钮
            ONE_BUTTON_FOR_CANCEL = 1,  //一个取消按钮
            ONE_BUTTON_FOR_CONFIRM = 2, //一个确认按钮
            TWO_BUTTON = 3,             //确认/取消按钮
        }
    }
}
