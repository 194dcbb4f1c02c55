/*
 * Room servant call SetReception, pairing a SetReceptionReq with its SetReceptionRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SetReception : Room<SetReceptionReq, SetReceptionRes>
    {
        public SetReception(SetReceptionReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SetReception";
        }
    }
}
