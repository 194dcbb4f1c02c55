/*
 * Room servant call JumpChairQueue, which takes a ChairQueueJumpReq and returns a
 * ChairQueueJumpRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class JumpChairQueue : Room<ChairQueueJumpReq, ChairQueueJumpRes>
    {
        public JumpChairQueue(ChairQueueJumpReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "JumpChairQueue";
        }
    }
}
