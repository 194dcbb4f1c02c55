/*
 * Room servant call GetRoomInfoList, taking a RoomInfoExtReq and returning a RoomInfoExtRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetRoomInfoList : Room<RoomInfoExtReq, RoomInfoExtRes>
    {
        public GetRoomInfoList(RoomInfoExtReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetRoomInfoList";
        }
    }
}
