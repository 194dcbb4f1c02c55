/*
 * Room servant call GetRoomRankList, which takes a GetRoomRankReq and returns a GetRoomRankRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetRoomRankList : Room<GetRoomRankReq, GetRoomRankRes>
    {
        public GetRoomRankList(GetRoomRankReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetRoomRankList";
        }
    }
}
