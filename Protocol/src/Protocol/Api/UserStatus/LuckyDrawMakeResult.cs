/*
 * Room servant call LuckyDrawMakeResult, pairing a LuckyDrawMakeResultReq with its
 * LuckyDrawMakeResultRes response message.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LuckyDrawMakeResult : Room<LuckyDrawMakeResultReq, LuckyDrawMakeResultRes>
    {
        public LuckyDrawMakeResult(LuckyDrawMakeResultReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LuckyDrawMakeResult";
        }
    }
}
