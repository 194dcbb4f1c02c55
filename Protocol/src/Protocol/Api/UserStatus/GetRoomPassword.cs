/*
 * Room servant call GetRoomPassword, pairing a RoomPasswordReq with its RoomPasswordRes response
 * message.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetRoomPassword : Room<RoomPasswordReq, RoomPasswordRes>
    {
        public GetRoomPassword(RoomPasswordReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetRoomPassword";
        }
    }
}
