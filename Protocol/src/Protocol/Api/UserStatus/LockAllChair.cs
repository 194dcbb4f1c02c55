/*
 * Room servant call LockAllChair, pairing a LockAllChairReq with its LockAllChairRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LockAllChair:Room<LockAllChairReq, LockAllChairRes>
    {
        public LockAllChair(LockAllChairReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LockAllChair";
        }
    }
}
