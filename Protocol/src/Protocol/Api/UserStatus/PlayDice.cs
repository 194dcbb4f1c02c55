/*
 * Room servant call PlayDice, pairing a PlayDiceReq with a PlayDiceRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class PlayDice : Room<PlayDiceReq, PlayDiceRes>
    {
        public PlayDice(PlayDiceReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PlayDice";
        }
    }
}
