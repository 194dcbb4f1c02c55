/*
 * Buffers chat messages and gift messages in two separate observable collections, each trimmed
 * from the front so it stays bounded. Changes to the chat list happen under a lock on that
 * collection. LastRefreshTime records when the last chat message arrived.
 */
using LibCore;
using LibCore.Service;
using ServiceApi.Bean;
using System.Collections.ObjectModel;

namespace ServiceApi.Room.Session
{
    /// <summary>
    /// 聊天信息
    /// </summary>
    public class TalkInfo : BaseBean
    {
        /// <summary>
        /// Chat is trimmed only once the count exceeds 240, and then by 60 at a time, so the list
        /// peaks at 241 entries.
        /// </summary>
        private readonly int MAX_MSG_SIZE = 240;
        private readonly int MAX_MSG_SIZE_REMOVE_ONCE = 60;

        /// <summary>
        /// A plain ObservableCollection, changed only under a lock on the collection itself; the
        /// talk view binds it with that same lock (BindingOperations.EnableCollectionSynchronization).
        /// </summary>
        private ObservableCollection<TalkMessage> talkMessages = new ObservableCollection<TalkMessage>();

        private AsyncObservableCollection<TalkMessage> GiftTalkMessages = new AsyncObservableCollection<TalkMessage>();

        private int _Deleting = 0;

        public System.DateTime LastRefreshTime { get; set; }

        /// <summary>
        /// 创建实例
        /// </summary>
        public TalkInfo()
        {
            this.LastRefreshTime = System.DateTime.Now;
        }

        /// <summary>
        /// Trims, stamps and appends all inside one lock, so another thread never sees a
        /// half-trimmed list. For example, at 241 entries the next call removes the 60 oldest
        /// (leaving 181) and then appends, giving 182. ReceiveMsgTime is overwritten with local
        /// time on every message.
        /// </summary>
        public void AddMessage(TalkMessage talkMessage)
        {
            lock (this.talkMessages)
            {
                if (talkMessages.Count > MAX_MSG_SIZE)
                {
                    for (int i = 0; i < MAX_MSG_SIZE_REMOVE_ONCE; i++)
                    {
                        this.talkMessages.RemoveAt(0);
                    }
                }
                talkMessage.ReceiveMsgTime = System.DateTime.Now;
                this.talkMessages.Add(talkMessage);
                this.LastRefreshTime = System.DateTime.Now;
            }
        }
        public ObservableCollection<TalkMessage> GetTalkMessages()
        {
            return this.talkMessages;
        }


        /// <summary>
        /// Gift messages lose one oldest entry per call once there are more than 300, so the list
        /// settles at 301. This path takes no lock.
        /// </summary>
        public void AddGiftMessage(TalkMessage talkMessage)
        {     
            if (this.GiftTalkMessages.Count > 300)
            {
                this.GiftTalkMessages.RemoveAt(0);
            }
            this.GiftTalkMessages.Add(talkMessage);
        }
        public AsyncObservableCollection<TalkMessage> GetGiftTalkMessages()
        {
            return this.GiftTalkMessages;
        }
        /// <summary>
        /// Only the chat list is cleared under its lock. LastRefreshTime is left unchanged.
        /// </summary>
        public void Clear()
        {
            lock (this.talkMessages)
            {
                this.talkMessages.Clear();
            }
            this.GiftTalkMessages.Clear();
        }
    }
}
