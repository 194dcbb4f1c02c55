using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using LibCore.Service;
using Pb;
using ServiceApi.App;
using ServiceApi.User;
using System.Threading.Tasks;
using System.Windows;

namespace DrateZo.Pages.UserModule.HomePage
{
    /// <summary>
    /// Checks made before the user's own profile is edited.
    /// </summary>
    class UserInfoViewModel
    {
        /// <summary>
        /// While the CERTIFY_UPDATE_USER_INFO switch is on, only a certificated master may edit
        /// the profile; anyone else is offered the certification page and gets false.
        /// </summary>
        public static Task<bool> CheckUserCertificationForEditInfo()
        {
            if (!NeedCertificationForEditInfo())
            {
                return Task.FromResult(true);
            }
            new MzMessageBoxViewModel.Builder("修改资料前请先完成实名认证").Title("实名认证")
                .ButtomType(MessageBoxButton.OKCancel)
                .ConfirmAction(() => UserModule.ShowCertificationH5Page())
                .build()
                .ShowWindow();
            return Task.FromResult(false);
        }

        public static bool NeedCertificationForEditInfo()
        {
            bool switchOn = SC.Get<IAppService>().GetAppSession().GetAppInfo().GetOnOff(OnOffType.CertifyUpdateUserInfo);
            return switchOn && !SC.Get<IUserService>().getUserSession().GetMasterProfile().IsCertificated;
        }
    }
}
