/*
 * Keeps the signed-in user's quick-reply texts in an observable list and stores them as JSON in
 * the core settings. The storage key is a fixed prefix plus the master profile id, so each user
 * has a separate set. Each change edits the list, saves it, then calls InitData, which reads the
 * JSON back and refills the same list instance. The in-memory list therefore matches what was
 * saved. Replies stays empty until InitData is first called.
 */
using LibCore;
using LibCore.Service;
using LibCoreUtils.Utils;
using ServiceApi.IM;
using ServiceApi.Room.Bean;
using ServiceApi.User;
using System.Collections.Generic;
using System.Linq;

namespace ServiceApi.Room.Session
{
    public class FastReplyInfo
    {
        private const string FAST_REPLY_KEY = "fast_reply_key";

        private AsyncObservableCollection<Reply> Replies = new AsyncObservableCollection<Reply>();


        public AsyncObservableCollection<Reply> GetReplies()
        {
            return Replies;
        }

        /// <summary>
        /// 初始化快速回复数据
        /// </summary>
        public void InitData()
        {
            AsyncObservableCollection<Reply> replies = GetFastReplies();
            // The list is emptied even when nothing is stored, so a missing or empty save leaves
            // no replies.
            Replies.Clear();
            // 初始化内存数据
            if (replies != null && replies.Count > 0)
            {
                foreach (var reply in replies)
                {
                    Replies.Add(reply);
                }
            }
        }

        /// <summary>
        /// 添加快速回复
        /// </summary>
        /// <param name="content"></param>
        public void AddReply(string content)
        {
            // A reply with the same content is reused from Replies; Contains is then true and
            // nothing changes, which keeps duplicates out. New replies are inserted at the front.
            Reply reply = GetReply(content);
            if (reply == null)
            {
                reply = new Reply() { Content = content, IsFocus = false };
            }
            // 检查当前列表中是否存在快速回复
            if (!Replies.Contains(reply))
            {
                Replies.Insert(0, reply);
                SaveFastReplies();
                InitData();
            }
        }

        /// <summary>
        /// 修改快速回复
        /// </summary>
        /// <param name="index"></param>
        /// <param name="reply"></param>
        public void ModifyReply(int index, Reply reply)
        {
            // Applies only when index is below the count; the entry is replaced whole, then saved
            // and reloaded.
            if (Replies.Count > index)
            {
                Replies[index] = reply;
                SaveFastReplies();
                InitData();
            }
        }

        /// <summary>
        /// 删除快速回复
        /// </summary>
        /// <param name="reply"></param>
        public void DeleteReply(Reply reply)
        {
            if (Replies.Contains(reply))
            {
                Replies.Remove(reply);
                SaveFastReplies();
                InitData();
            }
        }

        /// <summary>
        /// 获取快速回复
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private Reply GetReply(string content)
        {
            foreach (var reply in Replies)
            {
                if (reply.Content.Equals(content))
                {
                    return reply;
                }
            }
            return null;
        }

        /// <summary>
        /// 保存快速回复
        /// </summary>
        private void SaveFastReplies()
        {
            string json = JsonUtils.Encode(Replies);
            CoreValue.Instance.CoreSettings.SetStringValue(GetFastReplyKey(), json);
        }

        private AsyncObservableCollection<Reply> GetFastReplies()
        {
            // An empty string is the default when nothing has been saved; InitData handles a null
            // or empty decode result.
            string json = CoreValue.Instance.CoreSettings.GetStringValue(GetFastReplyKey(), "");
            return JsonUtils.DecodeObj<AsyncObservableCollection<Reply>>(json);
        }

        private string GetFastReplyKey()
        {
            // Appending the master profile id keeps each account's replies apart on a shared
            // device.
            return FAST_REPLY_KEY + SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;
        }

        public void Clear()
        {
            // Clears memory only; the saved JSON remains, and a later InitData restores it.
            Replies.Clear();
        }
    }
}
