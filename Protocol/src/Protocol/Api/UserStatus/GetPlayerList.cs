/*
 * Room call GetPlayerList. It shares RoomPlayerListReq and PlayerListRes with GetAdminList and
 * differs only in function name.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetPlayerList : Room<RoomPlayerListReq, PlayerListRes>
    {
        public GetPlayerList(RoomPlayerListReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetPlayerList";
        }
    }
}
