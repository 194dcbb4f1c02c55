/*
 * Room servant call SetChairSpeakOnOff. It is separate from SetChairSpeak and uses
 * ChairSpeakOnOffReq and ChairSpeakOnOffRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetChairSpeakOnOff : Room<ChairSpeakOnOffReq, ChairSpeakOnOffRes>
    {
        public SetChairSpeakOnOff(ChairSpeakOnOffReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetChairSpeakOnOff";
        }
    }
}
