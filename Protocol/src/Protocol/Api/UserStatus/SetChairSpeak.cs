/*
 * Room servant call SetChairSpeak, pairing a ChairSpeakReq with its ChairSpeakRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetChairSpeak : Room<ChairSpeakReq, ChairSpeakRes>
    {
        public SetChairSpeak(ChairSpeakReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetChairSpeak";
        }
    }
}
