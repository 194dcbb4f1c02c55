/*
 * Store servant call named Buy, taking a BuyReq and yielding a BuyRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class Buy : Store<BuyReq, BuyRes>
    {
        public Buy(BuyReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "Buy";
        }
    }
}
