/*
 * Room servant call LeaveChair, pairing a ChairLeaveReq with its ChairLeaveRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LeaveChair : Room<ChairLeaveReq, ChairLeaveRes>
    {
        public LeaveChair(ChairLeaveReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LeaveChair";
        }
    }
}
