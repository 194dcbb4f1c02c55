/*
 * Room servant call LuckyDrawStage, returning the LuckyDrawStageRes type that LuckyDrawStart also
 * uses.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LuckyDrawStage : Room<LuckyDrawStageReq, LuckyDrawStageRes>
    {
        public LuckyDrawStage(LuckyDrawStageReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LuckyDrawStage";
        }
    }
}
