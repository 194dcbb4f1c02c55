/*
 * Room servant call UserSpeak, pairing a UserSpeakReq with its UserSpeakRes response.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class UserSpeak : Room<UserSpeakReq, UserSpeakRes>
    {
        public UserSpeak(UserSpeakReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "UserSpeak";
        }
    }
}
