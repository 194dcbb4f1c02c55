/*
 * Store servant call GetExchangeConf, taking a GetExchangeConfReq and returning a
 * GetExchangeConfRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetExchangeConf : Store<GetExchangeConfReq, GetExchangeConfRes>
    {
        public GetExchangeConf(GetExchangeConfReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetExchangeConf";
        }
    }
}
