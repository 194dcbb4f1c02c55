/*
 * Room servant call PcaChangeUserAck, pairing a PcaChangeUserAckReq with its PcaChangeUserAckRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class PcaChangeUserAck : Room<PcaChangeUserAckReq, PcaChangeUserAckRes>
    {
        public PcaChangeUserAck(PcaChangeUserAckReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PcaChangeUserAck";
        }
    }
}
