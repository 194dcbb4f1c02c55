/*
 * Room servant call LuckyDrawEnd, pairing a LuckyDrawEndReq with its LuckyDrawEndRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LuckyDrawEnd : Room<LuckyDrawEndReq, LuckyDrawEndRes>
    {
        public LuckyDrawEnd(LuckyDrawEndReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LuckyDrawEnd";
        }
    }
}
