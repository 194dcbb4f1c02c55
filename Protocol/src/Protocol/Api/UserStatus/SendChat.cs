/*
 * Room servant call SendChat, pairing a ChatReq with a ChatRes.
 */
using Pb;

namespace Protocol.Api.UserStatus
{
    public class SendChat : Room<ChatReq, ChatRes>
    {
        public SendChat(ChatReq req) : base(req)
        {
        }

        protected override string GetFuncName()
        {
            return "SendChat";
        }
    }
}
