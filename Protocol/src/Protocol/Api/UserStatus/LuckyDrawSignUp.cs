/*
 * Room servant call LuckyDrawSignUp, pairing a LuckyDrawSignUpReq with its LuckyDrawSignUpRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class LuckyDrawSignUp : Room<LuckyDrawSignUpReq, LuckyDrawSignUpRes>
    {
        public LuckyDrawSignUp(LuckyDrawSignUpReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "LuckyDrawSignUp";
        }
    }
}
