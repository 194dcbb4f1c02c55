/*
 * Room servant call Vote, pairing a VoteReq with a VoteRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class Vote : Room<VoteReq, VoteRes>
    {
        public Vote(VoteReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "Vote";
        }
    }
}
