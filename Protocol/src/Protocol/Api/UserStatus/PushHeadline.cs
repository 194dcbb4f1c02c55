/*
 * Room servant call PushHeadline, pairing a PushHeadlineReq with its PushHeadlineRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class PushHeadline : Room<PushHeadlineReq, PushHeadlineRes>
    {
        public PushHeadline(PushHeadlineReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PushHeadline";
        }
    }
}
