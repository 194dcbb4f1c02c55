/*
 * Loads a room's wealth and charm rankings for three periods (day, week and total) into the
 * session's rank list store when the room is entered. It also keeps cached names and icons current
 * by listening for broadcast events on the event bus. Each loader is an independent async void
 * request. The six requests therefore run concurrently and finish in any order. Each one writes
 * only its own total and list, and only on success.
 */
using System;
using System.Linq;
using LibCore;
using Log;
using Pb;
using Protocol.Api.UserStatus;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using Stylet;

namespace ServiceImpl.Room.Basic
{
    /// <summary>
    /// It subscribes itself to name and icon broadcasts while inside a room. The Handle methods
    /// forward each broadcast to the session's rank list.
    /// </summary>
    class RankListCtrl : BaseCtrl, IRankListCtrl, IHandle<BroadcastUpdatePlayerName>, IHandle<BraodUpdateIcon>
    {
        /// <summary>
        /// It subscribes before issuing the requests, so broadcasts arriving during loading still
        /// reach the store. None of the six calls is awaited, so entry returns before any ranking
        /// arrives.
        /// </summary>
        public override void onEnterRoom(EnterRoomRes response)
        {
            EventBus.Subscribe(this);
            GetRoomWealthDay();
            GetRoomCharmDay();
            GetRoomWealthWeek();
            GetRoomCharmWeek();
            GetRoomWealthTotal();
            GetRoomCharmTotal();
        }

        /// <summary>
        /// The base leave runs before unsubscribing. After this, name and icon broadcasts no longer
        /// touch the rank list.
        /// </summary>
        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
            EventBus.UnSubscribe(this);
        }

       /// <summary>
       /// Day wealth ranking. The final true passed to getRanks marks the wealth lists, and charm
       /// lists pass false. A failed request leaves the previous day-wealth data in place.
       /// </summary>
       public async void GetRoomWealthDay()
        {
            var result = await new GetRoomRankList(new GetRoomRankReq
            {
                Type = RoomConstant.ROOM_WEALTH_RANK, //1-财富 2-魅力
                RankFlag = RoomConstant.ROOM_DAY_RANK, //1-日 2-周 3-总
            }).Execute<GetRoomRankRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetRankListInfo().DayWealthTotal = result.Response.TotalValue;
                mRoomSession.GetRankListInfo().SetDayWealthList(ConvertUtils.getRanks(result.Response.RoomRankList.ToArray(), true));
            }
        }

        /// <summary>
        /// Charm counterpart of GetRoomWealthDay. It writes the day charm total and list.
        /// </summary>
        public async void GetRoomCharmDay()
        {
            var result = await new GetRoomRankList(new GetRoomRankReq
            {
                Type = RoomConstant.ROOM_CHARM_RANK, //1-财富 2-魅力
                RankFlag = RoomConstant.ROOM_DAY_RANK, //1-日 2-周 3-总
            }).Execute<GetRoomRankRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetRankListInfo().DayCharmTotal = result.Response.TotalValue;
                mRoomSession.GetRankListInfo().SetDayCharmList(ConvertUtils.getRanks(result.Response.RoomRankList.ToArray(), false));
            }
        }

        /// <summary>
        /// Weekly wealth ranking. It has the same shape as the day loader but with the week rank
        /// flag.
        /// </summary>
        public async void GetRoomWealthWeek()
        {
            var result = await new GetRoomRankList(new GetRoomRankReq
            {
                Type = RoomConstant.ROOM_WEALTH_RANK, //1-财富 2-魅力
                RankFlag = RoomConstant.ROOM_WEEK_RANK, //1-日 2-周 3-总
            }).Execute<GetRoomRankRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetRankListInfo().WeekWealthTotal = result.Response.TotalValue;
                mRoomSession.GetRankListInfo().SetWeekWealthList(ConvertUtils.getRanks(result.Response.RoomRankList.ToArray(), true));
            }
        }

        /// <summary>
        /// Weekly charm ranking, with false passed to getRanks as for all charm lists.
        /// </summary>
        public async void GetRoomCharmWeek()
        {
            var result = await new GetRoomRankList(new GetRoomRankReq
            {
                Type = RoomConstant.ROOM_CHARM_RANK, //1-财富 2-魅力
                RankFlag = RoomConstant.ROOM_WEEK_RANK, //1-日 2-周 3-总
            }).Execute<GetRoomRankRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetRankListInfo().WeekCharmTotal = result.Response.TotalValue;
                mRoomSession.GetRankListInfo().SetWeekCharmList(ConvertUtils.getRanks(result.Response.RoomRankList.ToArray(), false));
            }
        }

        /// <summary>
        /// All-time wealth ranking, stored in the All/Total fields.
        /// </summary>
        public async void GetRoomWealthTotal()
        {
            var result = await new GetRoomRankList(new GetRoomRankReq
            {
                Type = RoomConstant.ROOM_WEALTH_RANK, //1-财富 2-魅力
                RankFlag = RoomConstant.ROOM_TOTAL_RANK, //1-日 2-周 3-总
            }).Execute<GetRoomRankRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetRankListInfo().AllWealthTotal = result.Response.TotalValue;
                mRoomSession.GetRankListInfo().SetTotalWealthList(ConvertUtils.getRanks(result.Response.RoomRankList.ToArray(), true));
            }
        }

        /// <summary>
        /// All-time charm ranking. It is the last of the six loaders started on entry.
        /// </summary>
        public async void GetRoomCharmTotal()
        {
            var result = await new GetRoomRankList(new GetRoomRankReq
            {
                Type = RoomConstant.ROOM_CHARM_RANK, //1-财富 2-魅力
                RankFlag = RoomConstant.ROOM_TOTAL_RANK, //1-日 2-周 3-总
            }).Execute<GetRoomRankRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetRankListInfo().AllCharmTotal = result.Response.TotalValue;
                mRoomSession.GetRankListInfo().SetTotalCharmList(ConvertUtils.getRanks(result.Response.RoomRankList.ToArray(), false));
            }
        }

        /// <summary>
        /// The rank list store applies a renamed player's new name to its cached entries.
        /// </summary>
        public void Handle(BroadcastUpdatePlayerName updatePlayerName)
        {
            mRoomSession.GetRankListInfo().UpdatePlayerName(updatePlayerName);
        }

        /// <summary>
        /// Icon changes are forwarded to the rank list store in the same way.
        /// </summary>
        public void Handle(BraodUpdateIcon updateIcon)
        {
            mRoomSession.GetRankListInfo().UpdatePlayerIcon(updateIcon);
        }
    }
}
