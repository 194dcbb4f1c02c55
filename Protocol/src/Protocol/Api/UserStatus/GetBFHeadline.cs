/*
 * Room servant call GetBFHeadline. It is distinct from GetBFHeadlineBase, with its own request and
 * response types.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetBFHeadline : Room<GetBFHeadlineReq, GetBFHeadlineRes>
    {
        public GetBFHeadline(GetBFHeadlineReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetBFHeadline";
        }
    }
}
