/*
 * Room servant call GetVoteInfo, pairing a GetVoteInfoReq with its GetVoteInfoRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetVoteInfo : Room<GetVoteInfoReq, GetVoteInfoRes>
    {
        public GetVoteInfo(GetVoteInfoReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetVoteInfo";
        }
    }
}
