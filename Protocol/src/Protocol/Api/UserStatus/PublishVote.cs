/*
 * Room servant call PublishVote, pairing a PublishVoteReq with its PublishVoteRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class PublishVote : Room<PublishVoteReq, PublishVoteRes>
    {
        public PublishVote(PublishVoteReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PublishVote";
        }
    }
}
