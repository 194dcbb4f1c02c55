/*
 * Room servant call SetRoom, pairing a SetRoomReq with a SetRoomRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetRoom : Room<SetRoomReq, SetRoomRes>
    {
        public SetRoom(SetRoomReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetRoom";
        }
    }
}
