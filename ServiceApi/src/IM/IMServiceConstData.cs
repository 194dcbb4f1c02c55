/*
 * Two compile-time message-count limits shared by the IM service code.
 */
namespace ServiceApi.IM
{
    public class IMServiceConstData
    {
        public const int MsgCountPerPage = 50;
        public const int MsgCountInChatWindowOutput = 100;

    }
}
