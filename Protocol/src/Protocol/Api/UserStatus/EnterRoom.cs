/*
 * Room call EnterRoom on command id 2. It adds a roomid header, taken from the request's RoomId,
 * to the headers the base builds.
 */
using System.Collections.Generic;
using Pb;

namespace Protocol.Api.UserStatus
{
    public class EnterRoom : Room<EnterRoomReq, EnterRoomRes>
    {
        public EnterRoom(EnterRoomReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "EnterRoom";
        }
        
        public override IDictionary<string, string> GetHeaders()
        {
            // The return value is dropped. The call runs for its effect on the header field, which
            // this override then extends and returns.
            base.GetHeaders();
            header["roomid"] = request.RoomId.ToString();
            return header;
        }

        public override int GetCmdID()
        {
            return 2;
        }
    }
}
