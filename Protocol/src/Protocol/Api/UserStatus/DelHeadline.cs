/*
 * Room servant call DelHeadline, pairing a DelHeadlineReq with its DelHeadlineRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class DelHeadline : Room<DelHeadlineReq, DelHeadlineRes>
    {
        public DelHeadline(DelHeadlineReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "DelHeadline";
        }
    }
}
