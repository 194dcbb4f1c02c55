/*
 * Room servant call StartVote, pairing a StartVoteReq with its StartVoteRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class StartVote : Room<StartVoteReq, StartVoteRes>
    {
        public StartVote(StartVoteReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "StartVote";
        }
    }
}
