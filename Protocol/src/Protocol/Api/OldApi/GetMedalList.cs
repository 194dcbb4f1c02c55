/*
 * Fetches the MedalList of the player whose Uid is in the PlayerReq, sending that Uid as the id
 * query parameter under proto id 1017.
 */
using Pb;

namespace Protocol.Api.OldApi
{
    public class GetMedalList : OldApiFunction<PlayerReq, MedalList>
    {
        public GetMedalList(PlayerReq request) :
            base(request)
        {
        }

        protected override string GetProtoId()
        {
            return "1017";
        }

        protected override string GetQueryString()
        {
            return "id=" + this.request.Uid;
        }
    }
}
