/*
 * Room servant call DragonBall, pairing a DragonBallReq with its DragonBallRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class DragonBall : Room<DragonBallReq, DragonBallRes>
    {
        public DragonBall(DragonBallReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "DragonBall";
        }
    }
}
