/*
 * Room servant call KickoutRoom, pairing a KickoutRoomReq with its KickoutRoomRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class KickoutRoom : Room<KickoutRoomReq, KickoutRoomRes>
    {
        public KickoutRoom(KickoutRoomReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "KickoutRoom";
        }
    }
}
