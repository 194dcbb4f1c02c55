/*
 * Room servant call GetBFHeadlineBase. Its request and response types are separate from those that
 * GetBFHeadline uses.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetBFHeadlineBase : Room<GetBFHeadlineBaseReq, GetBFHeadlineBaseRes>
    {
        public GetBFHeadlineBase(GetBFHeadlineBaseReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetBFHeadlineBase";
        }
    }
}
