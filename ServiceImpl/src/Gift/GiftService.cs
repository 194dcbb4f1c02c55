/*
 * Loads gift configuration, room-specific and dynamic gift id lists, flower info and gift bill
 * history from the server and stores them in a GiftSession; also sends gifts, flowers and
 * transfers. onStart must run first, because it creates the session, the push handler bound to it
 * and the downloader that the other methods use. Requests fire on login, on joining a room and on
 * system-config updates received through the EventBus. The config, room gift and dynamic id
 * requests are async void, so callers cannot await them and their results reach the session later.
 */
using LibCore.Network;
using Stylet;
using LibCore.Service;
using Protocol.Api.OldApi;
using Protocol.Api.UserStatus;
using Pb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LibCore;
using ServiceApi.Room;
using Google.Protobuf.Collections;
using ServiceApi.Gift.Session;
using ServiceApi.Gift.Bean;
using static ServiceApi.Room.RoomEvent;
using ServiceApi.App.Event;
using ServiceApi.Gift;

namespace ServiceImpl.Gift
{
    public class GiftService : AbsXService, IGiftService, IHandle<JoinRoomSuccessEvent>, IHandle<EventApp.SysConfUpdateEvent>
    {
        private GiftSession giftSession;
        private GiftPush giftPush;
        private GiftDownloader giftDownloader;

        /// <summary>
        /// Subscribing lets the handlers below receive JoinRoomSuccessEvent and SysConfUpdateEvent.
        /// The session is built before GiftPush because the push handler is given it.
        /// </summary>
        public override void onStart()
        {
            EventBus.Subscribe(this);

            giftSession = new GiftSession();
            giftPush = new GiftPush(giftSession);
            giftPush.AddObserver();
            giftDownloader = new GiftDownloader();
        }

        /// <summary>
        /// Only the subscriptions are undone; the session and its cached gift data are kept.
        /// </summary>
        public override void onStop()
        {
            EventBus.UnSubscribe(this);
            giftPush.DelObserver();
        }


        /// <summary>
        /// Both requests start without waiting on each other, so config and dynamic ids may arrive
        /// in either order.
        /// </summary>
        public override void onLogin()
        {
            ReqGiftConfig();
            ReqGiftDynamicIds();
        }

        public IGiftSession GetGiftSession()
        {
            return giftSession;
        }


        /// <summary>
        /// ReqGiftConfig is not awaited while QueryFlower is. Room gift ids are therefore requested
        /// after flower info returns, but possibly before the config does.
        /// </summary>
        public async void Handle(JoinRoomSuccessEvent message)
        {
            ReqGiftConfig();
            await QueryFlower();
            ReqRoomGift();
        }

        public void Handle(EventApp.SysConfUpdateEvent sysConfUpdateEvent)
        {
            // A missing event or payload is ignored.
            if (sysConfUpdateEvent == null || sysConfUpdateEvent.Data == null)
            {
                return;
            }
            switch (sysConfUpdateEvent.Data.Type)
            {
                // A gift config change refreshes both the full config and the room's gift list; a
                // room-only change refreshes just the list.
                case SysConfType.Gift:
                    ReqGiftConfig();
                    ReqRoomGift();
                    break;
                case SysConfType.GiftRoom:
                    ReqRoomGift();
                    break;
                default:
                    break;
            }
        }

        private void ReqRoomGift()
        {
            // A room id of 0 or below is treated as no joined room, so no request is sent.
            long roomId = SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo().RoomId;
            if (roomId > 0)
            {
                GetRoomGift(roomId);
            }
        }


        public async void ReqGiftConfig()
        {
            var result = await new GetGiftConfig(new GiftConfigReq()).Execute<GiftConfigRes>();
            // On failure nothing is changed and the previously stored config stays in use.
            if (result.IsSuccess)
            {
                List<ServiceApi.Gift.Bean.Gift> gifts = AdapterGiftConfig(result.Response.Gifts.ToList());
                // Animation downloads start before the gift list is stored, and the new-user gift
                // data is initialised from the same response.
                giftDownloader.DownloadAnimationSource(gifts);
                giftSession.GetNewUserInfo().InitNewUserGift(result.Response);
                giftSession.GetGiftInfo().SetGifts(gifts);
            }

        }

        public async void GetRoomGift(long roomId)
        {
            var result = await new GetRoomGift(new GiftRoomGiftReq() { RoomId = roomId }).Execute<GiftRoomGiftRes>();
            if (result.IsSuccess)
            {
                int[] dynamicIds = result.Response.List.ToArray();
                // An empty reply leaves the earlier room gift ids in place instead of clearing
                // them.
                if (dynamicIds != null && dynamicIds.Length > 0)
                {
                    giftSession.GetGiftInfo().SetRoomGiftIds(dynamicIds);
                }
            }
        }

        public async Task<NetworkError> SendGift(long receiverId, uint giftId, uint giftNum, string dreamMsg)
        {
            var result = await new Present(new GiftPresentReq() { ToId = receiverId, GiftEntry = giftId, GiftNum = giftNum, Msg = dreamMsg }).Execute<GiftPresentRes>();
            // Only the error from the call is handed back to the caller.
            return result.Error;
        }


        public async Task<NetworkError> SendBatchGift(List<long> receiverIds, uint giftId, uint giftNum, string dreamMsg)
        {
            // A null or empty list is rejected locally with a request-type error of code 0, and no
            // network call is made.
            if (receiverIds == null || receiverIds.Count == 0)
            {
                Log.L.info(this, "receiverIds is null or num is zero");
                return new NetworkError(ErrorType.Request, 0, "请选择要赠送礼物的对象！！！");
            }
            var req = new GiftBatchPresentReq();
            foreach (var item in receiverIds)
            {
                req.ToIds.Add(item);
            }
            req.GiftEntry = giftId;
            req.GiftNum = giftNum;
            req.Msg = dreamMsg;
            // The batch request uses GiftPresentRes as its response type, the same as the single
            // send.
            var result = await new BatchPresent(req).Execute<GiftPresentRes>();
            return result.Error;
        }

        /// <summary>
        /// 查询鲜花
        /// </summary>
        public async Task<NetworkError> QueryFlower()
        {
            var result = await new GetFlowerInfo(new FlowerInfoReq()).Execute<FlowerInfoRes>();
            if (result.IsSuccess)
            {
                giftSession.GetGiftInfo().SetOnlineFlower(result.Response.Info);
                // The flower info object itself is published, so subscribers receive it by its own
                // type.
                EventBus.Publish(result.Response.Info);
            }
            return result.Error;
        }


        /// <summary>
        /// 赠送鲜花
        /// </summary>
        /// <returns>result.Error</returns>
        /// <param name="receiverIds"> receiver唯一id果</param>
        public async Task<NetworkError> SendFlower(List<long> receiverIds)
        {
            if (receiverIds == null || receiverIds.Count == 0)
            {
                Log.L.info(this, "receiverIds is null or num is zero");
                return new NetworkError(ErrorType.Request, 0, "请选择要赠送礼物的对象！！！");
            }
            var req = new PresentFlowerReq();
            foreach (var item in receiverIds)
            {
                req.TargetIds.Add(item);
            }
            var res = await new PresentFlower(req).Execute<PresentFlowerRes>();
            if (res.IsSuccess)
            {
                // After a successful send the flower info is reloaded so the session and
                // subscribers see the new value. Any error from that reload is ignored, and the
                // send's own error is returned.
                await QueryFlower();
            }
            return res.Error;
        }

        public async Task<NetworkError> TransferGift(uint giftId, long receiverId, uint giftNum) {

            // The request type is fully qualified because this method has the same name as the
            // request class.
            var result = await new Protocol.Api.UserStatus.TransferGift(new TransferGiftReq() { ToId = receiverId, GiftEntry = giftId, GiftNum = giftNum }).Execute<TransferGiftRes>();
            return result.Error;
        }

        public async void ReqGiftDynamicIds()
        {
            var result = await new GetGiftDynamic(new GiftDynamicReq()).Execute<GiftDynamicRes>();
            if (result.IsSuccess)
            {
                giftSession.GetGiftInfo().SetGiftDynamicList(result.Response.List.ToList());
            }
        }


        /// <summary>
        /// 获取礼物墙
        /// </summary>
        /// <param name="playerId">玩家id</param>
        public async Task<List<GiftWallItem>> GetGiftWall(long playerId)
        {
            var result = await new GetGiftWall(new GetGiftWallReq() { PlayerId = playerId }).Execute<GetGiftWallRes>();
            if (result.IsSuccess)
            {
                return result.Response.GiftWall.ToList();
            }
            // Failure returns null rather than an empty list, so callers have to check for it.
            return null;
        }

        /// <summary>
        /// Builds each URL as CDN + path + "?v=" + Version; for example, path a.png with version 3
        /// gives CDN + "a.png?v=3". The icon uses PcGiftImage when it is set and otherwise falls
        /// back to the small animation image. Activity marks are set only when their paths are
        /// non-empty, and the multi-animation URL only for GiftType 1.
        /// </summary>
        private List<ServiceApi.Gift.Bean.Gift> AdapterGiftConfig(List<GiftConfigItem> giftConfigs)
        {
            List<ServiceApi.Gift.Bean.Gift> gifts = new List<ServiceApi.Gift.Bean.Gift>();
            foreach (var giftConfig in giftConfigs)
            {
                ServiceApi.Gift.Bean.Gift gift = new ServiceApi.Gift.Bean.Gift(giftConfig);
                if (string.IsNullOrEmpty(giftConfig.PcGiftImage))
                {
                    gift.mGiftIcon = NetworkConfigure.CDN + giftConfig.ImgSmallAnim + "?v=" + giftConfig.Version;
                }
                else
                {
                    gift.mGiftIcon = NetworkConfigure.CDN + giftConfig.PcGiftImage + "?v=" + giftConfig.Version;
                }
                gift.mSmallAnimUrl = NetworkConfigure.CDN + giftConfig.ImgSmallAnim + "?v=" + giftConfig.Version;
                if (!string.IsNullOrEmpty(giftConfig.PcActivityMark))
                {
                    gift.mActivtMarkUrl = NetworkConfigure.CDN + giftConfig.PcActivityMark + "?v=" + giftConfig.Version; ;
                }
                if (!string.IsNullOrEmpty(giftConfig.PcActivityMark2))
                {
                    gift.mActivtMarkTwoUrl = NetworkConfigure.CDN + giftConfig.PcActivityMark2 + "?v=" + giftConfig.Version; ;
                }
                if (giftConfig.GiftType == 1)
                {
                    gift.mMutAnimationUrl = NetworkConfigure.CDN + giftConfig.MutAnimationUrl + "?v=" + giftConfig.Version;
                }
                gifts.Add(gift);
            }
            return gifts;
        }

        public async Task GetGiftBillInDetail()
        {
            // The list is cleared first because GetGiftBill appends pages rather than replacing
            // them.
            giftSession.getGiftInDetail().Clear();
            await GetGiftBill(BillType.BtIncome, 1);
        }

        public async Task GetGiftBillOutDetail()
        {
            giftSession.getGiftOutDetail().Clear();
            await GetGiftBill(BillType.BtConsume, 1);
        }

        /// <summary>
        /// Loads one page of bills and appends it to the income or consume list by Type. It then
        /// recurses with the next page while the reply has rows, stopping at the first empty page
        /// or failed request. For example, pages of 20 and 5 rows followed by an empty page make
        /// three requests and add 25 entries. Bill types other than income and consume add nothing
        /// to either list.
        /// </summary>
        public async Task GetGiftBill(BillType Type, int Page)
        {
            BillDetailReq req = new BillDetailReq();
            req.Type = Type;
            req.Page = Page;
            var result = await new BillDetail(req).Execute<BillDetailRes>();
            if (result.IsSuccess)
            {
                Log.L.info("礼物明细：" + req.Type + ":" + result.Response.Data.Count());
                for (int i = 0; i < result.Response.Data.Count(); i++)
                {
                    GiftBillInfo info = new GiftBillInfo();
                    info.Create_at = result.Response.Data[i].CreateAt;
                    info.Fans_icon = ServiceApi.Utils.PathData.getHeadImgUrl(result.Response.Data[i].FansIcon, 4);
                    info.Fans_id = result.Response.Data[i].FansId;
                    info.Fans_name = result.Response.Data[i].FansName;
                    // GiftId is narrowed to int to fit GiftBillInfo.
                    info.Gift_id = (int)result.Response.Data[i].GiftId;
                    info.Gift_num = result.Response.Data[i].GiftNum;
                    info.Gold = result.Response.Data[i].Gold;
                    info.Type = result.Response.Data[i].Type;
                    if (Type == BillType.BtConsume)
                    {
                        info.StrGold = "-" + result.Response.Data[i].Gold;
                        info.StrType = "赠送";
                        info.StrIcon = "pack://application:,,,/Resources/GiftModule/mzpc_room_toolbars_icon_coin.png"; ;
                        giftSession.getGiftOutDetail().Add(info);
                    }
                    else if (Type == BillType.BtIncome)
                    {
                        info.StrGold = "+" + result.Response.Data[i].Gold;
                        info.StrType = "收到";
                        info.StrIcon = "pack://application:,,,/Resources/GiftModule/mzpc_room_toolbars_icon_diamond.png";
                        info.Type = result.Response.Data[i].Type;
                        giftSession.getGiftInDetail().Add(info);
                    }
                }
            }
            // The show flags are set after every page, failed requests included: true while the
            // list is empty and false once it has any entry.
            if (Type == BillType.BtConsume)
            {
                if (giftSession.getGiftOutDetail().Count() > 0)
                    giftSession.getGiftDetailInfo().GiftOutShow = false;
                else
                    giftSession.getGiftDetailInfo().GiftOutShow = true;
            }
            else if (Type == BillType.BtIncome)
            {
                if (giftSession.getGiftInDetail().Count() > 0)
                    giftSession.getGiftDetailInfo().GiftInShow = false;
                else
                    giftSession.getGiftDetailInfo().GiftInShow = true;
            }

            if (result.IsSuccess)
            {
                if (result.Response.Data.Count() > 0)
                {
                    // Each non-empty page adds one more nested await, so the call chain grows with
                    // the number of pages.
                    await GetGiftBill(Type, Page + 1);
                }
            }
        }


    }
}
