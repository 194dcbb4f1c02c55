using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Browser;
using LibCore;
using LibCore.Service;
using Pb;
using ServiceApi.User;
using ServiceApi.User.Event;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// Bound phone of the personal settings tab: shows the phone bound to the master and opens
    /// the bind page, or the change page once a phone is bound.
    /// </summary>
    public class BindPhoneViewModel : Screen, IHandle<EventUser.PhoneChange>
    {
        public BindPhoneViewModel()
        {
            EventBus.Subscribe(this);
        }

        public string Phone
        {
            get
            {
                BindPhoneInfo info = SC.Get<IUserService>().getUserSession().GetMasterProfile().BindPhoneInfo;
                return info == null ? "" : info.Phone;
            }
        }

        public bool IsBound => !string.IsNullOrEmpty(Phone);

        public string ButtonText => IsBound ? "更换手机" : "绑定手机";

        /// <summary>
        /// Once the page closes the user is looked up again, so the phone shown is the one the
        /// server now has (the lookup publishes PhoneChange).
        /// </summary>
        public async void BindOrChangePhone()
        {
            BaseMgr.WindowManager.ShowDialog(new BrowserViewModel(IsBound ? WebPageConst.ChangePhone : WebPageConst.BindingPhone));
            var user = SC.Get<IUserService>();
            await user.getProfileManager().queryUserInfo(user.getUserSession().GetMasterProfile().Id);
        }

        public void Handle(EventUser.PhoneChange message)
        {
            RefreshPhone();
        }

        private void RefreshPhone()
        {
            OnPropertyChanged(nameof(Phone));
            OnPropertyChanged(nameof(IsBound));
            OnPropertyChanged(nameof(ButtonText));
        }
    }
}
