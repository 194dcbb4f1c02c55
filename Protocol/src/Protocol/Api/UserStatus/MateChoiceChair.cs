/*
 * Room servant call MateChoiceChair, pairing a MateChoiceChairReq with its MateChoiceChairRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class MateChoiceChair : Room<MateChoiceChairReq, MateChoiceChairRes>
    {
        public MateChoiceChair(MateChoiceChairReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "MateChoiceChair";
        }
    }
}
