/*
 * Receives four kinds of server push through MarsPushMgr and turns each into client state or an
 * event. Gift and flower-present pushes become GiftAnimation objects published on EventBus. A
 * magic gift push becomes a chat line in the room's local chat, and an online flower count is
 * saved in the gift info and then published as is. AddObserver and DelObserver register and remove
 * the same four command ids, so they are meant to be called as a pair.
 */
using Log;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using ServiceApi.Gift.Bean;
using ServiceApi.Gift.Utils;
using ServiceApi.Room;
using Pb;
using System.Collections.Generic;
using Google.Protobuf;
using ServiceApi.Room.Bean;

namespace ServiceApi.Gift
{
    /**
     *  此类主要用于监听服务器的推送，接受到之后去推送显示相应的控件信息。
     *  消息从这个类监听到，然后发送到对应的事件类，然后再到具体的页面，也就是GiftAnimation
     *  
     */
    public class GiftPush : IMarsPushObserver
    {
        private IGiftSession giftSession;

        public GiftPush(IGiftSession giftSession)
        {
            this.giftSession = giftSession;
        }

        public void AddObserver()
        {
            MarsPushMgr.AddObserver((int)HungrySharkCmd.GIFT_BROADCAST, this);
            MarsPushMgr.AddObserver((int)HungrySharkCmd.MAGIC_GIFT_BROADCAST, this);
            MarsPushMgr.AddObserver((int)HungrySharkCmd.ONLINE_FLOWER_PUSH, this);
            MarsPushMgr.AddObserver((int)HungrySharkCmd.BROADCAST_PRESENT_FLOWER_PUSH, this);
        }

        public void DelObserver()
        {
            MarsPushMgr.DelObserver((int)HungrySharkCmd.GIFT_BROADCAST, this);
            MarsPushMgr.DelObserver((int)HungrySharkCmd.MAGIC_GIFT_BROADCAST, this);
            MarsPushMgr.DelObserver((int)HungrySharkCmd.ONLINE_FLOWER_PUSH, this);
            MarsPushMgr.DelObserver((int)HungrySharkCmd.BROADCAST_PRESENT_FLOWER_PUSH, this);
        }

        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            switch (cmdID)
            {
                // 礼物推送
                case (int)HungrySharkCmd.GIFT_BROADCAST:
                    // Each case casts directly, so a message whose type does not match its command
                    // id throws InvalidCastException.
                    GiftBroadcast giftBroadcast = (GiftBroadcast)message;
                    HandleGiftPush(giftBroadcast);
                    break;
                // 魔法表情推送
                case (int)HungrySharkCmd.MAGIC_GIFT_BROADCAST:
                    MagicGiftBroadcast magicGift = (MagicGiftBroadcast)message;
                    HandleMagicGiftPush(magicGift);
                    break;
                // 房间在线玫瑰个数
                case (int)HungrySharkCmd.ONLINE_FLOWER_PUSH:
                    OnlineFlower onlineFlower = (OnlineFlower)message;
                    HandleOnlineFlowerPush(onlineFlower);
                    break;
                case (int)HungrySharkCmd.BROADCAST_PRESENT_FLOWER_PUSH:
                    BroadcastPresentFlower presentFlowerEntity = (BroadcastPresentFlower)message;
                    HandlePresentFlowerPush(presentFlowerEntity);
                    break;
                // Command ids other than the four registered ones are ignored.
                default:
                    break;
            }
        }

        /**
       *  赠送玫瑰的动效推送
       * @param presentFlower
       */
        private void HandlePresentFlowerPush(BroadcastPresentFlower presentFlower)
        {
            // The same fixed catalog entry is looked up on every push; only the animation data
            // comes from the push itself.
            Gift.Bean.Gift gift = SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetGift(8);
            GiftAnimation giftAnimation = GiftDataUtils.flowerBroadcast2AnimBean(presentFlower, gift);
            // A null animation means the conversion failed. The push id is logged and no event is
            // sent.
            if (giftAnimation == null)
            {
                Log.L.error(this, "Flower is error,  gift id is " + presentFlower.Id);
                return;
            }
            Log.L.debug(this, "send flower broadcast event", giftAnimation.ToString());
            EventBus.Publish(new GiftEvent.PresentFlowerEvent(giftAnimation));
        }

        /**
         *  处理魔法表情的推送
         * @param magicGift
         */
        private void HandleMagicGiftPush(MagicGiftBroadcast magicGift)
        {
            // The magic gift is shown as a BigMagicFace chat message. Its text is the effect name,
            // and the sender and receiver details travel in the attached Talk.
            Talk talk = new Talk();
            talk.ToId = magicGift.ReceiveId;
            // GiftNum is cast down to int.
            talk.GiftNum = (int)magicGift.GiftNum;
            talk.ToName = magicGift.ReceiveName;
            talk.Name = magicGift.Name;
            talk.SendId = magicGift.Id;

            TalkMessage talkMessage = new TalkMessage();
            talkMessage.Id = magicGift.Id;
            talkMessage.Name = magicGift.Name;
            talkMessage.Content = magicGift.EffectName;
            talkMessage.Data = talk;
            talkMessage.Type = (int)Pb.ChatType.BigMagicFace;
            // The message goes straight to the room's talk controller, so no EventBus event is
            // published for this push.
            SC.Get<IRoomService>().GetRoomBaseMgr().getTalkCtrl().AddToLocalChat(talkMessage);
        }

        /**
       *  处理玫瑰礼物统计的推送
       * @param onlineFlower
       */
        private void HandleOnlineFlowerPush(OnlineFlower onlineFlower)
        {
            // The count is stored before publishing, so subscribers that read the gift info
            // already see the new value.
            SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().SetOnlineFlower(onlineFlower);
            EventBus.Publish(onlineFlower);
        }

        /**
         *  礼物的推送
         * @param giftBroadcast
         */
        private void HandleGiftPush(GiftBroadcast giftBroadcast)
        {
            // GiftEntry is cast to int for the catalog lookup. If the conversion gives a null
            // animation, the push is dropped without logging.
            Bean.Gift gift = SC.Get<IGiftService>().GetGiftSession().GetGiftInfo().GetGift((int)giftBroadcast.GiftEntry);
            GiftAnimation giftAnimation = GiftDataUtils.giftBroadcast2GiftAnimBean(giftBroadcast, gift);
            if (giftAnimation == null) return;
            // A Type of true selects the global event, and false selects the common one.
            if (giftBroadcast.Type == true)
            {
                EventBus.Publish(new GiftEvent.GiftGlobalEvent(giftAnimation));
            }
            else
            {
                EventBus.Publish(new GiftEvent.GiftCommonEvent(giftAnimation));
            }
        }
    }
}
