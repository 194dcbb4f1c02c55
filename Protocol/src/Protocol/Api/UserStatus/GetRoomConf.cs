/*
 * Room servant call GetRoomConf, pairing a GetRoomConfReq with its GetRoomConfRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetRoomConf : Room<GetRoomConfReq, GetRoomConfRes>
    {
        public GetRoomConf(GetRoomConfReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetRoomConf";
        }
    }
}
