/*
 * Room servant call ForbidSpeak, pairing a ForbidSpeakReq with its ForbidSpeakRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class ForbidSpeak : Room<ForbidSpeakReq, ForbidSpeakRes>
    {
        public ForbidSpeak(ForbidSpeakReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "ForbidSpeak";
        }
    }
}
