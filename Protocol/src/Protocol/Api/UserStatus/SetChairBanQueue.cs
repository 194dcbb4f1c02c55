/*
 * Room servant call SetChairBanQueue, pairing a SetChairBanQueueReq with its SetChairBanQueueRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetChairBanQueue : Room<SetChairBanQueueReq, SetChairBanQueueRes>
    {
        public SetChairBanQueue(SetChairBanQueueReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetChairBanQueue";
        }
    }
}
