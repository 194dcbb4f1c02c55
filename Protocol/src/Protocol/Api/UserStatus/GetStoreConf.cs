/*
 * Store servant call GetStoreConf, pairing a GetStoreConfReq with its GetStoreConfRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetStoreConf : Store<GetStoreConfReq, GetStoreConfRes>
    {
        public GetStoreConf(GetStoreConfReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetStoreConf";
        }
    }
}
