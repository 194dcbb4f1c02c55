/*
 * Room servant call SetAccompanyOnOff, which takes an AccompanyOnOffReq and returns an
 * AccompanyOnOffRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetAccompanyOnOff : Room<AccompanyOnOffReq, AccompanyOnOffRes>
    {
        public SetAccompanyOnOff(AccompanyOnOffReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetAccompanyOnOff";
        }
    }
}
