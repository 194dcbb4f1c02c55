/*
 * Contract for sending invite, greeting, text or image messages into a given conversation.
 */
using System;

using ServiceApi.IM.bean;

namespace ServiceApi.IM.BaseMgr
{
    public interface ISendMsgService
    {
        void SendInviteMessage(Conversation conv);

        void SendGreetMessage(Conversation conv, string greetContent);

        void SendTextMessage(Conversation conv, String content);

        void SendImageMessage(Conversation conv, String imgPath);
    }
}
