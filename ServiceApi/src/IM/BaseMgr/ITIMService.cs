/*
 * Contract over the IM SDK covering setup and teardown, login with a signature, and conversation
 * creation, deletion, messaging, history and read reporting; most calls return an int status.
 */
using LibCore.Network;
using LibIMSDK;
using ServiceApi.IM.bean;
using System.Threading.Tasks;
namespace ServiceApi.IM.BaseMgr
{
    public interface ITIMService
    {
        int initSDK(long c_id);

        int UnInitSDK();

        int LoginIM(long id, string sig);

        int CreateConv(string Peer, ConversationType ConvType);

        int ConvDelete(Conversation conv);

        int SendMsg(Conversation conv, MessageBean bean);

        int GetMsgList(Conversation conversation, int count, bool isForward, bool isRemember);

        int GetUnReadMsgList(Conversation conv);

        void UpLoadMsg(Conversation conv);

        int ReportReaded(Conversation conv, string json_msg_param);

        /// <summary>
        /// Two overloads: this one resolves a conversation from its id asynchronously, the next
        /// derives one from a FriendItem synchronously.
        /// </summary>
        Task<Conversation> GetConversation(string id);

        Conversation GetConversation(FriendItem friendItem);

        Task<FriendItem> InItConvFriendItem(Conversation conversation);

    }
}
