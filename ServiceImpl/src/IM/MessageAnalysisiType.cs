/*
 * Names three cases; MessageInMainPanel is the zero value, so it is the default.
 */
namespace ServiceImpl.IM
{
    enum MessageAnalysisiType
    {
        MessageInMainPanel, MessageInMsgRecord, ReceiveMsg
    }
}
