/*
 * Room servant call PcaStopPush, pairing a PcaStopPushReq with its PcaStopPushRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class PcaStopPush : Room<PcaStopPushReq, PcaStopPushRes>
    {
        public PcaStopPush(PcaStopPushReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PcaStopPush";
        }
    }
}
