/*
 * Room call GetAdminList. It uses the same RoomPlayerListReq and PlayerListRes types as
 * GetPlayerList and differs only in function name.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetAdminList : Room<RoomPlayerListReq, PlayerListRes>
    {
        public GetAdminList(RoomPlayerListReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetAdminList";
        }
    }
}
