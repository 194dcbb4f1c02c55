/*
 * User status servant call NotifyDisConnect, which takes a DisconnectReq and returns a
 * DisconnectRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class NotifyDisConnect : UserStatus<DisconnectReq, DisconnectRes>
    {
        public NotifyDisConnect(DisconnectReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "NotifyDisConnect";
        }
    }
}
