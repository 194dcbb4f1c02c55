/*
 * Loads broadcast-friend data from the server into RadiofriendSession and sends the user's own
 * broadcasts and headlines. onStart creates the session and the push handler that shares it, so it
 * must run before the other methods. StartRadioFriend loads the world gift list, then the initial
 * broadcasts, and only then starts listening for pushes. The other methods each send one request
 * (getMyGiftList sends two) and copy the response into session objects. A failed request leaves
 * those objects unchanged, except that getMyGiftList sets its flags and clears its lists when its
 * first request succeeds. SearchRoomPush adds pushed search results to the hall session when their
 * keyword matches the current search ID.
 */
using Google.Protobuf;
using LibCore.Network;
using LibCore.Service;
using Protocol.Api.UserStatus;
using Pb;
using ServiceApi.Hall;
using ServiceApi.Hall.bean;
using ServiceImpl.Hall.BaseMgr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ServiceImpl.Hall
{
    /// <summary>
    /// getMyGiftList tags each RadioGiftItem it adds to the own-gift lists with one of these
    /// values.
    /// </summary>
    public class MyGiftType
    {
        public const int NORMAL = 1;
        public const int DAY = 2;
    }

    public class RadioFriendService : AbsXService, IRadioFriendService
    {
        RadiofriendSession radioFriendSession;
        private RadioFriendPush RadioFriendSer;
        RadioFriendHeadData HeadData;
        private bool bLogin = false;

        #region implement AbsXService

        /// <summary>
        /// Both the session and the push handler are created here. Methods that use
        /// radioFriendSession or RadioFriendSer throw NullReferenceException if called before this.
        /// </summary>
        public override void onStart()
        {
            Log.L.debug("RadioFriendService onStart");
            this.radioFriendSession = new RadiofriendSession();

            this.RadioFriendSer = new RadioFriendPush(radioFriendSession);
        }

        public override void onLogin()
        {
            Log.L.debug("RadioFriendService onLogin");
            if (!bLogin)
            {
                bLogin = true;
            }
        }

        public ServiceApi.Hall.BaseMgr.IRadiofriendSession getRadiofriendSession()
        {
            return radioFriendSession;
        }
        #endregion

        #region 广播交友
        /// <summary>
        /// The order matters: gifts first, then broadcasts, then startListen, so pushes arrive only
        /// after the snapshot is in place. IsNew is set to true whether or not the request
        /// succeeded.
        /// </summary>
        public async Task StartRadioFriend()
        {
            await getRadioGiftList();

            DataFunction<GetBFInfoReq> datafun = new GetBFInfo(new GetBFInfoReq());
            var result = await datafun.Execute<GetBFInfoRes>();
            if (result.IsSuccess)
            {
                var response = result.Response;
                for (int i = 0; i < response.List.Count(); i++)
                {
                    ServiceApi.Hall.bean.RadioFriendItem rfi = new ServiceApi.Hall.bean.RadioFriendItem();
                    rfi.Charm_level = response.List[i].CharmLevel;
                    rfi.Broadcast_content = response.List[i].BroadcastContent;
                    rfi.Icon = ServiceApi.Utils.PathData.getHeadImgUrl(response.List[i].Icon, 4);

                    rfi.Id2 = response.List[i].Id2;
                    rfi.Name = response.List[i].Name;
                    rfi.Player_id = response.List[i].PlayerId;
                    rfi.Room_id = response.List[i].RoomId;
                    rfi.Sex = response.List[i].Sex;
                    rfi.Wealth_level = response.List[i].WealthLevel;
                    // Each InfoType 0 item is inserted at the front, so the response order is
                    // reversed. Example: [A, B, C] becomes [C, B, A] in front of any existing
                    // items.
                    if (response.List[i].InfoType == 0)
                    {
                        radioFriendSession.getRadioFriendList().Insert(0, rfi);
                    }
                    else if (response.List[i].InfoType == 2)
                    {
                        if (response.List[i].Gift != null)
                        {
                            // Before each append, the list is cut back to 100 by removing index
                            // 100 repeatedly. Example: 105 becomes 100, and the add makes 101.
                            if (radioFriendSession.getRadioGiftList().Count() > 100)
                            {
                                while (radioFriendSession.getRadioGiftList().Count() > 100)
                                {
                                    radioFriendSession.getRadioGiftList().RemoveAt(100);
                                }
                            }
                            ServiceApi.Hall.bean.RadioGiftItem rgi = new ServiceApi.Hall.bean.RadioGiftItem(response.List[i].Gift);
                            radioFriendSession.getRadioGiftList().Add(rgi);
                        }
                    }
                }
            }
            RadioFriendSer.startListen();

            radioFriendSession.isRadioNew().IsNew = true;

            // The returned list is discarded, so this line changes no state.
            SC.Get<IRadioFriendService>().getRadiofriendSession().getRadioFriendList();
        }
        #endregion

        #region 获取 广播交友 礼物
        public async Task getRadioGiftList()
        {
            DataFunction<GetWorldGiftReq> datafun = new GetWorldGift(new GetWorldGiftReq());
            var result = await datafun.Execute<GetWorldGiftRes>();
            if (result.IsSuccess)
            {
                var response = result.Response;
                // The break runs at i = 101, so at most 101 items (indexes 0 to 100) are appended.
                // Nothing is cleared first, so a second call adds duplicates.
                for (int i = 0; i < response.GiftInfo.Count(); i++)
                {
                    if (i > 100)
                    {
                        break;
                    }
                    ServiceApi.Hall.bean.RadioGiftItem rgi = new ServiceApi.Hall.bean.RadioGiftItem(response.GiftInfo[i]);
                    radioFriendSession.getRadioGiftList().Add(rgi);
                }

                // When Top is absent, the previous champion stays.
                if (response.Top != null)
                {
                    ServiceApi.Hall.bean.RadioGiftItem rgi = new ServiceApi.Hall.bean.RadioGiftItem(response.Top);

                    radioFriendSession.RadioGiftChampion = rgi;
                }
            }
        }
        #endregion
        #region 获取 广播交友 我送 礼物
        /// <summary>
        /// Sends two requests on the same request object: OpType 1 fills the day list and OpType 2
        /// fills the gold list. Both lists are cleared, and both show flags set to true, only when
        /// the first request succeeds. A show flag is set back to false when its response has
        /// items.
        /// </summary>
        public async Task getMyGiftList()
        {
            Log.L.info("获取我送的礼物");
            GetWorldGiftReq req = new GetWorldGiftReq();
            req.OpType = 1;
            DataFunction<GetWorldGiftReq> datafun = new GetWorldGift(req);
            var result = await datafun.Execute<GetWorldGiftRes>();
            if (result.IsSuccess)
            {
                radioFriendSession.getMyGiftDayList().Clear();
                radioFriendSession.getMyGiftGoldList().Clear();
                SC.Get<IRadioFriendService>().getRadiofriendSession().isRadioNew().GiftDayShow = true;
                SC.Get<IRadioFriendService>().getRadiofriendSession().isRadioNew().GiftGoldShow = true;
                // Starts at MinValue, so the first item always gets a DAY header.
                DateTime LastGiftDate = DateTime.MinValue;
                var response = result.Response;
                Log.L.info("获取广播礼物日期:" + response.GiftInfo.Count() + "---");
                if (response.GiftInfo.Count() > 0)
                {
                    SC.Get<IRadioFriendService>().getRadiofriendSession().isRadioNew().GiftDayShow = false;
                }
                for (int i = 0; i < response.GiftInfo.Count(); i++)
                {
                    DateTime todayDateTime = DateTime.MinValue;
                    // CreateTime counts seconds from 1970-01-01. The epoch is treated as UTC and
                    // converted to local time. Example: CreateTime 86400 at UTC+8 gives 1970-01-02
                    // 08:00.
                    todayDateTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddSeconds(response.GiftInfo[i].CreateTime);
                    // A DAY copy is added whenever the calendar date differs from the last
                    // header's date. Example: gifts on the 5th, 5th and 6th give DAY, N, N, DAY,
                    // N. Dates that come back non-adjacent get another header.
                    if (LastGiftDate.Year != todayDateTime.Year || LastGiftDate.Month != todayDateTime.Month || LastGiftDate.Day != todayDateTime.Day)
                    {
                        ServiceApi.Hall.bean.RadioGiftItem rgid = new ServiceApi.Hall.bean.RadioGiftItem(response.GiftInfo[i]);
                        rgid.Type = MyGiftType.DAY;
                        radioFriendSession.getMyGiftDayList().Add(rgid);
                        LastGiftDate = todayDateTime;
                    }

                    ServiceApi.Hall.bean.RadioGiftItem rgih = new ServiceApi.Hall.bean.RadioGiftItem(response.GiftInfo[i]);
                    rgih.Type = MyGiftType.NORMAL;
                    radioFriendSession.getMyGiftDayList().Add(rgih);
                }
            }
            else
            {
                Log.L.info("获取广播礼物日期 失败:---");
            }

            req.OpType = 2;
            datafun = new GetWorldGift(req);
            result = await datafun.Execute<GetWorldGiftRes>();
            if (result.IsSuccess)
            {
                var response2 = result.Response;
                Log.L.info("获取广播礼物价值:" + response2.GiftInfo.Count() + "---");
                if (response2.GiftInfo.Count() > 0)
                {
                    SC.Get<IRadioFriendService>().getRadiofriendSession().isRadioNew().GiftGoldShow = false;
                }
                // The gold list doesn't compare dates. Each item is added twice, a DAY copy and
                // then a NORMAL copy, so 2 items give 4 entries.
                for (int i = 0; i < response2.GiftInfo.Count(); i++)
                {
                    ServiceApi.Hall.bean.RadioGiftItem rgid = new ServiceApi.Hall.bean.RadioGiftItem(response2.GiftInfo[i]);
                    rgid.Type = MyGiftType.DAY;
                    radioFriendSession.getMyGiftGoldList().Add(rgid);

                    ServiceApi.Hall.bean.RadioGiftItem rgih = new ServiceApi.Hall.bean.RadioGiftItem(response2.GiftInfo[i]);
                    rgih.Type = MyGiftType.NORMAL;
                    radioFriendSession.getMyGiftGoldList().Add(rgih);
                }
            }
            else
            {
                Log.L.info("获取广播礼物价值 失败:---");
            }
        }
        #endregion
        #region 获取 大厅 广播交友
        public async Task getRadioFriendList()
        {
            DataFunction<GetBFInfoReq> datafun = new GetBFInfo(new GetBFInfoReq());
            var result = await datafun.Execute<GetBFInfoRes>();
            if (result.IsSuccess)
            {
                var response = result.Response;
                // Walks the response backwards while appending, so the hall list holds the items
                // in reverse response order. It is cleared first.
                radioFriendSession.getHallRadioFriendList().Clear();
                for (int i = response.List.Count() - 1; i >= 0; i--)
                {
                    if (response.List[i].InfoType == 0)
                    {
                        ServiceApi.Hall.bean.RadioFriendItem rfi = new ServiceApi.Hall.bean.RadioFriendItem();
                        rfi.Charm_level = response.List[i].CharmLevel;
                        rfi.Broadcast_content = response.List[i].BroadcastContent;
                        rfi.Icon = ServiceApi.Utils.PathData.getHeadImgUrl(response.List[i].Icon, 4);

                        rfi.Id2 = response.List[i].Id2;
                        rfi.Name = response.List[i].Name;
                        rfi.Player_id = response.List[i].PlayerId;
                        rfi.Room_id = response.List[i].RoomId;
                        rfi.Sex = response.List[i].Sex;
                        rfi.Wealth_level = response.List[i].WealthLevel;
                        // Only InfoType 0 items with Pos other than 1 reach the hall list.
                        if (response.List[i].Pos != 1)
                            radioFriendSession.getHallRadioFriendList().Add(rfi);
                    }
                }
            }
        }
        #endregion
        #region 发送 广播交友 消息
        /// <summary>
        /// ntype goes into Tiaotiao. The response body is not read, and callers learn the outcome
        /// only from the returned Error.
        /// </summary>
        public async Task<NetworkError> SendRadioFriendMsg(string strMsg, int ntype)
        {
            DataFunction<UserSpeakReq> datafun = new Protocol.Api.UserStatus.UserSpeak(new UserSpeakReq()
            {
                Content = strMsg,
                Tiaotiao = ntype
            });
            var result = await datafun.Execute<UserSpeakRes>();
            if (result.IsSuccess)
            {
                var response = result.Response;
            }
            return result.Error;
        }
        #endregion
        #region 发送 广播交友头条 消息
        /// <summary>
        /// Sends the headline text with the gold amount. As with SendRadioFriendMsg, only
        /// result.Error reaches the caller.
        /// </summary>
        public async Task<NetworkError> SendHeadRadioMsg(string strMsg, int nGold)
        {
            DataFunction<PushHeadlineReq> datafun = new PushHeadline(new PushHeadlineReq()
            {
                Content = strMsg,
                Gold = nGold
            });
            var result = await datafun.Execute<PushHeadlineRes>();
            if (result.IsSuccess)
            {
                var response = result.Response;
            }
            return result.Error;
        }
        #endregion

        #region 获取 广播交友 头条相关数据
        /// <summary>
        /// Copies the three headline settings into the session's existing object. On failure the
        /// previous values stay.
        /// </summary>
        public async Task getHeadData()
        {
            DataFunction<GetBFHeadlineBaseReq> datafun = new GetBFHeadlineBase(new GetBFHeadlineBaseReq());
            var result = await datafun.Execute<GetBFHeadlineBaseRes>();
            if (result.IsSuccess)
            {
                var response = result.Response;

                radioFriendSession.getRadioFriendHeadData().Base_Gold = response.BaseGold;
                radioFriendSession.getRadioFriendHeadData().Add_Gold = response.AddGold;
                radioFriendSession.getRadioFriendHeadData().HeadTip = response.Tip;
            }
        }

        public RadioFriendHeadData getHeadBase()
        {
            return radioFriendSession.getRadioFriendHeadData();
        }
        #endregion


    }

    /// <summary>
    /// Handles pushed room search results and adds them to the hall session's search list.
    /// </summary>
    class SearchRoomPush : IMarsPushObserver
    {
        private ServiceApi.Hall.BaseMgr.HallSession mHallSession;

        public SearchRoomPush(ServiceApi.Hall.BaseMgr.HallSession Session)
        {
            this.mHallSession = Session;
        }

        public void startListen()
        {
            // Both command ids are handled the same way, and each message is cast to
            // Pb.SearchPlayers.
            MarsPushMgr.AddObserver(203002, this);
            MarsPushMgr.AddObserver(500013, this);
        }

        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            switch (cmdID)
            {
                case 203002:
                case 500013:
                    SearchRoom((Pb.SearchPlayers)message);
                    break;
            }
        }

        public void SearchRoom(Pb.SearchPlayers rsp)
        {
            // Results for any other keyword are ignored. Matches are appended, and the list is not
            // cleared here.
            if (rsp.KeyWord == mHallSession.getSearchID())
            {
                for (int i = 0; i < rsp.List.Count(); i++)
                {
                    ServiceApi.Hall.bean.HallRoomItem hri = new ServiceApi.Hall.bean.HallRoomItem();

                    hri.Head_image = ServiceApi.Utils.PathData.getHeadImgUrl(rsp.List[i].Icon, 4);
                    hri.Name = rsp.List[i].Nickname;
                    hri.RoomID = rsp.List[i].Id;

                    // An Id2 of 0 falls back to Id. Example: Id 5 with Id2 0 gives RoomID2 5.
                    hri.RoomID2 = rsp.List[i].Id2 == 0 ? rsp.List[i].Id : rsp.List[i].Id2;
                    hri.RoomType = ServiceApi.Hall.bean.HallRoomItemType.ROOM;

                    mHallSession.getHallSearchList().Add(hri);
                }
            }
        }
    }
}
