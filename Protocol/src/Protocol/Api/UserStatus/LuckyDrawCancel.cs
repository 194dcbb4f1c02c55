/*
 * Room servant call LuckyDrawCancel, pairing a LuckyDrawCancelReq with its LuckyDrawCancelRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LuckyDrawCancel : Room<LuckyDrawCancelReq, LuckyDrawCancelRes>
    {
        public LuckyDrawCancel(LuckyDrawCancelReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LuckyDrawCancel";
        }
    }
}
