using LibCore.Service;
using ServiceApi.User;
using ServiceApi.User.Bean;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// System settings page: start with Windows (written to the Run key when the settings window
    /// closes) and auto-login of the current account.
    /// </summary>
    public class SystemSettingViewModel : Screen
    {
        public bool IsStartedPowerOn
        {
            get { return SystemConfig.Instance.IsStartedPowerOn; }
            set
            {
                if (SystemConfig.Instance.IsStartedPowerOn == value) return;
                SystemConfig.Instance.IsStartedPowerOn = value;
                OnPropertyChanged(nameof(IsStartedPowerOn));
            }
        }

        /// <summary>
        /// Reads the current saved account. UserModule.ModifyAutoLogin only changes an account
        /// that has auto-login on, so this box can turn auto-login off but not on; that is done on
        /// the login form.
        /// </summary>
        public bool IsAutoLogin
        {
            get
            {
                AccountBean account = SC.Get<IUserService>().getUserSession().GetCurrentAccount();
                return account != null && account.IsAutoLogin;
            }
            set
            {
                UserModule.ModifyAutoLogin(value);
                OnPropertyChanged(nameof(IsAutoLogin));
            }
        }
    }
}
