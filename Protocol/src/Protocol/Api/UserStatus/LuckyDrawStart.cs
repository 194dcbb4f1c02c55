/*
 * Room call LuckyDrawStart. Its response is parsed as LuckyDrawStageRes, the type LuckyDrawStage
 * returns, not a start-specific response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LuckyDrawStart : Room<LuckyDrawStartReq, LuckyDrawStageRes>
    {
        public LuckyDrawStart(LuckyDrawStartReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LuckyDrawStart";
        }
    }
}
