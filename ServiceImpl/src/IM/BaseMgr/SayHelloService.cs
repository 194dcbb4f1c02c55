/*
 * Handles greetings for the IM layer: server requests, a cached SayHelloSession and push messages.
 * Each request method sends a protobuf request through its command class. On success it updates
 * the session's dictionaries and observable collections, then publishes
 * GreetContentListChangeEvent so views refresh. ChangeNullItem pads the custom greeting list up to
 * mMaxCustomSize with negative-id placeholder entries, which each later edit strips and rebuilds.
 * After startListen, OnPush appends new-user broadcasts (200200) to a capped list and forwards
 * them and greet notices (200201) as events.
 */
using Google.Protobuf;
using LibCoreUtils.Utils;
using Log;
using Stylet;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using static ServiceApi.IM.Event.SayHelloEvent;
using ServiceApi.Utils;
using ServiceApi.User;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Protocol.Api.UserStatus;
using Protocol;
using Pb;
using ServiceApi.IM.Event;

namespace ServiceImpl.IM.BaseMgr
{
    /// <summary>
    /// 打招呼service接口
    /// </summary>
    public class SayHelloService : ISayHelloService, IMarsPushObserver
    {
        private const string TAG = "IMService_SayHelloService";

        /// <summary>
        /// The only state this service keeps; getSayHelloSession returns this same object, so every
        /// caller reads and binds to the collections updated here.
        /// </summary>
        private SayHelloSession mSayHelloSession = new SayHelloSession();

        /** 招呼列表中展示的新人个数 **/
        public int UserListSize = 8;

        public SayHelloService()
        {
        }

        #region IService

        /****  前端接口  *****/

        // 事件监听接口
        public void startListen()
        {
            // OnPush handles exactly these two command ids, so stopListen must remove both to stop
            // the pushes.
            MarsPushMgr.AddObserver(200200, this);
            MarsPushMgr.AddObserver(200201, this);
        }

        // 取消事件监听订阅
        public void stopListen()
        {
            MarsPushMgr.DelObserver(200200, this);
            MarsPushMgr.DelObserver(200201, this);
        }

        #endregion

        #region 功能/请求接口
        /// <summary>
        /// 接受好友招呼
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public async Task<NetworkError> AcceptGreet(string content)
        {
            AcceptGreetReq req = new AcceptGreetReq()
            {
                Content = content
            };

            // The content is sent unchanged and only the error is returned; the session cache is
            // not touched.
            NetworkResult<AcceptGreetRes> ret = await new AcceptGreet(req).Execute<AcceptGreetRes>();

            return ret.Error;
        }
        /// <summary>
        /// 取消好友招呼
        /// </summary>
        /// <returns></returns>
        public async Task<NetworkError> CancelGreet()
        {
            CancelGreetReq req = new CancelGreetReq();

            // Like AcceptGreet, this only reports the request's error and leaves the session
            // unchanged.
            NetworkResult<CancelGreetRes> ret = await new CancelGreet(req).Execute<CancelGreetRes>(); ;

            return ret.Error;
        }
        /// <summary>
        /// 获取好友招呼内容列表
        /// </summary>
        /// <returns></returns>
        public async Task<NetworkError> GetGreetContentList()
        {
            GreetContentListReq req = new GreetContentListReq();

            NetworkResult<GreetContentListRes> ret = await new GreetContentList(req).Execute<GreetContentListRes>();

            if (ret.IsSuccess)
            {
                // The server's limit drives the placeholder count and the "n/max" title built in
                // ChangeNullItem.
                mSayHelloSession.mMaxCustomSize = ret.Response.CustomSize;
                // An empty JSON string skips the decode, so the previously cached system list
                // stays in place instead of being cleared.
                if (!string.IsNullOrEmpty(ret.Response.SystemContent.ToString()))
                {
                    mSayHelloSession.mSysGreetContentList = JsonUtils.DecodeObj<ArrayList>(ret.Response.SystemContent.ToString());
                }
                if (!string.IsNullOrEmpty(ret.Response.List.ToString()))
                {
                    mSayHelloSession.mUserGreetContentList = JsonUtils.DecodeObj<Dictionary<int, string>>(ret.Response.List.ToString());
                }

                // Rebuilds both observable collections from the freshly decoded data; the user
                // collection is rebuilt again in ChangeNullItem once placeholders are added.
                paramsListResult(mSayHelloSession.mSysGreetContentList, mSayHelloSession.getSysGreetContentList());
                paramsDicResult(mSayHelloSession.mUserGreetContentList, mSayHelloSession.getUserGreetContentList());

                // The system-greeting button shows only when at least one system greeting exists,
                // so an empty list hides it.
                if (mSayHelloSession.mSysGreetContentList.Count > 0)
                {
                    mSayHelloSession.mCommonControlData.SysBtnVisible = Visibility.Visible;
                }
                else
                {
                    mSayHelloSession.mCommonControlData.SysBtnVisible = Visibility.Collapsed;
                }

                // 更新CustomList数据
                ChangeNullItem();
                
                EventBus.Publish(new GreetContentListChangeEvent());
            }

            return ret.Error;
        }
        /// <summary>
        /// 解析自定义列表信息
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="tagList"></param>
        /// <returns></returns>
        private ObservableCollection<QuickWordListItem> paramsDicResult(Dictionary<int, string> dic, ObservableCollection<QuickWordListItem> tagList)
        {
            // Clearing and refilling the same collection instance, rather than replacing it, keeps
            // any UI binding to it attached.
            tagList.Clear();

            foreach (KeyValuePair<int, string> kv in dic)
            {
                // Keys of zero or below mark placeholder slots. For example, key -2 gives
                // IsNullItem true and IsChecked false, even if its text matched the default word.
                QuickWordListItem item = new QuickWordListItem()
                {
                    Id = kv.Key,
                    Content = kv.Value,
                    EditBtnVisible = Visibility.Visible,
                    IsNullItem = (kv.Key > 0 ? false : true),
                    IsChecked = ((kv.Value.Equals(mSayHelloSession.mSysDefaultWord) && (kv.Key > 0)) ? true : false)
                };

                tagList.Add(item);
            }
            return tagList;
        }
        /// <summary>
        /// 解析系统和自定义列表
        /// </summary>
        /// <param name="list"></param>
        /// <param name="tagList"></param>
        /// <returns></returns>
        private ObservableCollection<QuickWordListItem> paramsListResult(ArrayList list, ObservableCollection<QuickWordListItem> tagList)
        {
            tagList.Clear();

            // System entries get positional ids 0, 1, 2… in list order, not server ids, so they
            // never collide with the negative placeholder keys.
            int i = 0;

            foreach (object one in list)
            {
                QuickWordListItem item = new QuickWordListItem()
                {
                    Id = i,
                    Content = one.ToString(),
                    EditBtnVisible = Visibility.Collapsed,
                    IsNullItem = false
                };

                // string.Equals is an exact ordinal match; if several entries equal the default
                // word, all of them are checked.
                if (item.Content.Equals(mSayHelloSession.mSysDefaultWord))
                {
                    item.IsChecked = true;
                }
                else
                {
                    item.IsChecked = false;
                }

                tagList.Add(item);

                i++;
            }
            return tagList;
        }
        /// <summary>
        /// 添加/修改招呼内容
        /// </summary>
        /// <param name="content"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<NetworkError> AddGreetContent(int id, string content)
        {
            AddGreetContentReq req = new AddGreetContentReq() {
                Id = id,
                Content = content
            };

            NetworkResult<AddGreetContentRes> ret = await new AddGreetContent(req).Execute<AddGreetContentRes>();

            if (ret.IsSuccess)
            {
                // If the server's id already exists, this is an edit in place. Otherwise the id
                // passed in, such as a placeholder, is dropped and the new id added. Example: max
                // 5 with 2 real entries and placeholders -1..-3; adding with id -1 returns id 10,
                // removes -1 (count 4), then adds 10.
                if (mSayHelloSession.mUserGreetContentList.ContainsKey(ret.Response.Id))
                {
                    mSayHelloSession.mUserGreetContentList[ret.Response.Id] = req.Content;
                }
                else
                {
                    if (mSayHelloSession.mUserGreetContentList.ContainsKey(id))
                    {
                        mSayHelloSession.mUserGreetContentList.Remove(id);
                    }
                    // The entry is stored locally only while the count, placeholders included, is
                    // below the server limit.
                    if (mSayHelloSession.mUserGreetContentList.Count < mSayHelloSession.mMaxCustomSize)
                    {
                        mSayHelloSession.mUserGreetContentList.Add(ret.Response.Id, req.Content);
                    }
                }
                ChangeNullItem();
                EventBus.Publish(new GreetContentListChangeEvent());
            }

            return ret.Error;
        }
        /// <summary>
        /// 删除招呼内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<NetworkError> DelGreetContent(int id)
        {
            DelGreetContentReq req = new DelGreetContentReq()
            {
                Id = id
            };

            NetworkResult<DelGreetContentRes> ret = await new DelGreetContent(req).Execute<DelGreetContentRes>();

            if (ret.IsSuccess)
            {
                // Removal is local only after the server confirms; ChangeNullItem then adds a
                // placeholder back to refill the freed slot.
                if (mSayHelloSession.mUserGreetContentList.ContainsKey(req.Id))
                {
                    mSayHelloSession.mUserGreetContentList.Remove(req.Id);
                }
                ChangeNullItem();
                EventBus.Publish(new GreetContentListChangeEvent());
            }

            return ret.Error;
        }
        /// <summary>
        /// 获取sayhello缓存数据
        /// </summary>
        /// <returns></returns>
        public ISayHelloSession getSayHelloSession()
        {
            return mSayHelloSession;
        }

        #endregion

        /// <summary>
        /// Command ids other than the two subscribed ones fall through the switch and are ignored.
        /// </summary>
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            switch(cmdID)
            {
                case 200200:
                    {
                        // The direct cast throws InvalidCastException if a message of another type
                        // arrives under this id.
                        BroadcastNovice result = (BroadcastNovice)message;

                        L.debug(TAG, "onPush GreetNovice " + result);

                        // The session list is updated before the event is published, so handlers
                        // see the trimmed list.
                        paramsBroadcastNovice(result, mSayHelloSession.mNewUserList);

                        EventBus.Publish(new ReceiveGreetNoviceEvent(result));
                    }
                    break;
                case 200201:
                    {
                        BroadcastGreet result = (BroadcastGreet)message;

                        L.debug(TAG, "onPush GreetNotice " + result);

                        EventBus.Publish(new ReceiveGreetNoticeEvent(result));
                    }
                    break;
            }
        }

        /// <summary>
        /// Appends every novice in broadcast order, all sharing the broadcast's ExpireTime, then
        /// drops the oldest from the front.
        /// </summary>
        private ObservableCollection<BeGreetedNewUserItem> paramsBroadcastNovice(BroadcastNovice result, ObservableCollection<BeGreetedNewUserItem> tagList)
        {
            foreach (Novice one in result.List)
            {
                BeGreetedNewUserItem item = UserDataTranslate(one, new BeGreetedNewUserItem(), result.ExpireTime);

                tagList.Add(item);
            }

            // 始终只留8个，比如原来是8个，再加一个，就有9个了
            int removeCount = tagList.Count - UserListSize;
            // Trims the oldest entries from the front so at most UserListSize remain. Each
            // pass removes the current first item, so the first removeCount of the original order
            // go. Example: 10 items and a size of 8 gives removeCount 2,
            // which removes the items originally at 0 and 1.
            for (int i = 0; i < removeCount; i++)
            {
                // Keeps at least one item even when UserListSize is zero or negative.
                if (tagList.Count <= 1)
                {
                    break;
                }
                tagList.RemoveAt(0);
            }

            return tagList;
        }

        /// <summary>
        /// Fills and returns the passed-in item, so callers may pass a fresh or an existing
        /// instance.
        /// </summary>
        public BeGreetedNewUserItem UserDataTranslate(Novice n, BeGreetedNewUserItem data, int expireTime)
        {
            data.PlayerId = n.PlayerId;
            data.PlayerName = n.PlayerName;
            data.Sex = n.Sex;
            data.Icon = PathData.getHeadImgUrl(n.Icon, 4);
            data.ExpireTime = expireTime;
            return data;
        }

        /// <summary>
        /// 刷新自定义列表中的空白项
        /// </summary>
        private void ChangeNullItem()
        {
            // 删除自定义中小于0的项
            List<int> sb = new List<int>();

            // Keys are collected first and removed in a second loop, because removing from a
            // Dictionary while enumerating its Keys throws.
            foreach (int sa in mSayHelloSession.mUserGreetContentList.Keys)
            {
                if (sa < 0)
                {
                    sb.Add(sa);
                }
            }
            foreach (int i in sb)
            {
                mSayHelloSession.mUserGreetContentList.Remove(i);
            }

            string tContent = "自定义（{0}/{1}）";

            // For example, 3 real entries with a limit of 5 gives the title "自定义（3/5）".
            mSayHelloSession.mCommonControlData.Title = string.Format(tContent, mSayHelloSession.mUserGreetContentList.Count, mSayHelloSession.mMaxCustomSize);

            // Zero or negative when the list is full or over the limit, in which case no
            // placeholders are added.
            int tCount = mSayHelloSession.mMaxCustomSize - mSayHelloSession.mUserGreetContentList.Count;

            if (tCount > 0)
            {
                // 添加空白内容
                for (int i = 0; i < tCount; i++)
                {
                    // Placeholder ids run -1, -2, -3…, so they never clash with real ids above
                    // zero. The "无" text is what empty slots display.
                    QuickWordListItem item = new QuickWordListItem()
                    {
                        Id = 0 - i - 1,
                        Content = "无"
                    };
                    mSayHelloSession.mUserGreetContentList.Add(item.Id, item.Content);
                }
            }
            // The collection is reached through the service container rather than mSayHelloSession
            // directly.
            paramsDicResult(mSayHelloSession.mUserGreetContentList, SC.Get<IIMService>().GetSayHelloService().getSayHelloSession().getUserGreetContentList());
        }

        /// <summary>
        /// 插入招呼会话
        /// </summary>
        public void InsertGreetConv()
        {
            // A fixed id of 0 means there is only ever one greeting conversation entry in the
            // list.
            const long GreetId = 0;

            Conversation conv = new Conversation()
            {
                Id = GreetId.ToString(),
                conv_id = GreetId.ToString(),
                LastMsg = "打招呼消息",
                friendItem = new FriendItem()
                {
                    Name = "招呼消息",
                    Head = "pack://application:,,,/Resources/Setting/SayHello/favicon.ico",
                },
                conv_type = LibIMSDK.ConversationType.GREET.ToString()
            };

            // The loop breaks right after Remove, because continuing to enumerate a modified
            // collection throws.
            foreach (var item in SC.Get<IIMService>().getIMSession().getConvMsgRecordList())
            {
                if (item.Id.Equals(conv.Id))
                {
                    SC.Get<IIMService>().getIMSession().getConvMsgRecordList().Remove(item);
                    break;
                }
            }

            // Inserting at index 0 places the greeting conversation at the top of the conversation
            // list.
            SC.Get<IIMService>().getIMSession().getConvMsgRecordList().Insert(0, conv);

            EventBus.Publish(new EventIM.RevGreetEvent(conv));
        }
        
        /// <summary>
        /// 回复打招呼
        /// </summary>
        /// <param name="id"></param>
        public async void ReplyGreet(long id)
        {
            // A reply is sent only for ids flagged by AddToGreetReply. Clearing the flag on
            // success makes later calls for the same id do nothing.
            if ((mSayHelloSession.mGreetReply.ContainsKey(id)) && (mSayHelloSession.mGreetReply[id]))
            {
                ReplyGreetReq req = new ReplyGreetReq() {
                    PlayerId = id
                };

                var ret = await new ReplyGreet(req).Execute<ReplyGreetRes>();
                if (ret.IsSuccess)
                {
                    // On failure the flag stays true, so a later call retries. As async void,
                    // exceptions here cannot be awaited or caught by the caller.
                    mSayHelloSession.mGreetReply[id] = false;
                }
            }
        }

        /// <summary>
        /// Arms ReplyGreet for this player; setting an existing id again simply re-arms it.
        /// </summary>
        public void AddToGreetReply(long id)
        {
            mSayHelloSession.mGreetReply[id] = true;
        }
    }
}
