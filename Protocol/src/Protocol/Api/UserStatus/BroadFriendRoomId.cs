/*
 * Binds BroadFriendRoomIdReq and BroadFriendRoomIdRes to the room servant's BroadFriendRoomId
 * function through the Room base.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class BroadFriendRoomId : Room<BroadFriendRoomIdReq, BroadFriendRoomIdRes>
    {
        public BroadFriendRoomId(BroadFriendRoomIdReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "BroadFriendRoomId";
        }
    }
}
