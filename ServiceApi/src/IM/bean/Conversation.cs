using System.Linq;
using ServiceApi.Bean;

namespace ServiceApi.IM.bean
{
    /// <summary>
    /// One IM conversation as the lists and chat windows show it: the peer, the last message, the
    /// messages of this session (newMsgLst, oldest first) and the record (RecordMsgLst, newest
    /// first) read page by page.
    /// </summary>
    public class Conversation : BaseBean
    {
        /// <summary>Messages a record page holds.</summary>
        public const int RecordPageSize = 50;

        private string id, convId, convType, lastMsg, roomNameTalkerIn;
        private MessageBean lastMessage;
        private FriendItem friend;
        private int unreadNum, currentPage;
        private bool isTalking, isOpenRecord, isFirstLoad, isInitedRecord, hasEarliestMsg;

        public string Id { get => id; set { id = value; NotifyPropertyChanged("Id"); } }
        public string conv_id { get => convId; set { convId = value; NotifyPropertyChanged("conv_id"); } }
        /// <summary>Name of the LibIMSDK.ConversationType value.</summary>
        public string conv_type { get => convType; set { convType = value; NotifyPropertyChanged("conv_type"); } }
        public int conv_unread_num { get => unreadNum; set { unreadNum = value; NotifyPropertyChanged("conv_unread_num"); } }
        public bool conv_is_has_earliestmsg_in_server { get => hasEarliestMsg; set { hasEarliestMsg = value; NotifyPropertyChanged("conv_is_has_earliestmsg_in_server"); } }
        public string LastMsg { get => lastMsg; set { lastMsg = value; NotifyPropertyChanged("LastMsg"); } }
        public MessageBean LastMessage { get => lastMessage; set { lastMessage = value; NotifyPropertyChanged("LastMessage"); } }
        public FriendItem friendItem { get => friend; set { friend = value; NotifyPropertyChanged("friendItem"); } }
        public string RoomNameTalkerIn { get => roomNameTalkerIn; set { roomNameTalkerIn = value; NotifyPropertyChanged("RoomNameTalkerIn"); } }
        public bool IsTalking { get => isTalking; set { isTalking = value; NotifyPropertyChanged("IsTalking"); } }
        public bool IsOpenRecord { get => isOpenRecord; set { isOpenRecord = value; NotifyPropertyChanged("IsOpenRecord"); } }
        public bool IsFirstLoad { get => isFirstLoad; set { isFirstLoad = value; NotifyPropertyChanged("IsFirstLoad"); } }
        public bool IsInitedRecord { get => isInitedRecord; set { isInitedRecord = value; NotifyPropertyChanged("IsInitedRecord"); } }
        /// <summary>Record page shown, from 1.</summary>
        public int CurrentPage { get => currentPage; set { currentPage = value; NotifyPropertyChanged("CurrentPage"); } }

        public AsyncObservableCollection<MessageBean> newMsgLst { get; } = new AsyncObservableCollection<MessageBean>();
        public AsyncObservableCollection<MessageBean> RecordMsgLst { get; } = new AsyncObservableCollection<MessageBean>();
        /// <summary>The record page CurrentPage points at, oldest message first.</summary>
        public AsyncObservableCollection<MessageBean> ShowingRecordMsgLst { get; } = new AsyncObservableCollection<MessageBean>();

        /// <summary>
        /// Refills ShowingRecordMsgLst with page CurrentPage of RecordMsgLst (page 1 holds the
        /// newest RecordPageSize messages).
        /// </summary>
        public void ChangeShowingRecordMsgList()
        {
            int page = CurrentPage < 1 ? 1 : CurrentPage;
            var shown = RecordMsgLst.Skip((page - 1) * RecordPageSize).Take(RecordPageSize).Reverse().ToList();
            ShowingRecordMsgLst.Clear();
            ShowingRecordMsgLst.AddRange(shown);
        }
    }
}
