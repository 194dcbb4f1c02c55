/*
 * Room servant call OptChairQueue, which takes a ChairQueueOptReq and returns a ChairQueueOptRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class OptChairQueue : Room<ChairQueueOptReq, ChairQueueOptRes>
    {
        public OptChairQueue(ChairQueueOptReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "OptChairQueue";
        }
    }
}
