/*
 * Receives chair-related server pushes and in-app events and routes each to a single IChairPush
 * target. The constructor registers for push command ids with MarsPushMgr, and OnPush casts each
 * message to the protobuf type matching its command id before calling the matching IChairPush
 * method. Name, icon, speaker-volume and offline events arrive through the event bus instead. The
 * subscription is added in onEnterRoom and removed in onLeaveRoom, so those events reach the
 * target only while a room is entered. Until setPush supplies a target, every push and event is
 * dropped.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using Log;
using static ServiceApi.Live.LiveEvent;
using Stylet;

namespace ServiceImpl.Room.Basic.Chair.RoomPush
{
    public class ChairMsgPushCtrl : BaseCtrl, IMarsPushObserver
        , IHandle<Pb.BroadcastUpdatePlayerName>
        , IHandle<Pb.BraodUpdateIcon>
        , IHandle<OnSpeakerVolume>
        , IHandle<OnUserOffline>
    {
        /// <summary>
        /// Single receiver for all routed messages; setPush replaces it, and while it is null all
        /// input is discarded.
        /// </summary>
        private IChairPush mChairPush;

        /// <summary>
        /// Push registration happens once, at construction, independent of entering or leaving a
        /// room.
        /// </summary>
        public ChairMsgPushCtrl()
        {
            AddPushObserver();
        }

        public void setPush(IChairPush chairPush)
        {
            this.mChairPush = chairPush;
        }

        /// <summary>
        /// Each command id registered here needs a matching case in OnPush, or its pushes reach no
        /// handler.
        /// </summary>
        private void AddPushObserver()
        {
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChairStatus.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChairSpeak.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChairSpeakOnOff.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.UserStatus.BroadcastAccompanyOnOff.CMDID, this);

            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChair.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChairSit.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChairMove.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChairLeave.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastChairQueueOpt.CMDID, this);

            MarsPushMgr.AddObserver((int) Protocol.Api.Room.BroadcastChairAdminOpt.CMDID, this);

            //开关排麦削峰
            MarsPushMgr.AddObserver((int) Protocol.Api.Room.BroadcastChairBanQueue.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Room.BroadcastClearChairQueue.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Room.BroadcastAddChairQueue.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.RoomSetting.BroadcastRoomSet.CMDID, this);
            MarsPushMgr.AddObserver((int) Protocol.Api.Chair.BroadcastIntimateChairList.CMDID, this);
        }

        /// <summary>
        /// The event bus subscription is added before the base enter handling runs.
        /// </summary>
        public override void onEnterRoom(Pb.EnterRoomRes response)
        {
            EventBus.Subscribe(this);
            base.onEnterRoom(response);
        }

        /// <summary>
        /// The subscription is removed only after the base leave handling has run.
        /// </summary>
        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
            EventBus.UnSubscribe(this);
        }

        /// <summary>
        /// The cast to the protobuf type relies on cmdID matching the message's actual type.
        /// Command ids without a case fall through and do nothing.
        /// </summary>
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> opt)
        {
            if (mChairPush == null)
            {
                return;
            }

            switch (cmdID)
            {
                case (int) Protocol.Api.Chair.BroadcastChairStatus.CMDID:
                {
                    var broadcastChairStatus = (Pb.BroadcastChairStatus) message;
                    mChairPush.chairStatusChange(broadcastChairStatus);
                    break;
                }
                case (int) Protocol.Api.Chair.BroadcastChairSpeak.CMDID:
                {
                    var broadcastChairSpeak = (Pb.BroadcastChairSpeak) message;
                    mChairPush.chairBanSpeakChange(broadcastChairSpeak);
                    break;
                }

                case (int) Protocol.Api.Chair.BroadcastChairSpeakOnOff.CMDID:
                {
                    var broadcastChairSpeakOnOff = (Pb.BroadcastChairSpeakOnOff) message;
                    mChairPush.chairSpeakOnOffEvent(broadcastChairSpeakOnOff);
                    break;
                }
                case (int) Protocol.Api.UserStatus.BroadcastAccompanyOnOff.CMDID:
                {
                    var broadcastAccompanyOnoff = (Pb.BroadcastAccompanyOnOff) message;
                    mChairPush.onAccompanyOnOffEvent(broadcastAccompanyOnoff);
                    break;
                }

                case (int) Protocol.Api.Chair.BroadcastChair.CMDID:
                {
                    var broadcastChair = (Pb.BroadcastChair) message;
                    mChairPush.chairPlayerChange(broadcastChair);
                    break;
                }
                case (int) Protocol.Api.Chair.BroadcastChairSit.CMDID:
                {
                    var broadcastChairSit = (Pb.BroadcastChairSit) message;
                    break;
                }
                case (int) Protocol.Api.Chair.BroadcastChairMove.CMDID:
                {
                    var broadcastChairMove = (Pb.BroadcastChairMove) message;
                    mChairPush.onChairMoveChange(broadcastChairMove);
                    break;
                }
                case (int) Protocol.Api.Chair.BroadcastChairLeave.CMDID:
                {
                    var broadcastChairLeave = (Pb.BroadcastChairLeave) message;
                    mChairPush.chairPlayerLeave(broadcastChairLeave);
                    break;
                }
                case (int) Protocol.Api.Chair.BroadcastChairQueueOpt.CMDID:
                {
                    var broadcastChairQueueOpt = (Pb.BroadcastChairQueueOpt) message;
                    mChairPush.optChairQueue(broadcastChairQueueOpt);
                    break;
                }
                case (int) Protocol.Api.Room.BroadcastChairAdminOpt.CMDID:
                {
                    var chairAdminOpt = (Pb.BroadcastChairAdminOpt) message;
                    mChairPush.broadcastChairAdminOpt(chairAdminOpt);
                    break;
                }

                case (int) Protocol.Api.Room.BroadcastChairBanQueue.CMDID:
                {
                    var chairBanQueue = (Pb.BroadcastChairBanQueue) message;
                    mChairPush.chairBanQueue(chairBanQueue);
                    break;
                }
                case (int) Protocol.Api.Room.BroadcastClearChairQueue.CMDID:
                {
                    var clearChairQueue = (Pb.BroadcastClearChairQueue) message;
                    mChairPush.clearChairQueue(clearChairQueue);
                    break;
                }
                case (int) Protocol.Api.Room.BroadcastAddChairQueue.CMDID:
                {
                    var addChairQueue = (Pb.BroadcastAddChairQueue) message;
                    mChairPush.addChairQueue(addChairQueue);
                    break;
                }

                case (int) Protocol.Api.RoomSetting.BroadcastRoomSet.CMDID:
                {
                    var roomSet = (Pb.BroadcastRoomSet) message;
                    mChairPush.roomSettingEvent(roomSet);
                    break;
                }

                case (int) Protocol.Api.Chair.BroadcastIntimateChairList.CMDID:
                {
                    Pb.BroadcastIntimateChairList pb = (Pb.BroadcastIntimateChairList) message;
                    mChairPush.intimateChairListUpdate(pb);
                }
                    break;
            }
        }

        /// <summary>
        /// The four event bus handlers forward to the same target as pushes and likewise drop
        /// events while no target is set.
        /// </summary>
        public void Handle(Pb.BroadcastUpdatePlayerName updatePlayerName)
        {
            if (mChairPush != null)
            {
                mChairPush.onUserInRoomNameChange(updatePlayerName);
            }
        }

        public void Handle(Pb.BraodUpdateIcon updateIcon)
        {
            if (mChairPush != null)
            {
                mChairPush.onUserInRoomIconChange(updateIcon);
            }
        }

        public void Handle(OnUserOffline onUserOffline)
        {
            if (mChairPush != null)
            {
                mChairPush.onAudioUserOffline(onUserOffline);
            }
        }

        public void Handle(OnSpeakerVolume speakerVolume)
        {
            if (mChairPush != null)
            {
                mChairPush.onTMGSpeakerBackEvent(speakerVolume);
            }
        }
    }
}
