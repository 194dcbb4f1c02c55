/*
 * Keeps the logged-in user's IM lists in fixed collections and answers membership queries by
 * scanning them. The getters hand out the collection objects themselves, so views bound to them
 * see later adds and the clears made by reset. Lookups return the first item whose id matches, or
 * null when none does.
 */
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using System.Linq;

namespace ServiceImpl.IM.BaseMgr
{
    /// <summary>
    /// The IM state of the logged-in user: friend, focus and black lists, system messages,
    /// conversations and unread counts. reset clears the lists in place, so collections already
    /// handed out stay the live ones.
    /// </summary>
    public class IMSession : IImSession
    {
        public long CurrentId { get; set; }

        /// <summary>
        /// The lists are readonly, so the instances never change: reset clears them in place
        /// instead of assigning new ones, and views bound to the old instances stay current.
        /// </summary>
        private readonly AsyncObservableCollection<FriendItem> mFriendList = new AsyncObservableCollection<FriendItem>();
        private readonly AsyncObservableCollection<FriendItem> mBlackList = new AsyncObservableCollection<FriendItem>();
        private readonly AsyncObservableCollection<FriendItem> mFocusList = new AsyncObservableCollection<FriendItem>();
        private readonly AsyncObservableCollection<SysMsgBean> mSysMsgList = new AsyncObservableCollection<SysMsgBean>();
        private readonly AsyncObservableCollection<Conversation> mConvList = new AsyncObservableCollection<Conversation>();
        private UnKnowMsgBean mUnKnowMsg = new UnKnowMsgBean();

        public void reset()
        {
            CurrentId = 0;
            // Each Clear raises its change notice on the UI thread and waits for it, so reset
            // returns only after views have handled all five clears.
            mFriendList.Clear();
            mBlackList.Clear();
            mFocusList.Clear();
            mSysMsgList.Clear();
            mConvList.Clear();
            // Unlike the lists, the unread counts get a new object. A caller still holding the one
            // returned earlier by UnKnowMsg keeps the old counts and no longer sees updates.
            mUnKnowMsg = new UnKnowMsgBean();
        }

        public AsyncObservableCollection<FriendItem> getFriendList()
        {
            return mFriendList;
        }

        public AsyncObservableCollection<FriendItem> getBlackList()
        {
            return mBlackList;
        }

        public AsyncObservableCollection<FriendItem> getFocusList()
        {
            return mFocusList;
        }

        public AsyncObservableCollection<SysMsgBean> getSysMsgList()
        {
            return mSysMsgList;
        }

        public AsyncObservableCollection<Conversation> getConvMsgRecordList()
        {
            return mConvList;
        }

        public UnKnowMsgBean UnKnowMsg()
        {
            return mUnKnowMsg;
        }

        public bool isFocus(long id)
        {
            return GetFriendItemInFocusList(id) != null;
        }

        public bool isFriend(long id)
        {
            return GetFriendItemInFriendList(id) != null;
        }

        public bool isBlock(long id)
        {
            return GetFriendItemInBlackList(id) != null;
        }

        public bool IsInConvList(long id)
        {
            // Conversation ids are compared as text, so id 42 looks up conv_id "42"; an id stored
            // in any other form is not found.
            return GetConversationInConvList("" + id) != null;
        }

        public FriendItem GetFriendItemInFriendList(long id)
        {
            // This is a linear scan by Id; if the list holds the same id twice, only the first
            // entry is found.
            return mFriendList.FirstOrDefault(f => f.Id == id);
        }

        public FriendItem GetFriendItemInFocusList(long id)
        {
            return mFocusList.FirstOrDefault(f => f.Id == id);
        }

        public FriendItem GetFriendItemInBlackList(long id)
        {
            return mBlackList.FirstOrDefault(f => f.Id == id);
        }

        public Conversation GetConversationInConvList(string conv_id)
        {
            return mConvList.FirstOrDefault(c => c.conv_id == conv_id);
        }
    }
}
