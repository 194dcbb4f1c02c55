/*
 * Room servant call GetBFInfo, pairing a GetBFInfoReq with its GetBFInfoRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetBFInfo : Room<GetBFInfoReq, GetBFInfoRes>
    {
        public GetBFInfo(GetBFInfoReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetBFInfo";
        }
    }
}
