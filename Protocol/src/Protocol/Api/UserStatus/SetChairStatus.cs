/*
 * Room servant call SetChairStatus, pairing a ChairStatusReq with its ChairStatusRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetChairStatus : Room<ChairStatusReq, ChairStatusRes>
    {
        public SetChairStatus(ChairStatusReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetChairStatus";
        }
    }
}
