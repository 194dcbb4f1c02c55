/*
 * User status call Login on command id 1. It overrides NeedAuthed to return false, so it is not
 * marked as requiring authentication.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class Login : UserStatus<LoginReq, LoginRes>
    {
        public Login(LoginReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "Login";
        }

        public override bool NeedAuthed()
        {
            return false;
        }

        public override int GetCmdID()
        {
            return 1;
        }
    }
}
