/*
 * Fetches the ImageInfoList of the player whose Uid from PlayerReq is sent as the id query
 * parameter.
 */
using Pb;

namespace Protocol.Api.OldApi
{
    public class GetPlayerPhoto : OldApiFunction<PlayerReq, ImageInfoList>
    {
        public GetPlayerPhoto(PlayerReq request) :
            base(request)
        {
        }

        protected override string GetProtoId()
        {
            return "1011";
        }

        protected override string GetQueryString()
        {
            return "id=" + this.request.Uid;
        }
    }
}
