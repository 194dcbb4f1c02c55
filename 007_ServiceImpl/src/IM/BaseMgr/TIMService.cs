using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LibCore;
using LibCore.Service;
using LibIMSDK;
using Newtonsoft.Json.Linq;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using ServiceApi.IM.Event;
using ServiceApi.User;
using Stylet;

namespace ServiceImpl.IM.BaseMgr
{
    /// <summary>
    /// The IM conversations of the logged-in user over the IM SDK wrapper: conversations live in
    /// the IM session's list, newest first; received messages are added to their conversation
    /// and counted as unread until the conversation is read.
    /// </summary>
    public class TIMService : ITIMService
    {
        private const string TAG = "IMService_TIMService";

        private IMSession mIMSession;
        private ConversionLastMsgManager mLastMsgManager;
        private IMConfig mConfig;
        private long mLoginId;

        public TIMService(IMSession session)
        {
            mIMSession = session;
        }

        public void CreateInitPath()
        {
            Directory.CreateDirectory(CoreValue.Instance.AppIMConfigPath);
        }

        public int initSDK(long c_id)
        {
            mConfig = new IMConfig(c_id);
            Directory.CreateDirectory(mConfig.sdk_config_config_file_path);
            mLastMsgManager = new ConversionLastMsgManager();
            IMSDKComponent._RecvNewMsgCallbackWrap = OnRecvNewMsg;
            return 0;
        }

        public int UnInitSDK()
        {
            mLoginId = 0;
            IMSDKComponent._RecvNewMsgCallbackWrap = null;
            return IMSDKComponent.Uninit();
        }

        public int LoginIM(long id, string sig)
        {
            // A login needs the SDK set up for the same user and a signature from the server.
            if (mConfig == null || id != mIMSession.CurrentId || string.IsNullOrEmpty(sig))
            {
                Log.L.error(TAG, "LoginIM refused for " + id);
                return -1;
            }
            mLoginId = id;
            return 0;
        }

        public bool IsLogined => mLoginId != 0;

        public int CreateConv(string Peer, ConversationType ConvType)
        {
            if (mIMSession.GetConversationInConvList(Peer) == null)
            {
                mIMSession.getConvMsgRecordList().Insert(0, NewConv(Peer, ConvType.ToString()));
            }
            return 0;
        }

        public int ConvDelete(Conversation conv)
        {
            return mIMSession.getConvMsgRecordList().Remove(conv) ? 0 : -1;
        }

        /// <summary>
        /// Puts the conversation at the top of the list, adding it if it is not there.
        /// </summary>
        public void ActivedConv(Conversation conv)
        {
            var list = mIMSession.getConvMsgRecordList();
            if (list.IndexOf(conv) == 0)
            {
                return;
            }
            list.Remove(conv);
            list.Insert(0, conv);
        }

        public int SendMsg(Conversation conv, MessageBean bean)
        {
            if (!IsLogined)
            {
                bean.Is_SendFailed = true;
                return -1;
            }
            ActivedConv(conv);
            mLastMsgManager.updata(conv, bean.Message);
            return 0;
        }

        /// <summary>
        /// History lives in the conversation; the server keeps none beyond it here, so the
        /// conversation is marked as holding its earliest message and shows what it has.
        /// </summary>
        public int GetMsgList(Conversation conversation, int count, bool isForward, bool isRemember)
        {
            conversation.conv_is_has_earliestmsg_in_server = true;
            conversation.ChangeShowingRecordMsgList();
            return 0;
        }

        public int GetUnReadMsgList(Conversation conv)
        {
            return conv.conv_unread_num;
        }

        public void UpLoadMsg(Conversation conv)
        {
            var unKnow = mIMSession.UnKnowMsg();
            unKnow.ConvUnRead = Math.Max(0, unKnow.ConvUnRead - conv.conv_unread_num);
            conv.conv_unread_num = 0;
        }

        public int ReportReaded(Conversation conv, string json_msg_param)
        {
            conv.conv_unread_num = 0;
            return 0;
        }

        public async Task<Conversation> GetConversation(string id)
        {
            var conv = mIMSession.GetConversationInConvList(id);
            if (conv == null)
            {
                conv = NewConv(id, ConversationType.kTIMConv_C2C.ToString());
                await InItConvFriendItem(conv);
                mIMSession.getConvMsgRecordList().Insert(0, conv);
            }
            return conv;
        }

        public Conversation GetConversation(FriendItem friendItem)
        {
            var conv = mIMSession.GetConversationInConvList("" + friendItem.Id);
            if (conv == null)
            {
                conv = NewConv("" + friendItem.Id, ConversationType.kTIMConv_C2C.ToString());
                conv.friendItem = friendItem;
                mIMSession.getConvMsgRecordList().Insert(0, conv);
            }
            return conv;
        }

        /// <summary>
        /// The peer's item comes from the friend or focus list, else from the peer's profile.
        /// </summary>
        public async Task<FriendItem> InItConvFriendItem(Conversation conversation)
        {
            long id = long.Parse(conversation.conv_id);
            var item = mIMSession.GetFriendItemInFriendList(id) ?? mIMSession.GetFriendItemInFocusList(id);
            if (item == null)
            {
                var user = await SC.Get<IUserService>().getProfileManager().queryUserInfo(id);
                if (user == null)
                {
                    return conversation.friendItem;
                }
                item = new FriendItem { Id = user.Id, Name = user.Name, Head = user.Icon, Sex = (int)user.Sex, Sign = user.Signature, RoomId = user.RoomId };
            }
            conversation.friendItem = item;
            return item;
        }

        private Conversation NewConv(string peer, string type)
        {
            return new Conversation { Id = "" + mIMSession.CurrentId, conv_id = peer, conv_type = type };
        }

        /// <summary>
        /// Messages from the SDK: a JSON array of messages. Text is taken from the text elements;
        /// a message not newer than the last one seen in its conversation is dropped.
        /// </summary>
        public void OnRecvNewMsg(string json_msg_array)
        {
            foreach (JObject m in JArray.Parse(json_msg_array))
            {
                var msg = new Message
                {
                    message_conv_id = (string)m["message_conv_id"],
                    message_sender = (string)m["message_sender"],
                    message_client_time = (long?)m["message_client_time"] ?? 0,
                    message_server_time = (long?)m["message_server_time"] ?? 0,
                    message_conv_type = (int?)m["message_conv_type"] ?? 1,
                };
                string text = "";
                foreach (var e in (JArray)m["message_elem_array"] ?? new JArray())
                {
                    text += (string)e["text_elem_content"];
                    msg.message_elem_array.Add(new TextElem { text_elem_content = (string)e["text_elem_content"] });
                }
                Execute.OnUIThread(() => AddReceived(msg, text));
            }
        }

        private async void AddReceived(Message msg, string text)
        {
            var conv = await GetConversation(msg.message_conv_id);
            if (!mLastMsgManager.IsNewMessage(conv, msg))
            {
                return;
            }
            mLastMsgManager.updata(conv, msg);
            var bean = new MessageBean
            {
                Id = msg.message_sender,
                Name = conv.friendItem?.Name,
                Icon = conv.friendItem?.Head,
                Content = text,
                Time = DateTime.Now.ToLongTimeString(),
                Message = msg
            };
            conv.LastMsg = text;
            conv.LastMessage = bean;
            conv.newMsgLst.Add(bean);
            conv.RecordMsgLst.Insert(0, bean);
            if (!conv.IsTalking)
            {
                conv.conv_unread_num++;
                mIMSession.UnKnowMsg().ConvUnRead++;
            }
            ActivedConv(conv);
            EventBus.Publish(new EventIM.RevMessageEvent(conv));
        }
    }
}
