/*
 * Room servant call GetWorldGift, pairing a GetWorldGiftReq with its GetWorldGiftRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetWorldGift : Room<GetWorldGiftReq, GetWorldGiftRes>
    {
        public GetWorldGift(GetWorldGiftReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetWorldGift";
        }
    }
}
