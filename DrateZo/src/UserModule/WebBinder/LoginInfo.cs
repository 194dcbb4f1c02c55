/*
 * Carries a login token together with the MasterProfile returned for that login.
 */
using Log;
using ServiceApi.User;
using ServiceApi.User.Bean;
using System.Web;

namespace DrateZo.Pages.UserModule.WebBinder
{
    public class LoginInfo
    {
        //登录token
        public string Token { get; set; }

        public MasterProfile Profile { get; set; }
    }
}
