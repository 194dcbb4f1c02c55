/*
 * Fetches the PlayerGiftList of the player given by PlayerReq.Uid, which is sent as id in the
 * query; only the proto id and the reply type differ from the medal and photo requests.
 */
using Pb;

namespace Protocol.Api.OldApi
{
    public class GetPlayerGift : OldApiFunction<PlayerReq, PlayerGiftList>
    {
        public GetPlayerGift(PlayerReq request) :
            base(request)
        {
        }

        protected override string GetProtoId()
        {
            return "1012";
        }

        protected override string GetQueryString()
        {
            return "id=" + this.request.Uid;
        }
    }
}
