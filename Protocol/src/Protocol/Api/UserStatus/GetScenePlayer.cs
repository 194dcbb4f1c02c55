/*
 * Room servant call GetScenePlayer, pairing a GetScenePlayerReq with its GetScenePlayerRes
 * response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class GetScenePlayer : Room<GetScenePlayerReq, GetScenePlayerRes>
    {
        public GetScenePlayer(GetScenePlayerReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "GetScenePlayer";
        }
    }
}
