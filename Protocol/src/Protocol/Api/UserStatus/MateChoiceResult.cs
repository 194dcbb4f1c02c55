/*
 * Room servant call MateChoiceResult, pairing a MateChoiceResultReq with its MateChoiceResultRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class MateChoiceResult : Room<MateChoiceResultReq, MateChoiceResultRes>
    {
        public MateChoiceResult(MateChoiceResultReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "MateChoiceResult";
        }
    }
}
