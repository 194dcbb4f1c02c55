/*
 * Keeps the client's gift catalog keyed by gift id and builds two observable lists of RoomGift
 * entries from it: normal-category gifts picked by the room's id list, and gemstone gifts flagged
 * to show in the room. Bag counts are read from IBagService, resolved through LibCore.Service.SC
 * at each use. The gift with id 8 takes its count from the stored OnlineFlower instead. SetGifts
 * must run before SetRoomGiftIds, because room entries are looked up in the catalog. The week-star
 * flag is fixed when an entry is created, so SetGiftDynamicList must come first for it to take
 * effect.
 */
using System;
using System.Collections.Generic;
using ServiceApi.Bag;
using ServiceApi.Gift.Bean;
using ServiceApi.Gift.Utils;

namespace ServiceApi.Gift.Session
{
    public class GiftInfo
    {
        /// <summary>
        /// 全部礼物
        /// </summary>
        private Dictionary<int, Bean.Gift> Gifts = new Dictionary<int, Bean.Gift>();

        /// <summary>
        /// 直播间礼物
        /// </summary>
        private AsyncObservableCollection<RoomGift> RoomGifts = new AsyncObservableCollection<RoomGift>();

        /// <summary>
        /// 炫彩礼物
        /// </summary>
        private AsyncObservableCollection<RoomGift> GemstoneGifts = new AsyncObservableCollection<RoomGift>();

        /// <summary>
        /// 限时活动礼物
        /// </summary>
        private Dictionary<int, Pb.GiftDynamic> GiftDynamics = new Dictionary<int, Pb.GiftDynamic>();

        /// <summary>
        /// 当前鲜花
        /// </summary>
        private Pb.OnlineFlower OnlineFlower = null;

        /// <summary>
        /// 设置全部礼物
        /// </summary>
        /// <param name="gifts"></param>
        public void SetGifts(List<Bean.Gift> gifts)
        {
            // A null or empty list returns at once and keeps the previous catalog and gemstone
            // list untouched; a duplicate gift id makes Dictionary.Add throw partway through
            // filling Gifts.
            if (gifts == null || gifts.Count == 0) { return; }
            Gifts.Clear();
            foreach (var item in gifts) { Gifts.Add(item.getGiftId(), item); }

            //显示在房间中的宝石礼物（需要在服务器列表计算，所以在客户端用变量存储起来）
            GemstoneGifts.Clear();
            // The gemstone list is rebuilt from the incoming list, keeping only gemstone-category
            // gifts that report showInRoom, each with its current bag count.
            foreach (var item in gifts)
            {
                if (item.getCategoryId() == GiftConstant.GEMSTONE_GIFT && item.showInRoom())
                {
                    IBagService _bagService = LibCore.Service.SC.Get<IBagService>();
                    int bagNum = _bagService.GetBagNum(item.getGiftId());
                    RoomGift gift = this.CreateRoomGift(item, bagNum);
                    GemstoneGifts.Add(gift);
                }
            }
        }
        /// <summary>
        /// Returns null for an id not in the catalog; SetRoomGiftIds relies on this to skip unknown
        /// ids.
        /// </summary>
        public Bean.Gift GetGift(int giftId)
        {
            if (Gifts.ContainsKey(giftId))
            {
                return Gifts[giftId];
            }
            else { return null; }
        }
        /// <summary>
        /// 获取鲜花
        /// </summary>
        /// <returns></returns>
        public Pb.OnlineFlower GetOnlineFlower() { return OnlineFlower; }
        /// <summary>
        /// After storing the flower, the count is pushed into an existing room entry for gift 8; a
        /// null flower is stored but changes no counts, and gemstone entries are not touched.
        /// </summary>
        public void SetOnlineFlower(Pb.OnlineFlower onlineFlower)
        {
            this.OnlineFlower = onlineFlower;
            UpdateFlowerNum();
        }

        /// <summary>
        /// Null or empty input keeps the previous dynamics; otherwise they are replaced and keyed
        /// by GiftId cast to int, and a duplicate id makes Add throw.
        /// </summary>
        public void SetGiftDynamicList(List<Pb.GiftDynamic> giftDynamics)
        {
            if (giftDynamics != null && giftDynamics.Count > 0)
            {
                GiftDynamics.Clear();
                foreach (var item in giftDynamics) { GiftDynamics.Add((int)item.GiftId, item); }
            }
        }
        /// <summary>
        /// 获取聊天室内显示礼物
        /// </summary>
        public AsyncObservableCollection<RoomGift> GetRoomGifts() { return RoomGifts; }
        /// <summary>
        /// 获取直播间宝石礼物
        /// </summary>
        /// <returns></returns>
        public AsyncObservableCollection<RoomGift> GetGemstoneGifts() { return GemstoneGifts; }
        /// <summary>
        /// 设置直播室礼物
        /// </summary>
        /// <param name="giftIds"></param>
        public void SetRoomGiftIds(int[] giftIds)
        {
            // Null or empty input returns before clearing, so the previous room list stays on
            // screen.
            if (giftIds == null || giftIds.Length == 0) { return; }
            RoomGifts.Clear();
            RoomGift roomGift;
            IBagService _bagService = LibCore.Service.SC.Get<IBagService>();
            // Entries are added in the order of giftIds, and ids missing from the catalog are
            // skipped.
            foreach (int giftId in giftIds)
            {
                Bean.Gift gift = this.GetGift(giftId);
                if (gift == null) { continue; }
                roomGift = CreateRoomGift(gift, _bagService.GetBagNum(gift.getGiftId()));
                //类型为0的礼物才加入的聊天室内赠送
                if (gift.getCategoryId() == GiftConstant.NORMAL_GIFT)
                {
                    // Normal gifts with config type 8 are never shown in the room list.
                    if (gift.GetGiftConfigType() == 8) { continue; }
                    // Dynamic-show gifts appear only while the bag holds some; for example, a bag
                    // count of 0 skips the gift, while 3 adds it showing 3.
                    if (gift.getDynamic() == GiftConstant.GIFT_DYNAMIC_SHOW && _bagService.GetBagNum(roomGift.GiftId) == 0) { continue; }
                    RoomGifts.Add(roomGift);
                }
            }
        }
        /// <summary>
        /// 更改背包礼物数量
        /// </summary>
        public void UpdateBagNum(int giftId)
        {
            // The count is read fresh from the bag service, and ids not in the catalog are
            // ignored.
            int bagNum = LibCore.Service.SC.Get<IBagService>().GetBagNum(giftId);
            if (Gifts.ContainsKey(giftId))
            {
                Bean.Gift gift = Gifts[giftId];
                if (gift.getCategoryId() == GiftConstant.NORMAL_GIFT)
                {
                    // A normal gift missing from RoomGifts is appended at the end with the new
                    // count; the config-type and zero-count checks of SetRoomGiftIds are not
                    // applied on this path.
                    RoomGift roomGift = this.GetRoomGift(giftId);
                    if (roomGift == null)
                    {
                        roomGift = this.CreateRoomGift(gift, bagNum);
                        RoomGifts.Add(roomGift);
                    }
                    else {
                        // An existing dynamic-show entry is removed once its count reaches 0; for
                        // example, 1 → 0 removes it, while 1 → 2 just updates BagNum in place.
                        if (roomGift.Dynamic == GiftConstant.GIFT_DYNAMIC_SHOW && bagNum == 0)
                        {
                            RoomGifts.Remove(roomGift);
                        }
                        else
                        {
                            roomGift.BagNum = bagNum;
                        }
                    }
                }
                else if (gift.getCategoryId() == GiftConstant.GEMSTONE_GIFT)
                {
                    RoomGift roomGift = this.GetGemstoneGift(giftId);
                    if (roomGift == null)
                    {
                        roomGift = this.CreateRoomGift(gift, bagNum);
                        GemstoneGifts.Add(roomGift);
                    }
                    else
                    {
                        if (roomGift.Dynamic == GiftConstant.GIFT_DYNAMIC_SHOW && bagNum == 0)
                        {
                            GemstoneGifts.Remove(roomGift);
                        }
                        else
                        {
                            roomGift.BagNum = bagNum;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the display fields of a catalog gift into a new RoomGift, with bagNum as the
        /// starting count.
        /// </summary>
        private RoomGift CreateRoomGift(Bean.Gift gift, int bagNum)
        {
            RoomGift roomGift = new RoomGift();
            roomGift.GiftName = gift.getName();
            roomGift.GiftId = gift.getGiftId();
            roomGift.GiftPrice = gift.getPrice();
            roomGift.GiftWealthLevel = gift.getGiftWealthLevel();
            roomGift.IsAllSend = gift.IsAllSend();
            roomGift.GiftNumber = gift.GetGiftSelectNumber();
            roomGift.Dynamic = gift.getDynamic();
            roomGift.GiftType = gift.getGifType();
            roomGift.CategoryId = gift.getCategoryId();
            roomGift.GiftIcon = gift.mGiftIcon;
            roomGift.ActivityMark = gift.mActivtMarkUrl;
            roomGift.ActivityMark2 = gift.mActivtMarkTwoUrl;
            roomGift.BagNum = bagNum;
            // For gift 8, the flower's current count replaces the bag count once a flower has been
            // set.
            if (roomGift.GiftId == 8 && OnlineFlower != null) { roomGift.BagNum = OnlineFlower.CurrCount; }
            // An entry is marked week-star only if a dynamic of type GiftDyWeekStar was registered
            // for its id before this call; later dynamics do not change it.
            if (GiftDynamics.ContainsKey(roomGift.GiftId) && GiftDynamics[roomGift.GiftId].Type == Pb.GiftDynamicType.GiftDyWeekStar) {
                roomGift.IsWeekStarGift = true;
            } else {
                roomGift.IsWeekStarGift = false;
            }
            return roomGift;
        }
        /// <summary>
        /// Linear search that returns the first room entry with the id, or null.
        /// </summary>
        private RoomGift GetRoomGift(int giftId)
        {
            foreach (RoomGift item in RoomGifts)
            {
                if (item.GiftId == giftId)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Same linear search over the gemstone list.
        /// </summary>
        private RoomGift GetGemstoneGift(int giftId)
        {
            foreach (RoomGift item in GemstoneGifts)
            {
                if (item.GiftId == giftId)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 更改鲜花数量
        /// </summary>
        private void UpdateFlowerNum()
        {
            // Does nothing when no flower is set or the room list is empty; otherwise it updates
            // only the first entry whose id is 8.
            if (OnlineFlower != null && RoomGifts.Count > 0)
            {
                foreach (var item in RoomGifts)
                {
                    if (item.GiftId == 8)
                    {
                        item.BagNum = OnlineFlower.CurrCount;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OnlineFlower is kept, so it still applies to entries built after the catalog is
        /// reloaded; GetGift returns null until SetGifts runs again.
        /// </summary>
        public void Clear()
        {
            RoomGifts.Clear();
            GemstoneGifts.Clear();
            GiftDynamics.Clear();
            Gifts.Clear();
        }
    }
}
