/*
 * Room servant call SitChair, pairing a ChairSitReq with a ChairSitRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SitChair : Room<ChairSitReq, ChairSitRes>
    {
        public SitChair(ChairSitReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SitChair";
        }
    }
}
