/*
 * Room call LeaveRoom on command id 2, the same id as EnterRoom. Its headers carry a fixed roomid
 * rather than one from the request.
 */
using System.Collections.Generic;
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LeaveRoom : Room<LeaveRoomReq, LeaveRoomRes>
    {
        public LeaveRoom(LeaveRoomReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LeaveRoom";
        }

        public override IDictionary<string, string> GetHeaders()
        {
            base.GetHeaders();
            // The roomid is the literal -1, whatever the request holds. It overwrites any roomid
            // the base headers contained.
            header["roomid"] = "-1";
            return header;
        }

        public override int GetCmdID()
        {
            return 2;
        }
    }
}
