/*
 * Room servant call ClearChairQueue, with request type ClearChairQueueReq and response type
 * ClearChairQueueRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class ClearChairQueue : Room<ClearChairQueueReq, ClearChairQueueRes>
    {
        public ClearChairQueue(ClearChairQueueReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "ClearChairQueue";
        }
    }
}
