/*
 * User status servant call Heartbeat, pairing a HeartbeatReq with its HeartbeatRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class Heartbeat : UserStatus<HeartbeatReq, HeartbeatRes>
    {
        public Heartbeat(HeartbeatReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "Heartbeat";
        }
    }
}
