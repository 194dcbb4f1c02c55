using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LibCore;
using LibCore.Service;
using LibIMSDK;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using ServiceApi.IM.bean.ImElem.CustomData;
using ServiceApi.IM.Event;
using ServiceApi.User;
using ServiceApi.Utils;
using Stylet;

namespace ServiceImpl.IM.BaseMgr
{
    /// <summary>
    /// The IM conversations of the logged-in user over the IM SDK wrapper: conversations live in
    /// the IM session's list, newest first (the SDK's list is read after the login); sends, login
    /// and history go through the SDK and answer through its callbacks; received messages are
    /// added to their conversation and counted as unread until the conversation is read.
    /// </summary>
    public class TIMService : ITIMService
    {
        private const string TAG = "IMService_TIMService";

        private IMSession mIMSession;
        private ConversionLastMsgManager mLastMsgManager;
        private IMConfig mConfig;
        private long mLoginId;
        private readonly Dictionary<string, Task<FriendItem>> mPeerLookups = new Dictionary<string, Task<FriendItem>>();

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
            int ret = IMSDKComponent.Init(IMConstant.APP_ID, JsonConvert.SerializeObject(mConfig));
            IMSDKComponent.AddRecvNewMsgCallback(OnRecvNewMsg);
            return ret;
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
            return IMSDKComponent.Login("" + id, sig, (code, desc, json) =>
            {
                if (code != 0)
                {
                    Log.L.error(TAG, "LoginIM failed: " + code + " " + desc);
                    return;
                }
                mLoginId = id;
                LoadConvList();
            });
        }

        public void LogoutIM()
        {
            if (!IsLogined)
            {
                return;
            }
            mLoginId = 0;
            IMSDKComponent.Logout((code, desc, json) => Log.L.info(TAG, "LogoutIM " + code + " " + desc));
        }

        /// <summary>
        /// The SDK's conversations (a JSON array) join the list behind those already there.
        /// </summary>
        private void LoadConvList()
        {
            IMSDKComponent.ConvGetConvList((code, desc, json) =>
            {
                if (code != 0)
                {
                    Log.L.error(TAG, "ConvGetConvList failed: " + code + " " + desc);
                    return;
                }
                foreach (JObject c in JArray.Parse(json))
                {
                    Execute.OnUIThread(() => AddConvFromSDK(c));
                }
            });
        }

        private async void AddConvFromSDK(JObject c)
        {
            string peer = (string)c["conv_id"];
            if (mIMSession.GetConversationInConvList(peer) != null)
            {
                return;
            }
            var conv = NewConv(peer, ((ConversationType)((int?)c["conv_type"] ?? 1)).ToString());
            conv.conv_unread_num = (int?)c["conv_unread_num"] ?? 0;
            mIMSession.UnKnowMsg().ConvUnRead += conv.conv_unread_num;
            mIMSession.getConvMsgRecordList().Add(conv);
            await InItConvFriendItem(conv);
            if (c["conv_last_msg"] is JObject last)
            {
                conv.LastMessage = ToBean(conv, ParseMessage(last));
                conv.LastMsg = conv.LastMessage.Content;
            }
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

        /// <summary>
        /// Leaves the list at once, its unread with it; the SDK deletes it on the server too.
        /// </summary>
        public int ConvDelete(Conversation conv)
        {
            if (!mIMSession.getConvMsgRecordList().Remove(conv))
            {
                return -1;
            }
            DropUnread(conv);
            return IMSDKComponent.ConvDelete(conv.conv_id, ConvType(conv), (code, desc, json) =>
            {
                if (code != 0) Log.L.error(TAG, "ConvDelete failed: " + code + " " + desc);
            });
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
            int ret = IMSDKComponent.MsgSendNewMsg(conv.conv_id, ConvType(conv), JsonConvert.SerializeObject(bean.Message), (code, desc, json) =>
            {
                if (code != 0)
                {
                    Log.L.error(TAG, "SendMsg failed: " + code + " " + desc);
                    bean.Is_SendFailed = true;
                    return;
                }
                mLastMsgManager.updata(conv, bean.Message);
            });
            if (ret != 0)
            {
                bean.Is_SendFailed = true;
            }
            return ret;
        }

        private static ConversationType ConvType(Conversation conv)
        {
            return Enum.TryParse(conv.conv_type, out ConversationType type) ? type : ConversationType.kTIMConv_C2C;
        }

        /// <summary>
        /// Asks the SDK for count messages before the oldest one the record holds; they join the
        /// record's end (it is newest first). Fewer than asked means the server has no earlier
        /// ones. The record page is shown again when the answer is in.
        /// </summary>
        public int GetMsgList(Conversation conversation, int count, bool isForward, bool isRemember)
        {
            var param = new JObject
            {
                ["msg_getmsglist_param_count"] = count,
                ["msg_getmsglist_param_is_forward"] = isForward,
                ["msg_getmsglist_param_is_ramble"] = isRemember,
            };
            var records = conversation.RecordMsgLst;
            if (records.Count > 0)
            {
                param["msg_getmsglist_param_last_msg"] = JObject.FromObject(records[records.Count - 1].Message);
            }
            return IMSDKComponent.MsgGetMsgList(conversation.conv_id, ConvType(conversation), param.ToString(Formatting.None), (code, desc, json) =>
            {
                Execute.OnUIThread(() =>
                {
                    if (code != 0)
                    {
                        Log.L.error(TAG, "GetMsgList failed: " + code + " " + desc);
                    }
                    else
                    {
                        var got = JArray.Parse(json);
                        foreach (JObject m in got)
                        {
                            conversation.RecordMsgLst.Add(ToBean(conversation, ParseMessage(m)));
                        }
                        conversation.conv_is_has_earliestmsg_in_server = got.Count < count;
                    }
                    conversation.ChangeShowingRecordMsgList();
                });
            });
        }

        public int GetUnReadMsgList(Conversation conv)
        {
            return conv.conv_unread_num;
        }

        /// <summary>
        /// Reading a conversation clears its unread count and reports the read to the server up
        /// to its last message, also one that came while the chat was open and was not counted.
        /// </summary>
        public void UpLoadMsg(Conversation conv)
        {
            if (conv.LastMessage == null)
            {
                return;
            }
            DropUnread(conv);
            ReportReaded(conv, JsonConvert.SerializeObject(conv.LastMessage?.Message));
        }

        private void DropUnread(Conversation conv)
        {
            var unKnow = mIMSession.UnKnowMsg();
            unKnow.ConvUnRead = Math.Max(0, unKnow.ConvUnRead - conv.conv_unread_num);
            conv.conv_unread_num = 0;
        }

        public int ReportReaded(Conversation conv, string json_msg_param)
        {
            conv.conv_unread_num = 0;
            return IMSDKComponent.MsgReportReaded(conv.conv_id, ConvType(conv), json_msg_param, (code, desc, json) =>
            {
                if (code != 0) Log.L.error(TAG, "ReportReaded failed: " + code + " " + desc);
            });
        }

        /// <summary>
        /// A new conversation is in the list at once; its callers, the later ones too, go on in
        /// turn once the lookup of its peer has answered.
        /// </summary>
        public async Task<Conversation> GetConversation(string id)
        {
            var conv = mIMSession.GetConversationInConvList(id);
            if (conv == null)
            {
                conv = NewConv(id, ConversationType.kTIMConv_C2C.ToString());
                mIMSession.getConvMsgRecordList().Insert(0, conv);
                mPeerLookups[id] = InItConvFriendItem(conv);
            }
            if (mPeerLookups.TryGetValue(id, out var lookup))
            {
                await lookup;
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
                if (user.Id == 0)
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
        /// Messages from the SDK: a JSON array of messages, each element parsed by its type; a
        /// message not newer than the last one seen in its conversation is dropped.
        /// </summary>
        public void OnRecvNewMsg(string json_msg_array)
        {
            foreach (JObject m in JArray.Parse(json_msg_array))
            {
                var msg = ParseMessage(m);
                Execute.OnUIThread(() => AddReceived(msg));
            }
        }

        private static Message ParseMessage(JObject m)
        {
            var msg = new Message
            {
                message_conv_id = (string)m["message_conv_id"],
                message_sender = (string)m["message_sender"],
                message_client_time = (long?)m["message_client_time"] ?? 0,
                message_server_time = (long?)m["message_server_time"] ?? 0,
                message_conv_type = (int?)m["message_conv_type"] ?? 1,
                message_is_from_self = (bool?)m["message_is_from_self"] ?? false,
            };
            foreach (JObject e in (JArray)m["message_elem_array"] ?? new JArray())
            {
                msg.message_elem_array.Add(ParseElem(e));
            }
            return msg;
        }

        private static Elem ParseElem(JObject e)
        {
            switch ((int?)e["elem_type"] ?? 0)
            {
                case (int)Elem.ElemType.Text:
                    return e.ToObject<TextElem>();
                case (int)Elem.ElemType.Image:
                    return e.ToObject<ImageElem>();
                case (int)Elem.ElemType.Custom:
                    var custom = e.ToObject<CustomElem>();
                    if (custom.custom_elem_desc == ((int)ImCustomMsgType.INVITE).ToString())
                    {
                        custom.bindData = JsonConvert.DeserializeObject<InviteBean>(custom.custom_elem_data);
                    }
                    else if (custom.custom_elem_desc == ((int)ImCustomMsgType.TEMPLATE).ToString())
                    {
                        custom.bindData = JsonConvert.DeserializeObject<GreetBean>(custom.custom_elem_data);
                    }
                    return custom;
                default:
                    return e.ToObject<Elem>();
            }
        }

        /// <summary>
        /// The chat row of a message: text as it is, a picture as [图片] with its thumbnail, an
        /// invitation or greeting as its content.
        /// </summary>
        private MessageBean ToBean(Conversation conv, Message msg)
        {
            string text = "";
            string thumb = null;
            foreach (var e in msg.message_elem_array)
            {
                if (e is TextElem t) text += t.text_elem_content;
                if (e is ImageElem i) { text += "[图片]"; thumb = i.image_elem_thumb_url; }
                if (e is CustomElem c) text += (c.bindData as InviteBean)?.content ?? (c.bindData as GreetBean)?.content;
            }
            var master = SC.Get<IUserService>().getUserSession().GetMasterProfile();
            return new MessageBean
            {
                Id = msg.message_sender,
                Name = msg.message_is_from_self ? master.Name : conv.friendItem?.Name,
                Icon = msg.message_is_from_self ? PathData.getHeadImgUrl(master.Icon, 0) : conv.friendItem?.Head,
                Content = text,
                ThumpImage = thumb,
                Time = DateTimeOffset.FromUnixTimeSeconds(msg.message_client_time).LocalDateTime.ToLongTimeString(),
                Message = msg
            };
        }

        private async void AddReceived(Message msg)
        {
            var conv = await GetConversation(msg.message_conv_id);
            if (!mLastMsgManager.IsNewMessage(conv, msg))
            {
                return;
            }
            mLastMsgManager.updata(conv, msg);
            var bean = ToBean(conv, msg);
            string text = bean.Content;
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
