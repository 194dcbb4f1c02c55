/*
 * Collects system notices for the current account into the session's system-message list and keeps
 * a JSON copy of that list in per-account settings. Entries come from three places: pushes
 * received through OnPush after startListen has registered this observer, a server history query,
 * and black-top gift events. History is loaded by queryLocalHistoryMsgMail, which restores the
 * cached list and then asks the server for mail newer than the stored time. Every new entry passes
 * through AddSysMsg, which drops duplicates, caps the list and records the entry's time;
 * FlushMsgStorage writes the list back. Most list changes take the static readWriteMsgLock.
 */
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCoreUtils.Utils;
using Log;
using Protocol.Api.User;
using ServiceApi.IM;
using ServiceApi.IM.BaseMgr;
using ServiceApi.IM.bean;
using ServiceApi.Utils;
using Stylet;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ServiceImpl.IM.BaseMgr
{
    /// <summary>
    /// Receives pushes as an IMarsPushObserver and gift events from the event bus. The constructor
    /// subscribes to the bus, but pushes arrive only between startListen and stopListen.
    /// </summary>
    public class SysMessageService : ISysMessageService, IMarsPushObserver, IHandle<ServiceApi.Gift.GiftEvent.GiftGlobalEvent>
    {
        private IMSession mIMSession;
        /// <summary>
        /// Upper bound on the in-memory list kept by AddSysMsg.
        /// </summary>
        const int MAX_SIZE = 30;
        /// <summary>
        /// Static, so every instance shares it. FlushMsgStorage also locks it and is called while
        /// it is already held, which works because C# locks are re-entrant on the same thread.
        /// </summary>
        private static readonly object readWriteMsgLock = new Object();
        /// <summary>
        /// Settings key that holds the CreateAt of the most recently added entry; queryFromServer
        /// sends it to the server as LastReadTime.
        /// </summary>
        public static string SYSTEM_MSG_LAST_DEL_TIME = "system_msg_last_del_time";
        public SysMessageService(IMSession iMSession)
        {
            EventBus.Subscribe(this);
            this.mIMSession = iMSession;
        }

        /// <summary>
        /// Registers this instance for the three system command ids; stopListen removes the same
        /// three.
        /// </summary>
        public void startListen()
        {
            MarsPushMgr.AddObserver((int)Pb.SystemCmdId.SysmessageCmdId, this);
            MarsPushMgr.AddObserver((int)Pb.SystemCmdId.NoticeCmdId, this);
            MarsPushMgr.AddObserver((int)Pb.SystemCmdId.SystemMailCmdId, this);
        }

        public void stopListen()
        {
            MarsPushMgr.DelObserver((int)Pb.SystemCmdId.SysmessageCmdId, this);
            MarsPushMgr.DelObserver((int)Pb.SystemCmdId.NoticeCmdId, this);
            MarsPushMgr.DelObserver((int)Pb.SystemCmdId.SystemMailCmdId, this);
        }

        /// <summary>
        /// Orders mail by CreateAt in ascending order, so the oldest comes first.
        /// </summary>
        private class SysMessageSort : IComparer<Pb.MailMsg>
        {
            public int Compare(Pb.MailMsg x, Pb.MailMsg y)
            {
                return x.CreateAt.CompareTo(y.CreateAt);
            }
        }

        /// <summary>
        /// JSON of the message list, stored under a key ending in the session's current id so that
        /// each account has its own cache. A read returns an empty string when nothing is stored.
        /// </summary>
        private string LocalMsgStorage
        {
            set { CoreValue.Instance.CoreSettings.SetStringValue("SysMsg_Local_" + mIMSession.CurrentId, value); }
            get { return CoreValue.Instance.CoreSettings.GetStringValue("SysMsg_Local_" + mIMSession.CurrentId, ""); }
        }

        /// <summary>
        /// 一参数Push 
        /// </summary>
        public void OnPush(int cmdID, Google.Protobuf.IMessage message, IDictionary<string, string> opt)
        {
            // SysmessageCmdId and SystemMailCmdId pushes become list entries; NoticeCmdId pushes
            // are only logged.
            switch (cmdID)
            {
                case (int)Pb.SystemCmdId.SysmessageCmdId:
                    var msg = message as Pb.SystemMsgNotice;
                    Log.L.info(this, "系统消息 - MsgCmdId = {0} , notice = {1}", Pb.SystemCmdId.SysmessageCmdId, msg.ToString());
                    paramsMsgNotice(msg);
                    break;
                case (int)Pb.SystemCmdId.NoticeCmdId:
                    var notice = message as Pb.SystemMsgNotice;
                    Log.L.info(this, "系统消息 - NoticeCmdId = {0} , notice = {1}", Pb.SystemCmdId.NoticeCmdId, notice.ToString());
                    break;
                case (int)Pb.SystemCmdId.SystemMailCmdId:
                    Log.L.info(this, "系统消息 - SystemMail = {0} , notice = {1}", Pb.SystemCmdId.SystemMailCmdId, message.ToString());
                    paramsMail((message as Pb.BroadcastMailMsg).Mail);
                    break;
            }
            // Runs after the switch for every push, including logged-only notices and entries that
            // AddSysMsg drops as duplicates. The unread count can therefore exceed the number of
            // new list entries.
            mIMSession.UnKnowMsg().SysmessageUnRead++;
        }

        /// <summary>
        /// Turns one mail into an entry. The mail's Data bytes are parsed as a SystemMsgNotice to
        /// get the text, route and language, while the id and time come from the mail itself.
        /// </summary>
        private void paramsMail(Pb.MailMsg mail)
        {
            var msgbean = new SysMsgBean();
            var systemMsgNotice = new Pb.SystemMsgNotice();
            systemMsgNotice.MergeFrom(mail.Data);

            msgbean.Id = mail.Id;
            msgbean.Content = systemMsgNotice.Msg;
            msgbean.Routerurl = systemMsgNotice.RouterUrl;
            msgbean.Language = systemMsgNotice.Language.ToString();
            // A zero CreateAt is replaced with the current Unix time, so the entry still has an
            // order key and a date.
            msgbean.CreateAt = mail.CreateAt == 0 ? TimeUtil.GetCurrentTimeUnix() : mail.CreateAt;
            msgbean.Sendtime = TimeUtil.GetDateTimeFrom1970Ticks(msgbean.CreateAt).ToShortDateString();
            Log.L.info(this, "系统消息 - SystemMsgNotice Id = {0} ,  CreateAt = {1} , Sendtime = {2} ", msgbean.Id, msgbean.CreateAt, msgbean.Sendtime);

            ParamsRouatUrlErr errInfo = paramsRouatUrl(msgbean);
            #region 去除解析之前最外层为网页的情况
            // Applies only to mail whose own command is SysmessageCmdId. If the route parsed as an
            // absolute URI with a scheme other than valdero, the entry is marked as a web notice
            // and keeps the URL unchanged. Empty or unparseable routes come back as IsNullStr and
            // are left without a type.
            if (mail.CmdId == (int)Pb.SystemCmdId.SysmessageCmdId && errInfo == ParamsRouatUrlErr.IsNotFenlemexStyle)
            {
                try
                {
                    Uri uri = new Uri(msgbean.Routerurl);
                    msgbean.NoticeType = "web";
                }
                catch (Exception e)
                {
                    Log.L.error(string.Format("尝试创建uri失败 Routerurl:{0} ex:{1}", msgbean.Routerurl, e));
                }
            }
            #endregion
            // The entry is added but not flushed; it reaches storage at the next FlushMsgStorage
            // call.
            AddSysMsg(msgbean);
        }

        /// <summary>
        /// Builds an entry directly from a notice push and uses its SendTime as CreateAt. The route
        /// is stored as received and does not go through paramsRouatUrl.
        /// </summary>
        private void paramsMsgNotice(Pb.SystemMsgNotice no)
        {
            SysMsgBean msgbean = new SysMsgBean();
            msgbean.Content = no.Msg;
            msgbean.Routerurl = no.RouterUrl;
            msgbean.Language = no.Language.ToString();
            msgbean.CreateAt = no.SendTime;
            msgbean.Sendtime = TimeUtil.GetDateTimeFrom1970Ticks(msgbean.CreateAt).ToShortDateString();
            AddSysMsg(msgbean);
        }

        /// <summary>
        /// 解析RouteRul规则
        /// 如果是miz类型就解析并返回成功
        /// 如果不是miz类型就返回IsNotFenlemexStyle
        /// </summary>
        private ParamsRouatUrlErr paramsRouatUrl(SysMsgBean bean)
        {
            // Return codes: IsNullStr for an empty or unparseable route, IsSuccess for any valdero
            // URI even when dyaction matches no branch, and IsNotFenlemexStyle for any other
            // absolute URI.
            if (string.IsNullOrEmpty(bean.Routerurl))
            {
                return ParamsRouatUrlErr.IsNullStr;
            }

            try
            {
                // Relative or malformed strings throw here and end in the catch, which also
                // returns IsNullStr.
                Uri uri = new Uri(bean.Routerurl);
                Log.L.info("uri" + uri.AbsoluteUri);
                //如果已经是miz类型就解析
                if (uri.Scheme == "valdero")
                {
                    string query = uri.Query;
                    string action = HttpUtility.ParseQueryString(query).Get("dyaction");
                    if (action == "web")
                    {
                        string webUrl = HttpUtility.ParseQueryString(query).Get("url");
                        if (!string.IsNullOrEmpty(webUrl))
                        {
                            bean.Routerurl = webUrl;
                            bean.NoticeType = "web";
                        }
                    }
                    else if (action == "room")
                    {
                        string strId = HttpUtility.ParseQueryString(query).Get("roomid");
                        if (!string.IsNullOrEmpty(strId))
                        {
                            // long.Parse throws on a non-numeric id. The catch then returns
                            // IsNullStr and NoticeType stays unset.
                            bean.RoomId = long.Parse(strId);
                            bean.NoticeType = "room";
                        }

                    }
                    else if (action == "velvevik")
                    {
                        string strId = HttpUtility.ParseQueryString(query).Get("playid");
                        if (!string.IsNullOrEmpty(strId))
                        {
                            bean.VelveVikId = long.Parse(strId);
                        }
                        // Unlike the room branch, this branch sets the velvevik type even when
                        // playid is missing.
                        bean.NoticeType = "velvevik";
                    }
                    else if (action == "weekstar")
                    {
                        bean.NoticeType = "weekstar";
                    }
                    else if (action == "setting")
                    {
                        bean.NoticeType = "setting";
                    }
                    return ParamsRouatUrlErr.IsSuccess;
                }
                //如果不是miz类型就按照网页包装 
                else
                {
                    return ParamsRouatUrlErr.IsNotFenlemexStyle;
                }

            }
            catch (Exception e)
            {
                Log.L.info(this, "无效Routerurl Routerurl = {0} , e = {1}", bean.Routerurl, e.ToString());
                return ParamsRouatUrlErr.IsNullStr;
            }
        }

        #region//离线消息获取
        /// <summary>
        /// 本地系统消息 缓存系统消息用于离线查看
        /// </summary>
        public void queryLocalHistoryMsgMail(long id)
        {
            // Runs on a thread-pool task. The JSON decode happens outside the lock; only the swap
            // of the session list is guarded.
            Task.Run(async () =>
            {
                if (!string.IsNullOrEmpty(LocalMsgStorage))
                {
                    var bean = (await JsonUtils.DecodeObjAsync<AsyncObservableCollection<SysMsgBean>>(LocalMsgStorage)) as AsyncObservableCollection<SysMsgBean>;
                    lock (readWriteMsgLock)
                    {
                        // The cached list replaces whatever the session held; the two are not
                        // merged.
                        mIMSession.getSysMsgList().Clear();
                        mIMSession.getSysMsgList().AddRange(bean);
                        Log.L.info(this, "LocalSysMsg Size:{0}", bean.Count);
                    }
                }
                // Called whether or not a cache existed, so the server query always follows the
                // local restore.
                queryFromServer();
            });
        }

        /// <summary>
        /// 在线系统消息
        /// </summary>
        private void queryFromServer()
        {
            // The stored value is the CreateAt of the newest added entry. When nothing is stored,
            // the current time is used, so a first run asks only for mail from now on. The long is
            // narrowed to int for the request.
            int lastReadTime = (int)CoreValue.Instance.CoreSettings.GetLongValue(SYSTEM_MSG_LAST_DEL_TIME, TimeUtil.GetCurrentTimeUnix());
            // Stored times at or below this fixed threshold skip the server query.
            if (lastReadTime > 1562342400)
            {
                Log.L.info(this, "queryHistoryMsgMail Time = {0} ", lastReadTime);
                queryHistoryMsgMail(lastReadTime);
            }
        }

        /// <summary>
        /// 从服务器中读取系统消息
        /// </summary>
        public async void queryHistoryMsgMail(int lastReadTime)
        {
            Pb.ReadMailReq req = new Pb.ReadMailReq
            {
                LastReadTime = lastReadTime
            };
            var request = new ReadMail(req);
            // The method is async void, so callers cannot await it and an exception thrown after
            // this await does not reach them.
            var result = await request.Execute<Pb.ReadMailRes>();
            if (result.IsSuccess)
            {
                Log.L.info(this, "Read HistroyMsg Size:{0} ,From Time:{1}", result.Response.List.Count, lastReadTime);

                if (result.Response.List.Count > 0)
                {
                    List<Pb.MailMsg> maillist = new List<Pb.MailMsg>();
                    maillist.AddRange(result.Response.List);
                    SysMessageSort comparer = new SysMessageSort();
                    // The ascending sort matters because each paramsMail call inserts at index 0.
                    // The newest mail therefore ends up first, and the last AddSysMsg call leaves
                    // SYSTEM_MSG_LAST_DEL_TIME at the newest CreateAt. Example: times 100, 300,
                    // 200 are processed as 100, 200, 300; the list then starts 300, 200, 100 and
                    // the stored time is 300.
                    maillist.Sort(comparer); //排序
                    foreach (Pb.MailMsg mail in maillist)
                    {
                        paramsMail(mail);
                    }
                }
                // Persists after every successful reply, even an empty one, so pushed entries not
                // yet flushed are saved here too.
                FlushMsgStorage();
            }
        }
        #endregion

        /// <summary>
        /// 删除一条系统消息
        /// </summary>
        public void deleteSysMailMsg(SysMsgBean bean)
        {
            lock (readWriteMsgLock)
            {
                // Removal depends on SysMsgBean equality. If nothing matches, the list is
                // unchanged but is still rewritten to storage.
                mIMSession.getSysMsgList().Remove(bean);
                FlushMsgStorage();
            }
        }

        /// <summary>
        /// 删除全部消息
        /// </summary>
        public void deleteAll()
        {
            lock (readWriteMsgLock)
            {
                mIMSession.getSysMsgList().Clear();
                // Clearing the cache makes queryLocalHistoryMsgMail skip the decode.
                // SYSTEM_MSG_LAST_DEL_TIME is kept, so the next server query still starts after
                // the newest entry seen.
                LocalMsgStorage = "";
            }
        }

        /// <summary>
        /// 设置系统消息已读
        /// </summary>      
        public void ReadAll()
        {
            // Zeroes the counter that OnPush increments, then marks each entry read and saves the
            // list.
            mIMSession.UnKnowMsg().SysmessageUnRead = 0;
            for (int i = 0; i < mIMSession.getSysMsgList().Count; i++)
            {
                if (mIMSession.getSysMsgList()[i].Is_Read == false)
                {
                    mIMSession.getSysMsgList()[i].Is_Read = true;
                }
            }
            FlushMsgStorage();
        }

        #region 监听礼物系统不同消息类型 (toicon) 
        public void Handle(ServiceApi.Gift.GiftEvent.GiftGlobalEvent giftGlobalEvent)
        {
            HandleGiftEvent(giftGlobalEvent.GetGiftAnimation());
        }

        private void HandleGiftEvent(ServiceApi.Gift.Bean.GiftAnimation giftAnimation)
        {
            // Only the black-top gift produces an entry; all other gift animations are ignored.
            if (ServiceApi.Gift.GiftConstant.BLACK_TOP_GIFT_ID == giftAnimation.GiftId)
            {
                long roomId = 0;
                // A positive RoomId2 takes priority over RoomId.
                if (giftAnimation.RoomId2 > 0)
                {
                    roomId = giftAnimation.RoomId2;
                }
                else
                {
                    roomId = giftAnimation.RoomId;
                }
                string attention = giftAnimation.SenderName + "在ID:" + roomId + "房间" + "挥洒万金，让" + giftAnimation.ReceiveName + "登上了传说中的黑金头条，瑰丽无双，真是令人窒息的操作！[双击查看]";
                ServiceApi.IM.bean.SysMsgBean attentionBean = new ServiceApi.IM.bean.SysMsgBean();
                attentionBean.Content = attention;
                // The route is the literal blacktop and does not pass through paramsRouatUrl, so
                // NoticeType stays unset.
                attentionBean.Routerurl = "blacktop";
                attentionBean.CreateAt = TimeUtil.GetCurrentTimeUnix();
                attentionBean.Sendtime = TimeUtil.GetDateTimeFrom1970Ticks(attentionBean.CreateAt).ToShortDateString();
                attentionBean.Is_Read = false;
                attentionBean.Language = "2";
                // As with pushes, the entry is not flushed here.
                AddSysMsg(attentionBean);
            }
        }
        #endregion

        #region 内部逻辑方法
        private void AddSysMsg(SysMsgBean bean)
        {
            lock (readWriteMsgLock)
            {
                //过滤已插入的相同信息
                for (int i = 0; i < mIMSession.getSysMsgList().Count; i++)
                {
                    // Duplicates are matched on CreateAt plus Content, not on Id, so the same text
                    // at the same time is kept once. A history mail that already arrived as a push
                    // with the same time and text is dropped this way.
                    if (mIMSession.getSysMsgList()[i].CreateAt == bean.CreateAt && mIMSession.getSysMsgList()[i].Content == bean.Content)
                    {
                        return;                        
                    }
                }

                // New entries go to the front, so index 0 holds the newest entry when inputs
                // arrive in time order.
                mIMSession.getSysMsgList().Insert(0, bean);
                // Caps the list: inserting a 31st entry is followed by one removal, which brings
                // the count back to MAX_SIZE.
                if (mIMSession.getSysMsgList().Count > MAX_SIZE)
                {
                    mIMSession.getSysMsgList().RemoveAt(MAX_SIZE - 1);
                }
                // Recorded for every accepted entry, including black-top entries stamped with the
                // current time. Duplicates return earlier and leave the stored time unchanged.
                CoreValue.Instance.CoreSettings.SetLongValue(SYSTEM_MSG_LAST_DEL_TIME, bean.CreateAt);
            }
        }

        private void FlushMsgStorage()
        {
            lock (readWriteMsgLock)
            {
                Log.L.info(this, "FlushMsgStorage with size {0}", mIMSession.getSysMsgList().Count);
                // Serializes the whole list each time and overwrites the per-account cache.
                LocalMsgStorage = JsonUtils.Encode(mIMSession.getSysMsgList());
            }
        }
        #endregion
    }
}
