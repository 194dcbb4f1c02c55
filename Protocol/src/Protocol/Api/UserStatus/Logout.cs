/*
 * User status servant call Logout, taking a LogoutReq and returning a LogoutRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class Logout : UserStatus<LogoutReq, LogoutRes>
    {
        public Logout(LogoutReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "Logout";
        }
    }
}
