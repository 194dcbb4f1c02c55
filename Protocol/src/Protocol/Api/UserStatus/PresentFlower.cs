/*
 * Room servant call PresentFlower, which takes a PresentFlowerReq and returns a PresentFlowerRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class PresentFlower : Room<PresentFlowerReq, PresentFlowerRes>
    {
        public PresentFlower(PresentFlowerReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "PresentFlower";
        }
    }
}
