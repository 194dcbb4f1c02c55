/*
 * Store servant call RewardBuy, pairing a RewardBuyReq with its RewardBuyRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class RewardBuy : Store<RewardBuyReq, RewardBuyRes>
    {
        public RewardBuy(RewardBuyReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "RewardBuy";
        }
    }
}
