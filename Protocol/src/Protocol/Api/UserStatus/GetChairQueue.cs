/*
 * Room servant call GetChairQueue, pairing a ChairQueueReq with a ChairQueueRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetChairQueue : Room<ChairQueueReq, ChairQueueRes>
    {
        public GetChairQueue(ChairQueueReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetChairQueue";
        }
    }
}
