/*
 * Room servant call MoveChair, pairing a ChairMoveReq with its ChairMoveRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class MoveChair : Room<ChairMoveReq, ChairMoveRes>
    {
        public MoveChair(ChairMoveReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "MoveChair";
        }
    }
}
