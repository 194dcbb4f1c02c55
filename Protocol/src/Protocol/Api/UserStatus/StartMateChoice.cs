/*
 * Room servant call StartMateChoice, pairing a StartMateChoiceReq with its StartMateChoiceRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class StartMateChoice : Room<StartMateChoiceReq, StartMateChoiceRes>
    {
        public StartMateChoice(StartMateChoiceReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "StartMateChoice";
        }
    }
}
