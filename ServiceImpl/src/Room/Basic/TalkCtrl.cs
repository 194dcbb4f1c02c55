/*
 * Feeds the chat list in mRoomSession's talk info from server pushes, local notices, and the
 * results of chat, dice and dragon-ball requests. A message either goes straight into talk info
 * or, through AddDelayTalkMessage, into one of two queues. A lazily created timer drains those
 * queues every 120 ms, taking at most one message from each per tick, and queueLocker guards the
 * queues shared by callers and the timer thread. onEnterRoom subscribes to the event bus and, when
 * not rejoining, posts the room notice and an owner welcome; onLeaveRoom unsubscribes, empties
 * both queues and disposes the timer, so the next message starts a new one. Emoji, dice and
 * dragon-ball animations are published as events, with chat lines added around fixed waits.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using LibCoreUtils.Utils;
using Pb;
using Protocol.Api.OldApi;
using Protocol.Api.UserStatus;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Bean;
using static ServiceApi.Room.Emoji.EmojiEvent;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using Stylet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DragonBallRes = ServiceApi.Room.Emoji.EmojiEvent.DragonBallRes;

namespace ServiceImpl.Room.Basic
{
    public class TalkCtrl : BaseCtrl, ITalkCtrl, IHandle<BroadcastForbidSpeak>
    {
        object lock_for_send_pic = new object();

        /// <summary>
        /// Caps the pending queue. The oldest entry is dropped only when the count already exceeds
        /// 500, so the queue can hold 501 messages.
        /// </summary>
        private static readonly int MAX_TALK_MSG_SIZE = 500;
        /// <summary>
        /// Milliseconds. It is the timer period, the minimum gap since the last refresh that lets a
        /// message skip the queue, and the amount each tick subtracts from a delayed message's
        /// DelayTime.
        /// </summary>
        private static readonly int TALK_MSG_DELAY = 120;
        private Queue<TalkMessage> mMsgQueue = new Queue<TalkMessage>();
        /// <summary>
        /// Holds messages with a positive DelayTime, released in arrival order as the head's delay
        /// counts down.
        /// </summary>
        private Queue<TalkMessage> mDelayMsgQueue = new Queue<TalkMessage>();
        private object queueLocker = new object();
        private const int DRAGONBOLL_FIRST = 0;
        private const int DRAGONBOLL_SECOND = 1;
        /// <summary>
        /// Created on the first queued or delayed message and disposed on leaving the room. Its
        /// callback runs doFreshingCachedMsg on a thread-pool thread.
        /// </summary>
        private Timer mFreshingCachedMsg;


        public override void onEnterRoom(EnterRoomRes response)
        {
            // Registers Handle for BroadcastForbidSpeak until onLeaveRoom unsubscribes.
            EventBus.Subscribe(this);

            base.onEnterRoom(response);
            // Only a fresh entry, not a rejoin, posts the yellow room notice and, for the owner,
            // the welcome line. Both go directly into talk info and skip the queues.
            if (!mRoomSession.GetRoomTicket().isRejoin())
            {
                addHistoryNoticeChatAndEvent(mRoomSession.GetRoomBaseInfo().Notice,
                     mRoomSession.GetMasterInfo().getMyId(), (int)ConstantsUtils.ResultType.NOTICE_MSG_YELLOW);
                if (mRoomSession.GetMasterInfo().IsRoomOwner)
                {
                    this.AddInvitationChat("欢迎主人 " + ((UserBean)SC.Get<IUserService>().getUserSession().GetMasterProfile()).Name + " 回家", mRoomSession.GetMasterInfo().getMyId());
                }
            }
        }


        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
            EventBus.UnSubscribe(this);
            // Clearing under the lock keeps a timer tick that is already running from dequeuing at
            // the same moment.
            lock (queueLocker)
            {
                this.mMsgQueue.Clear();
                this.mDelayMsgQueue.Clear();
            }
            if (this.mFreshingCachedMsg != null)
            {
                this.mFreshingCachedMsg.Dispose();
                // Setting the field to null lets the next AddDelayTalkMessage create a fresh
                // timer.
                this.mFreshingCachedMsg = null;
            }
        }

        public async void ForbidSpeak(long playerId, int forbidTime)
        {
            var req = new ForbidSpeakReq() {ToPlayerId = playerId, ForbidSpeakTime = forbidTime};
            // The response is awaited and discarded; the chat line comes from the
            // BroadcastForbidSpeak push handled below.
            await new ForbidSpeak(req).Execute<ForbidSpeak>();
        }

        public async Task<NetworkError> SendChat(TalkMessage message)
        {
            // Options carries the message's Data, copied through TalkOption and JSON-encoded as
            // UTF-8. OnChatPush decodes the same field back into a Talk for received messages.
            ChatReq rq = new ChatReq()
            {
                Content = message.Content,
                IsPrivate = message.IsPrivate,
                Options = Google.Protobuf.ByteString.CopyFromUtf8(JsonUtils.Encode(TalkOption.CopyFrom(message.Data), true))
            };
            NetworkResult<ChatRes> res = await new SendChat(rq).Execute<ChatRes>();
            return res.Error;
        }

        public async Task<string> SendRoomPic(byte[] bytes)
        {
            // Uploads using the user's session token as Key. Returns the server's response text,
            // or an empty string when the call fails or the response is null.
            var rq = new UploadRoomPhotoReq
            {
                Key = SC.Get<IUserService>().getUserSession().getToken(),
                PhotoFileBytes = bytes
            };
            NetworkResult<string> res = await new UploadRoomPhoto(rq).Execute<string>();

            return res.IsSuccess && null != res.Response ? res.Response.ToString() : "";
        }

        public async void PlayDice()
        {
            PlayDiceReq rq = new PlayDiceReq();
            await new PlayDice(rq).Execute<PlayDiceRes>();
        }

        public void AddToLocalChat(TalkMessage talkMessage)
        {
            // Drops null messages and messages without Data. Accepted ones take the delay path, so
            // they may be queued rather than shown at once.
            if ((talkMessage != null) && (talkMessage.Data != null))
            {

                Log.L.info(this, " addToLocalChat: msgType: %d", talkMessage.Type);
                this.AddDelayTalkMessage(talkMessage);
            }
        }

        public async void ShowDragonBoll(int showType)
        {
            var rq = new DragonBallReq()
            {
                Type = showType
            };
            var res = await new DragonBall(rq).Execute<Pb.DragonBallRes>();

            if (res.IsSuccess)
            {
                int type = res.Response.Type;
                long playerId = res.Response.Id;

                // With fewer than three numbers, the call ends without any chat line or event.
                if (res.Response.DragonBall.LongCount() < 3)
                {
                    return;
                }
                int num0 = res.Response.DragonBall[0];
                int num1 = res.Response.DragonBall[1];
                int num2 = res.Response.DragonBall[2];
                // Second step: posts the numbers as a chat line from the caster, sets
                // IsSecondSend, and publishes the result after 2 s. First step: posts the summon
                // notice and emoji, sets showing and shaking, publishes the result after 2 s and
                // then clears shaking. Any other type does nothing.
                if (type == DRAGONBOLL_SECOND)
                {
                    this.AddToChat(playerId, "龙珠" + num0 + "、" + num1 + "、" + num2);
                    mRoomSession.GetMasterInfo().IsSecondSend = true;
                    await Task.Delay(2000);
                    EventBus.Publish(new DragonBallRes(playerId, num0, num1, num2));
                    return;
                }
                if (type == DRAGONBOLL_FIRST)
                {
                    AddDragonBallChat(res.Response.Name + " 召唤龙珠", playerId);
                    EventBus.Publish(new EmojiShowEvent(DRAGONBOLL_FIRST, playerId, (int)ConstantsUtils.EmojiResId.SPACE_DRAGONBALL_RES));
                    mRoomSession.GetMasterInfo().IsDragonShowing = true;
                    mRoomSession.GetMasterInfo().IsShaking = true;
                    mRoomSession.GetMasterInfo().IsSecondSend = false;
                    await Task.Delay(2000);
                    EventBus.Publish(new DragonBallRes(playerId, num0, num1, num2));
                    mRoomSession.GetMasterInfo().IsShaking = false;
                }
            }
        }

        public void AddYellowNoticeChat(string content)
        {
            // Posts a notice from the local player with FreeFlag 1, routed through the delay path.
            this.AddNoticeChat(content, mRoomSession.GetMasterInfo().getMyId(), 1);
        }

        private void addHistoryNoticeChatAndEvent(string content, long playerId, int msgType)
        {
            TalkMessage tm = new TalkMessage();
            tm.Id = playerId;
            tm.Content = content;
            Talk talk = new Talk();
            tm.Data = talk;
            tm.Type = msgType;
            this.AddTalkMessage(tm);
        }

        private void AddInvitationChat(string content, long playerId)
        {
            TalkMessage tm = new TalkMessage();
            tm.Id = playerId;
            tm.Content = content;
            tm.Data = new Talk();
            tm.Type = (int)ConstantsUtils.ResultType.NOTICE_MSG_INVITATION;
            this.AddTalkMessage(tm);
        }

        /// <summary>
        /// Bypasses both queues and the timer, but still drops null messages and messages without
        /// Data.
        /// </summary>
        public void AddToLocalChatWithNoDelay(TalkMessage message)
        {
            if ((message != null) && (message.Data != null))
            {
                Log.L.debug(" ms.type= " + message.Type);
                AddTalkMessage(message);
            }
        }

        private void AddToChat(long playerId, string content)
        {
            TalkMessage tm = new TalkMessage();
            tm.Id = playerId;
            tm.Content = content;
            Talk talk = new Talk();
            // The speaker has to be seated. When no chair holds the player, the name stays empty
            // and the message is discarded, so dice and dragon-ball lines from unseated players
            // never appear.
            ServiceApi.Room.Bean.ScenePlayer speaker = mRoomSession.GetChairsInfo().findPlayerOnChairs(playerId);
            if (speaker != null)
            {
                talk.Name = speaker.PlayerName;
                talk.SendId = playerId;
            }
            else
            {
                talk.Name = "";
            }
            if (!string.IsNullOrEmpty(talk.Name))
            {
                tm.Data = talk;
                tm.Type = (int)ConstantsUtils.ResultType.ROOM_MSG;

                this.AddDelayTalkMessage(tm);
            }
        }

        private void AddNoticeChat(string content, long playerId, int freeFlagType)
        {
            TalkMessage tm = new TalkMessage();
            tm.Id = playerId;
            tm.Content = content;
            Talk talk = new Talk();
            talk.FreeFlag = freeFlagType;
            tm.Data = talk;
            tm.Type = (int)ConstantsUtils.ResultType.NOTIC_MSG;
            this.AddToLocalChat(tm);
        }

        private void AddDragonBallChat(string content, long playerId)
        {
            TalkMessage tm = new TalkMessage();
            tm.Id = playerId;
            tm.Content = content;
            Talk talk = new Talk();
            tm.Data = talk;
            tm.Type = (int)ConstantsUtils.ResultType.NOTICE_DRAGONBALL;
            this.AddToLocalChat(tm);
        }

        private void AddTalkMessage(TalkMessage talkMessage)
        {
            mRoomSession.GetTalkInfo().AddMessage(talkMessage);
        }

        private void AddDelayTalkMessage(TalkMessage talkMessage)
        {
            // A direct add needs no delay and either the local player as sender or more than 120
            // ms since talk info's LastRefreshTime. Example: another player's message 50 ms after
            // the last refresh is queued, while the same message 200 ms after is added at once.
            if (talkMessage.DelayTime <= 0
                && (talkMessage.Id == mRoomSession.GetMasterInfo().getMyId() ||
                    (DateTime.Now.Subtract(mRoomSession.GetTalkInfo().LastRefreshTime)).TotalMilliseconds > TALK_MSG_DELAY))
            {
                mRoomSession.GetTalkInfo().AddMessage(talkMessage);
            }
            else
            {
                lock (this.queueLocker)
                {
                    if (talkMessage.DelayTime > 0)
                    {
                        mDelayMsgQueue.Enqueue(talkMessage);
                    }
                    else
                    {
                        // With 501 messages queued, the oldest is dropped before adding, so the
                        // count stays at 501.
                        if (this.mMsgQueue.Count > MAX_TALK_MSG_SIZE)
                        {
                            this.mMsgQueue.Dequeue();
                        }
                        this.mMsgQueue.Enqueue(talkMessage);
                    }
                }
            }
            // The timer fires 20 ms after creation and then every 120 ms, and it keeps ticking
            // while in the room even when both queues are empty.
            if (this.mFreshingCachedMsg == null)
            {
                this.mFreshingCachedMsg = new Timer(callback =>
                {
                    this.doFreshingCachedMsg();
                }, null,
                TimeSpan.FromMilliseconds(20.0),
                TimeSpan.FromMilliseconds(TALK_MSG_DELAY));
            }
        }

        private void doFreshingCachedMsg()
        {
            TalkMessage queuedMsg = null;
            TalkMessage delayedMsg = null;

            lock (this.queueLocker)
            {
                // Only the head of the delay queue counts down, so a later delayed message waits
                // until the head is released. Example: DelayTime 300 becomes 180, 60 and then -60
                // over three ticks, and the head is dequeued on the fourth tick.
                if (this.mDelayMsgQueue.Count > 0)
                {
                    // ElementAt(0) reads the head without removing it.
                    delayedMsg = this.mDelayMsgQueue.ElementAt(0);
                    if (delayedMsg.DelayTime > 0)
                    {
                        delayedMsg.DelayTime -= TALK_MSG_DELAY; //延迟
                        delayedMsg = null;
                    }
                    else
                    {
                        this.mDelayMsgQueue.Dequeue();
                    }
                }
                if (this.mMsgQueue.Count > 0)
                {
                    queuedMsg = this.mMsgQueue.Dequeue();
                }
            }
            // Talk info is updated outside the lock, so AddMessage does not hold up callers that
            // are queuing new messages.
            if (null != queuedMsg)
            {
                this.mRoomSession.GetTalkInfo().AddMessage(queuedMsg);
            }
            if (null != delayedMsg)
            {
                mRoomSession.GetTalkInfo().AddMessage(delayedMsg);
            }
        }

        public void Handle(BroadcastForbidSpeak forbidSpeak)
        {
            // Shown only to the room owner, an admin, the muted player, or the manager who muted
            // them. The text names both players and a fixed three-minute duration.
            if (mRoomSession.GetMasterInfo().IsRoomOwner || this.mRoomSession.GetMasterInfo().IsMe(forbidSpeak.PlayerId) ||
                this.mRoomSession.GetMasterInfo().IsAdmin || this.mRoomSession.GetMasterInfo().IsMe(forbidSpeak.ManagerId))
            {
                string s = forbidSpeak.PlayerName + " 被 " + forbidSpeak.ManagerName;
                string info = s + " 禁言3分钟";
                TalkMessage tm = new TalkMessage();
                tm.Id = forbidSpeak.PlayerId;
                tm.Content = info;
                Talk talk = new Talk();
                tm.Data = talk;
                tm.Type = (int)ConstantsUtils.ResultType.FORBID_USER;
                AddToLocalChat(tm);
            }
        }

        public void OnChatPush(BroadcastChat chat)
        {
            Log.L.debug(this, " onChatBackBroadCast " + chat);
            var tm = new TalkMessage();
            tm.Id = chat.PlayerId;
            tm.Content = chat.Chat.Content;
            tm.TimeStamp = chat.AtTime;
            tm.Flags = chat.Flags;
            tm.Flags2 = chat.Flags2;
            tm.Name = chat.Name;
            // Id2 falls back to the sender's id when the push leaves it 0.
            tm.Id2 = chat.Id2 == 0 ? chat.PlayerId : chat.Id2;
            // Options holds the JSON written by SendChat. When it does not decode, talk is null,
            // the block below is skipped, and Data is set to null.
            var talk = JsonUtils.DecodeObj<Talk>(chat.Chat.Options.ToStringUtf8());
            if (null != talk)
            {
                talk.WealthLevel = chat.WealthLevel;
                talk.CharmLevel = chat.CharmLevel;
                talk.Name = tm.Name;
                talk.SendId = tm.Id;
                talk.IsFirstCharge = SC.Get<IUserService>().getUserSession().GetFlagInfo().getFlag(tm.Flags, UserFlag.FLAG_FIRST_CHARGE);

                // A JOKER_MSG with a GameGlory rewrites its chat-photo path, so "x.jpg" becomes
                // "x_0.xyp". A CHAT_EMOJI only publishes an emoji event and adds no chat line. Any
                // other type becomes a room message with FreeFlag 1.
                switch (talk.Type)
                {
                    case (int)ConstantsUtils.ResultType.JOKER_MSG:
                        if (!string.IsNullOrEmpty(talk.GameGlory))
                        {
                            string path = PathData.getChatPhoto(talk.GameGlory);
                            talk.GameGlory = path.Replace(".jpg", "_0.xyp");
                            tm.Type = (int)ConstantsUtils.ResultType.JOKER_MSG;
                        }
                        break;
                    case (int)ConstantsUtils.ResultType.CHAT_EMOJI:
                        EventBus.Publish(new EmojiShowEvent(0, chat.PlayerId, (int)talk.EmojiId));
                        return;
                    default:
                        tm.Type = (int)ConstantsUtils.ResultType.ROOM_MSG;
                        talk.FreeFlag = 1;
                        break;
                }
                // Effects are converted only when the push carries at least one.
                if (chat.Effect != null && chat.Effect.Count > 0)
                {
                    talk.Effects = ConvertUtils.GetEffects(chat.Effect.ToList());
                }
            }

            tm.Data = talk;
            this.AddDelayTalkMessage(tm);
        }

        public void OnDragonBallPush(BroadcastDragonBall dragonBall)
        {
            int type = dragonBall.Type;
            long playerId = dragonBall.Id;
            int[] num = dragonBall.DragonBall.ToArray();
            // Pushes for the local player are skipped, because that player's steps are shown from
            // the ShowDragonBoll response.
            if (playerId != mRoomSession.GetMasterInfo().getMyId())
            {
                if (type == DRAGONBOLL_FIRST)
                {
                    EventBus.Publish(new EmojiShowEvent(DRAGONBOLL_FIRST, playerId, (int)ConstantsUtils.EmojiResId.SPACE_DRAGONBALL_RES));
                    AddDragonBallChat(dragonBall.Name + " 召唤龙珠", playerId);
                }
                else if (type == DRAGONBOLL_SECOND)
                {
                    // Unlike ShowDragonBoll, the result event is published at once, with the chat
                    // line after it and no 2 s wait.
                    int num0 = num[0];
                    int num1 = num[1];
                    int num2 = num[2];
                    EventBus.Publish(new DragonBallRes(playerId, num0, num1, num2));
                    this.AddToChat(playerId, "龙珠" + num0 + "、" + num1 + "、" + num2);
                }
            }
        }

        public async void OnPlayDicePush(BroadcastPlayDice playDice)
        {
            long playerId = playDice.PlayerId;
            int point = playDice.Point;
            // Only points 0 through 8 are shown, so a point of 9 or -1 is ignored. The emoji plays
            // for 3 s before the result event and the chat line.
            if (point >= 0 && point < 9)
            {
                EventBus.Publish(new EmojiShowEvent(0, playerId, (int)ConstantsUtils.EmojiResId.PLAY_DICE_ID));
                await Task.Delay(3000);
                EventBus.Publish(new PlayDicRes(2, playerId, (int)ConstantsUtils.EmojiResId.PLAY_DICE_ID, point));
                AddToChat(playerId, "举牌" + point);
            }
        }

        public void OnSystemMsgNoticePush(SystemMsgNotice notice)
        {
            // System notices are posted the same way as AddYellowNoticeChat, from the local player
            // with FreeFlag 1.
            AddNoticeChat(notice.Msg, mRoomSession.GetMasterInfo().getMyId(), 1);
        }

        public void AddGiftChat(TalkMessage talkMessage)
        {
            // Gift messages go to talk info's gift list and skip the chat queues.
            mRoomSession.GetTalkInfo().AddGiftMessage(talkMessage);
        }
    }
}
