using DrateZo.Pages.BaseModule.Browser;
using LibCore;
using LibCore.Service;
using LibCoreUtils.Utils;
using ServiceApi.User;
using ServiceApi.User.Event;

namespace DrateZo.Pages.UserModule.WebBinder
{
    /// <summary>
    /// The user calls that the web pages (third-party login, bind phone, certification) make into
    /// the client, registered with BindObjManager by UserModule.OnStart.
    /// </summary>
    public class UserMod : IBindObj
    {
        public string GetName()
        {
            return "UserMod";
        }

        /// <summary>
        /// The QQ/WeChat login page hands over the token it got; UserLoginViewModel goes on with
        /// the bind-phone lookup and the long login.
        /// </summary>
        public void LoginFromThirdPart(string token, bool isNew)
        {
            EventBus.Publish(new EventUser.LoginFromThirdPart(token, isNew));
        }

        /// <summary>
        /// The logged-in user's token and profile, as JSON, for pages that act for the user.
        /// </summary>
        public string GetLoginInfo()
        {
            IUserSession session = SC.Get<IUserService>().getUserSession();
            return JsonUtils.Encode(new LoginInfo { Token = session.getToken(), Profile = session.GetMasterProfile() });
        }
    }
}
