/*
 * Read-side contract over instant-messaging session state: it exposes friend, blacklist, focus,
 * system-message and conversation collections, plus membership checks and lookups by user id.
 */
using ServiceApi.IM.bean;

namespace ServiceApi.IM.BaseMgr
{
    public interface IImSession
    {
        AsyncObservableCollection<FriendItem> getFriendList();

        AsyncObservableCollection<FriendItem> getBlackList();

        AsyncObservableCollection<FriendItem> getFocusList();

        AsyncObservableCollection<SysMsgBean> getSysMsgList();

        AsyncObservableCollection<Conversation> getConvMsgRecordList();

        UnKnowMsgBean UnKnowMsg();

        bool isFocus(long id);
        bool isFriend(long id);
        bool isBlock(long id);

        bool IsInConvList(long id);

        /// <summary>
        /// These lookups pair with the is* checks above, each returning the FriendItem from one
        /// specific list.
        /// </summary>
        FriendItem GetFriendItemInFriendList(long id);

        FriendItem GetFriendItemInFocusList(long id);

        FriendItem GetFriendItemInBlackList(long id);

        /// <summary>
        /// Conversations are keyed by a string id, unlike users, which use long ids.
        /// </summary>
        Conversation GetConversationInConvList(string conv_id);
    }
}
