/*
 * Room servant call SetRoomAdmin, pairing a SetRoomAdminReq with its SetRoomAdminRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetRoomAdmin : Room<SetRoomAdminReq, SetRoomAdminRes>
    {
        public SetRoomAdmin(SetRoomAdminReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetRoomAdmin";
        }
    }
}
