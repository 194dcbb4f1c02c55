/*
 * Room servant call GetFlowerInfo, pairing a FlowerInfoReq with its FlowerInfoRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetFlowerInfo : Room<FlowerInfoReq, FlowerInfoRes>
    {
        public GetFlowerInfo(FlowerInfoReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetFlowerInfo";
        }
    }
}
