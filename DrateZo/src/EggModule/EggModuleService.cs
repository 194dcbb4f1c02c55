/*
 * Turns egg-cracking game events from the event bus into chat messages shown in the local room
 * chat. onStart subscribes the service to the bus and onStop unsubscribes it, so the handlers run
 * only between those two calls. Each Handle method checks its event and builds a TalkMessage,
 * either directly or through GetHitEggResultMsg or GetEggLuckGainMsg, which split a server text
 * template around its %@ and %g placeholders. Every message then goes through AddToLocalChat,
 * which drops nulls, sets a 900 ms delay and passes the message to the room's talk controller.
 * Gift names are looked up by id through the gift service.
 */
using System;
using System.Collections.Generic;
using LibCore;
using LibCore.Service;
using ServiceApi.Egg;
using Pb;
using ServiceApi.User;
using Log;
using ServiceApi.Room.Bean;
using ServiceApi.Room;
using Stylet;
using LibCoreUtils;
using static ServiceApi.Egg.EggEvent;

namespace DrateZo.Pages.EggModule
{
    /// <summary>
    /// 砸蛋模块服务
    /// </summary>
    class EggModuleService : AbsXService, IEggModuleService, IHandle<EggRecordEvent>, IHandle<EggShiftNoticeEvent>, IHandle<EggHourEvent>, IHandle<EggLuckGainEvent>, IHandle<EggLuckNoticeEvent>, IHandle<EggBuyHammerEvent>
    {
        public override void onStart()
        {
            // Registers this instance for all six IHandle event types. Without this call, none of
            // the handlers below receive events.
            EventBus.Subscribe(this);
        }

        public override void onStop()
        {
            // Mirrors onStart, so the service stops receiving egg events once it is stopped.
            EventBus.UnSubscribe(this);
        }

        #region 砸蛋游戏
        /// <summary>
        /// 砸蛋记录消息处理
        /// </summary>
        /// <param name="eggRecordEvent"></param>
        public void Handle(EggRecordEvent eggRecordEvent)
        {
            // A missing event or missing record is logged as a warning and produces no chat line.
            if (eggRecordEvent == null || eggRecordEvent.GetCrackEggRecord() == null)
            {
                L.warn(this, "EggRecordEvent event: {0}", eggRecordEvent);
                return;
            }
            long giftValue = eggRecordEvent.GetCrackEggRecord().AwardNum;
            long sendId = (long)eggRecordEvent.GetCrackEggRecord().PlayerId;
            long roomId = eggRecordEvent.GetCrackEggRecord().RoomId;
            // Two independent filters, which can both apply. ShowCrackEggMsgOnlySelf drops records
            // from other players, and ShowCrackEggMsgInRoom drops records from rooms other than
            // the current one.
            if (CrackEggMsgSetting.ShowCrackEggMsgOnlySelf && !SC.Get<IUserService>().getUserSession().isSelf(sendId))
            {
                return;
            }
            if (CrackEggMsgSetting.ShowCrackEggMsgInRoom && SC.Get<IRoomService>().GetRoomSession().GetRoomBaseInfo().RoomId != roomId)
            {
                return;
            }
            // This can be null when the record's Msg is empty. AddToLocalChat then ignores it.
            TalkMessage talkMessage = GetHitEggResultMsg(eggRecordEvent.GetCrackEggRecord());
            // A zero award is shown only when the player is the logged-in master profile. A
            // non-zero award is shown to everyone who passed the filters above.
            if (giftValue == 0)
            {
                if (sendId == SC.Get<IUserService>().getUserSession().GetMasterProfile().Id)
                {
                    AddToLocalChat(talkMessage);
                }
            }
            else
            {
                AddToLocalChat(talkMessage);
            }
        }
        /// <summary>
        /// 砸蛋换届消息处理
        /// </summary>
        /// <param name="eggShiftNoticeEvent"></param>
        public void Handle(EggShiftNoticeEvent eggShiftNoticeEvent)
        {
            // The notice is attributed to the current user and takes its text from the "EggNotice"
            // application resource. Its Talk payload is left empty.
            TalkMessage message = new TalkMessage();
            message.Id = SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;

            message.Type = RoomTalkType.EGG_NOTICE;
            message.Content = App.Current.FindResource("EggNotice") as string;
            Talk talk = new Talk();
            message.Data = talk;
            AddToLocalChat(message);
        }

        /// <summary>
        /// 砸蛋整点提示信息处理
        /// </summary>
        /// <param name="eggHourEvent"></param>
        public void Handle(EggHourEvent eggHourEvent)
        {
            if (eggHourEvent == null)
            {
                return;
            }
            TalkMessage message = new TalkMessage();
            Talk talk = new Talk();
            message.Data = talk;

            message.Id = SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;
            message.Type = RoomTalkType.EGG_NOTICE;
            // The resource key is built from the hour, so hour 20 gives "EggPrompt20". The "as
            // string" cast leaves Content null if that resource is not a string.
            string hourText = "EggPrompt" + eggHourEvent.GetHour();
            message.Content = App.Current.FindResource(hourText) as string;
            AddToLocalChat(message);
        }

        /// <summary>
        /// 砸蛋福利中奖广播消息处理
        /// </summary>
        /// <param name="eggLuckGain"></param>
        public void Handle(EggLuckGainEvent eggLuckGain)
        {
            // Luck-gain broadcasts skip every filter that record events apply and go straight to
            // the chat.
            if (eggLuckGain == null || eggLuckGain.GetCrackEggLuckGain() == null)
            {
                return;
            }
            AddToLocalChat(GetEggLuckGainMsg(eggLuckGain.GetCrackEggLuckGain()));
        }

        /// <summary>
        /// 砸蛋福利中奖公告，发送到房间
        /// </summary>
        /// <param name="eggLuckNoticeEvent"></param>
        public void Handle(EggLuckNoticeEvent eggLuckNoticeEvent)
        {
            if (eggLuckNoticeEvent == null || eggLuckNoticeEvent.GetCrackEggLuckNotice() == null)
            {
                return;
            }
            TalkMessage message = new TalkMessage();
            message.Id = SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;

            message.Type = RoomTalkType.EGG_NOTICE;
            Talk talk = new Talk();
            talk.Gold = eggLuckNoticeEvent.GetCrackEggLuckNotice().Gold;
            // The pool's gold is placed both in the fixed text and in Talk.Gold, so the chat shows
            // the same amount either way.
            string luckMsg = string.Format("福利池内的金币已经达到{0}啦，一锤走上人生巅峰，不来试试么骚年~[点击砸蛋]", eggLuckNoticeEvent.GetCrackEggLuckNotice().Gold);
            message.Content = luckMsg;
            message.Data = talk;
            AddToLocalChat(message);
        }

        /// <summary>
        /// 砸蛋购买锤子信息处理
        /// </summary>
        /// <param name="eggBuyHammerEvent"></param>
        public void Handle(EggBuyHammerEvent eggBuyHammerEvent)
        {
            // Nothing is shown unless the purchase reports success and carries a result.
            if (eggBuyHammerEvent == null || !eggBuyHammerEvent.IsSuccess() || eggBuyHammerEvent.GetBuyRes() == null)
            {
                return;
            }
            // Newlines are replaced so the result's text dump stays on one log line.
            L.info(this, "queryBuyHammerEvent() event = " + eggBuyHammerEvent.GetBuyRes().ToString().Replace("\n", " "));

            string strMsg = string.Format("成功购买了 {0} 个锤子，花费 {1} 金币", eggBuyHammerEvent.GetBuyRes().Num, eggBuyHammerEvent.GetBuyRes().Gold);

            Talk talk = new Talk();
            TalkMessage message = new TalkMessage();
            message.Id = SC.Get<IUserService>().getUserSession().GetMasterProfile().Id;
            // Uses NOTICE, not EGG_NOTICE like the other egg notices.
            message.Type = RoomTalkType.NOTICE;
            message.Data = talk;
            message.Content = strMsg;
            AddToLocalChat(message);
        }

        /// <summary>
        /// 组装砸蛋消息，发送到聊天区
        /// </summary>
        /// <param name="eggRecord"></param>
        /// <returns></returns>
        private TalkMessage GetHitEggResultMsg(CrackEggRecord eggRecord)
        {
            Talk talk = new Talk();
            // A FreeId of 0 falls back to gift id 33. For example, FreeId 0 gives costFreeFlag 33,
            // and FreeId 7 gives 7.
            int costFreeFlag = (int)(eggRecord.FreeId == 0 ? 33u : eggRecord.FreeId);
            talk.CostFreeFlag = costFreeFlag;
            // An AwardId of 0 falls back to the cost id, so the award is then shown as the same
            // item as the cost.
            talk.FreeFlag = (int)(eggRecord.AwardId == 0 ? (uint)costFreeFlag : eggRecord.AwardId);
            talk.GiftNum = (int)eggRecord.AwardNum;
            talk.Name = eggRecord.PlayerNickname;
            talk.SendId = (long)eggRecord.PlayerId;
            // Both CostFreeFlagName and GiftName are set only when the cost gift is found and has
            // a non-empty name.
            ServiceApi.Gift.Bean.Gift giftCost = SC.Get<ServiceApi.Gift.IGiftService>().GetGiftSession().GetGiftInfo().GetGift(costFreeFlag);
            if (giftCost != null && !string.IsNullOrEmpty(giftCost.getName()))
            {
                talk.CostFreeFlagName = giftCost.getName();
                talk.GiftName = giftCost.getName();
            }
            EggMsg eggMsg = new EggMsg();

            string msg = eggRecord.Msg;
            // Returns before building the message, so the Talk filled in above is discarded.
            if (string.IsNullOrEmpty(msg))
            {
                L.info(this, "砸蛋消息为空，id：" + eggRecord.PlayerId + "-" + eggRecord.PlayerNickname);
                return null;
            }
            // The template is split in order: text before %@, the nickname, text before %g, the
            // gift, then the rest. For example, "A%@B%gC" gives Msg1 "A", then Msg2 "B", then Msg3
            // "C". If %@ is absent, Msg1 and Name stay unset and %g is searched for in the whole
            // string.
            int index = msg.IndexOf("%@");
            if (index > -1)
            {
                eggMsg.Msg1 = msg.Substring(0, index);
                eggMsg.Name = eggRecord.PlayerNickname;
                // Removing index + 2 characters also drops the two-character placeholder itself.
                msg = msg.Remove(0, index + 2);
            }
            index = msg.IndexOf("%g");
            if (index > -1)
            {
                eggMsg.Msg2 = msg.Substring(0, index);
                msg = msg.Remove(0, index + 2);
                ServiceApi.Gift.Bean.Gift giftAward = SC.Get<ServiceApi.Gift.IGiftService>().GetGiftSession().GetGiftInfo().GetGift(talk.FreeFlag);
                if (giftAward != null)
                {
                    // When the award gift is the cost gift, the name found earlier is reused. That
                    // name stays null if the earlier lookup failed.
                    if (costFreeFlag == giftAward.getGiftId())
                    {
                        eggMsg.Gift2 = talk.CostFreeFlagName;
                    }
                    else
                    {
                        eggMsg.Gift2 = giftAward.getName();
                    }
                }
            }
            // Only a non-empty tail after the last placeholder becomes Msg3.
            if (msg.Length > 0)
            {
                eggMsg.Msg3 = msg;
            }
            talk.EggMsg = eggMsg;
            // The message Id is the player's id, not the current user's as in the notices.
            TalkMessage message = new TalkMessage()
            {
                Id = (long)eggRecord.PlayerId,
                Type = RoomTalkType.EGG,
                Content = eggRecord.Msg,//做本地标记和调试用
                Data = talk
            };
            return message;
        }
        /// <summary>
        /// 组装砸蛋吉星中奖消息
        /// </summary>
        /// <param name="luckGain"></param>
        /// <returns></returns>
        private TalkMessage GetEggLuckGainMsg(CrackEggLuckGain luckGain)
        {
            Talk talk = new Talk();
            talk.Name = luckGain.PlayerNickname;
            talk.SendId = (long)luckGain.PlayerId;
            talk.TalkValue = luckGain.Id;
            talk.Gold = luckGain.Gold;
            talk.GiftNum = luckGain.GiftNum;
            talk.Msg = luckGain.Msg;
            // Both placeholders become '#' before the split. Only exactly three parts fill
            // EggLuckMsg1 to EggLuckMsg3, so "X%@Y%gZ" gives "X", "Y" and "Z". A missing
            // placeholder or an extra '#' in the text changes the count and leaves all three
            // fields unset.
            string[] msgArray = luckGain.Msg.Replace("%@", "#").Replace("%g", "#").Split('#');
            if (msgArray.Length == 3)
            {
                talk.EggLuckMsg1 = msgArray[0];
                talk.EggLuckMsg2 = msgArray[1];
                talk.EggLuckMsg3 = msgArray[2];
            }
            // GiftName is set only when the gift exists and its name is non-empty.
            ServiceApi.Gift.Bean.Gift giftInfo = SC.Get<ServiceApi.Gift.IGiftService>().GetGiftSession().GetGiftInfo().GetGift(luckGain.GiftId);
            if (giftInfo != null)
            {
                if (!string.IsNullOrEmpty(giftInfo.getName()))
                {
                    talk.GiftName = giftInfo.getName();
                }
            }
            // %g is replaced by the gold amount here, not by a gift name. For example, "%@ won %g"
            // with nickname "P" and Gold 500 becomes "P won 500".
            TalkMessage message = new TalkMessage()
            {
                Id = (long)luckGain.PlayerId,
                Content = luckGain.Msg.Replace("%@", luckGain.PlayerNickname).Replace("%g", luckGain.Gold.ToString()),//本地标记使用
                Type = RoomTalkType.EGG_LUCK,
                Data = talk
            };
            return message;
        }

        /// <summary>
        /// Common sink for every handler. A null message, such as one from an empty egg record, is
        /// silently skipped.
        /// </summary>
        private void AddToLocalChat(TalkMessage message)
        {
            if (message == null)
            {
                return;
            }
            // 外层打赏砸蛋消息发送，延误至少0.9秒，避免与里层打赏消息顺序错乱

            message.DelayTime = 900L;
            // The delay set above is applied to every message passed in here, including plain
            // notices.
            SC.Get<IRoomService>().GetRoomBaseMgr().getTalkCtrl().AddToLocalChat(message);
        }
        #endregion
    }
    /// <summary>
    /// 锤子级别排行榜item
    /// </summary>
    class RankingListItemViewModel : Screen
    {
        /// <summary>
        /// Declares nothing beyond this parameterless constructor, so all of its behaviour comes
        /// from Stylet's Screen.
        /// </summary>
        public RankingListItemViewModel()
        {
        }

    }

}
