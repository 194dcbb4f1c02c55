/*
 * Converts pushed protobuf broadcasts, paired with the matching catalog Gift, into GiftAnimation
 * beans used for playback. Both converters return null when either argument is null. Display
 * fields come from the catalog gift, while sender and receiver fields come from the message. The
 * total coin value is the gift count times the catalog price.
 */
using System;
using ServiceApi.Gift.Bean;
using ServiceApi.Utils;
using Pb;

namespace ServiceApi.Gift.Utils
{
    public class GiftDataUtils
    {
        /// <summary>
        /// 将中心推送的广播消息转成统一的bean对象
        /// </summary>
        /// <param name="giftBroadcast"></param>
        /// <returns></returns>
        public static GiftAnimation giftBroadcast2GiftAnimBean(GiftBroadcast giftBroadcast, ServiceApi.Gift.Bean.Gift gift)
        {
            if (giftBroadcast == null || gift == null)
                return null;
            GiftAnimation giftAnimation = new GiftAnimation();
            giftAnimation.Gift = gift;
            // The id is taken from the broadcast's GiftEntry rather than from the catalog gift
            // passed in.
            giftAnimation.GiftId = (int)giftBroadcast.GiftEntry;
            giftAnimation.GiftIcon = gift.mGiftIcon;
            giftAnimation.GiftNum = (int)giftBroadcast.GiftNum;
            giftAnimation.GiftPrice = gift.getPrice();
            // For example, 5 gifts at a price of 20 give a TotalGoldCoin of 100.
            giftAnimation.TotalGoldCoin = giftAnimation.GiftNum * giftAnimation.GiftPrice;
            giftAnimation.GiftType = gift.getGifType();
            giftAnimation.Duration = gift.getDuration();
            giftAnimation.GiftName = gift.getName();
            giftAnimation.MutAnimationUrl = gift.mMutAnimationUrl;
            giftAnimation.SmallAnimUrl = gift.mSmallAnimUrl;
            giftAnimation.GiftBgType = (int)giftBroadcast.BgType;
            giftAnimation.WealthLevel = (int)giftBroadcast.WealthLevel;
            giftAnimation.SenderId = giftBroadcast.Id;
            giftAnimation.SenderName = giftBroadcast.Name;
            // Head images are resolved through PathData.getHeadImgUrl with argument 4, for both
            // sender and receiver.
            giftAnimation.SenderIcon = PathData.getHeadImgUrl(giftBroadcast.Icon, 4);
            giftAnimation.ReceiveId = giftBroadcast.ReceiveId;
            giftAnimation.ReceiveName = giftBroadcast.ReceiveName;
            giftAnimation.ReceiveIcon = PathData.getHeadImgUrl(giftBroadcast.ReceiveIcon, 4);
            giftAnimation.IsFullService = giftBroadcast.Type;
            giftAnimation.RoomId = giftBroadcast.RoomId;
            giftAnimation.RoomId2 = giftBroadcast.RoomId2;
            return giftAnimation;
        }

        /// <summary>
        /// Builds an animation for a single flower, so TotalGoldCoin always equals the gift price;
        /// the Gift reference, icons, background type and room fields are left at their defaults.
        /// </summary>
        public static GiftAnimation flowerBroadcast2AnimBean(BroadcastPresentFlower flower, ServiceApi.Gift.Bean.Gift gift)
        {
            if (flower == null || gift == null)
                return null;
            GiftAnimation giftAnimation = new GiftAnimation();
            giftAnimation.GiftId = gift.getGiftId();
            giftAnimation.GiftIcon = gift.mGiftIcon;
            giftAnimation.GiftPrice = gift.getPrice();
            giftAnimation.GiftNum = 1;
            giftAnimation.TotalGoldCoin = giftAnimation.GiftNum * giftAnimation.GiftPrice;
            giftAnimation.GiftType = gift.getGifType();
            giftAnimation.Duration = gift.getDuration();
            giftAnimation.GiftName = gift.getName();
            giftAnimation.MutAnimationUrl = gift.mMutAnimationUrl;
            giftAnimation.SmallAnimUrl = gift.mSmallAnimUrl;

            giftAnimation.SenderId = flower.Id;
            giftAnimation.SenderName = flower.Name;
            giftAnimation.ReceiveId = flower.ReceiveId;
            giftAnimation.ReceiveName = flower.ReceiveName;
            giftAnimation.WealthLevel = (int)flower.WealthLevel;

            return giftAnimation;
        }

    }
}
