/*
 * Room servant call PcaStartPush, pairing a PcaStartPushReq with its PcaStartPushRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class PcaStartPush : Room<PcaStartPushReq, PcaStartPushRes>
    {
        public PcaStartPush(PcaStartPushReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PcaStartPush";
        }
    }
}
