/*
 * Client-side controller for the seats in a voice room. Each network method sends one request,
 * awaits the reply and returns its error. On success, most of them then update the current chair
 * pattern. The pattern is chosen and wired in setChairPattern when the room is entered, so it
 * links the room audio controller and the chair push controller. It is torn down through the
 * factory on leave. Methods that touch mChairPattern therefore need onEnterRoom to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LibCore;
using LibCore.Network;
using Log;
using Pb;
using Protocol.Api.UserStatus;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceImpl.Room.Basic.Chair.RoomPattern;
using ServiceImpl.Room.Basic.Chair.RoomPush;

namespace ServiceImpl.Room.Basic
{
    public class ChairCtrl : BaseCtrl, IChairCtrl
    {
        /// <summary>
        /// Active seat-rule object for the room, built by ChairPatternFactory. It is null until
        /// setChairPattern runs, and every call that forwards to it depends on that.
        /// </summary>
        private BaseChairPattern mChairPattern;
        private RoomAudioCtrl mRoomAudioCtrl;
        ChairMsgPushCtrl mChairMsgPushCtrl;
        /// <summary>
        /// Both sub-controllers are created once and registered with the base, so the same
        /// instances are reused across every room entered.
        /// </summary>
        public ChairCtrl()
        {
            mRoomAudioCtrl = new RoomAudioCtrl();
            mChairMsgPushCtrl = new ChairMsgPushCtrl();
            addSubCtrl(mRoomAudioCtrl);
            addSubCtrl(mChairMsgPushCtrl);
        }

        public RoomAudioCtrl GetRoomAudioCtrl()
        {
            return mRoomAudioCtrl;
        }

        /// <summary>
        /// The pattern is chosen and wired before the base entry logic runs. The admin type from
        /// the entry reply decides the master's initial role in the pattern.
        /// </summary>
        public override void onEnterRoom(EnterRoomRes response)
        {
            setChairPattern(response.AdminType);
            base.onEnterRoom(response);
        }

        /// <summary>
        /// The base leave logic runs first. After that the factory-held pattern is destroyed, and
        /// the next onEnterRoom builds a new one.
        /// </summary>
        public override void onLeaveRoom()
        {
            base.onLeaveRoom();
            ChairPatternFactory.destroy();
        }

        /// <summary>
        /// The local pattern is updated only after the server accepts the sit. If the reply carries
        /// no key object, an empty permission key is passed instead.
        /// </summary>
        public async Task<NetworkError> sitChair(long targetPlayerId, int chairId)
        {
            var result = await new SitChair(new ChairSitReq
            {
                TargetId = targetPlayerId,
                ChairId = chairId,
            }).Execute<ChairSitRes>();
            if (result.IsSuccess)
            {
                var permissionKey = "";
                if (result.Response.AgodaKey != null)
                {
                    permissionKey = result.Response.AgodaKey.PermissionKey;
                }
                mChairPattern.onSitChair(targetPlayerId, chairId, permissionKey);
            }
            return result.Error;
        }

        /// <summary>
        /// Same flow as sitChair. The key's PermissionKey is forwarded when present, and an empty
        /// string is forwarded otherwise.
        /// </summary>
        public async Task<NetworkError> leaveChair(long targetPlayerId, int chairId)
        {
            var result = await new LeaveChair(new ChairLeaveReq
            {
                TargetId = targetPlayerId,
                ChairId = chairId,
            }).Execute<ChairLeaveRes>();
            if (result.IsSuccess)
            {
                if (result.Response.AgodaKey != null)
                {
                    mChairPattern.onLeaveChair(targetPlayerId, chairId, result.Response.AgodaKey.PermissionKey);
                }
                else
                {
                    mChairPattern.onLeaveChair(targetPlayerId, chairId, "");
                }
            }
            return result.Error;
        }

        /// <summary>
        /// Moves the caller between two seats. The pattern is told about the move only when the
        /// server confirms it.
        /// </summary>
        public async Task<NetworkError> moveChair(int fromChairId, int toChairId)
        {
            L.debug(this, "moveChair fromChairId: {0}, toChairId: {1}", fromChairId, toChairId);
            var result = await new MoveChair(new ChairMoveReq
            {
                FromChairId = fromChairId,
                ToChairId = toChairId,
            }).Execute<ChairMoveRes>();
            if (result.IsSuccess)
            {
                mChairPattern.onMoveChair(fromChairId, toChairId);
            }
            return result.Error;
        }

        /// <summary>
        /// These three calls are purely local and send no request. They act on the current pattern,
        /// so they need a room to have been entered.
        /// </summary>
        public void agreeForcedOnMic()
        {
            mChairPattern.agreeForceOnMic();
        }

        public void refuseForcedOnMic(int chairId, long playerId)
        {
            mChairPattern.refuseForcedOnMic(chairId, playerId);
        }

        public void SetAccompanyOnOff(bool accompanyOnOff)
        {
            mChairPattern.SetAccompanyOnOff(accompanyOnOff);
        }

        /// <summary>
        /// Joins or leaves the seat queue. Type is 0 for join and 1 for leave.
        /// </summary>
        public async Task<NetworkError> optChairQueue(bool isJoin, long targetId)
        {
            var req = new ChairQueueOptReq();
            req.Type = isJoin ? (uint)0 : 1;
            // TargetId is set only when acting for someone else. Example: with own id 42,
            // optChairQueue(true, 42) sends Type 0 and leaves TargetId at its default, while
            // optChairQueue(true, 7) also sends TargetId 7.
            if (targetId != mRoomSession.GetMasterInfo().getMyId())
            {
                req.TargetId = targetId;
            }
            var result = await new OptChairQueue(req).Execute<ChairQueueOptRes>();
            return result.Error;
        }

        public async Task<NetworkError> jumpChairQueue(long playerId)
        {
            var result = await new JumpChairQueue(new ChairQueueJumpReq
            {
                TargetId = playerId,
            }).Execute<ChairQueueJumpRes>();
            return result.Error;
        }

        /// <summary>
        /// Sets speaking for the given player's seat. The pattern mirrors the mute only after a
        /// successful reply.
        /// </summary>
        public async Task<NetworkError> muteChair(bool isMute, long playerId)
        {
            var result = await new SetChairSpeak(new ChairSpeakReq
            {
                ChairBanSpeak = isMute,
                TargetId = playerId,
            }).Execute<ChairSpeakRes>();
            if (result.IsSuccess)
            {
                mChairPattern.onChairMute(isMute, playerId);
            }
            return result.Error;
        }

        public async Task<NetworkError> setChairSpeakOnOff(bool speakOnOff)
        {
            var result = await new SetChairSpeakOnOff(new ChairSpeakOnOffReq
            {
                ChairSpeakOnoff = speakOnOff,
            }).Execute<ChairSpeakOnOffRes>();
            if (result.IsSuccess)
            {
                mChairPattern.onSpeakOnOff(speakOnOff);
            }
            return result.Error;
        }

        /// <summary>
        /// Maps the bool to CsOpen or CsClose, and reports the new state to the pattern on success.
        /// </summary>
        public async Task<NetworkError> setChairStatus(int chairId, bool open)
        {
            var result = await new SetChairStatus(new ChairStatusReq
            {
                ChairId = chairId,
                Status = open ? ChairStatus.CsOpen : ChairStatus.CsClose,
            }).Execute<ChairStatusRes>();
            if (result.IsSuccess)
            {
                mChairPattern.onChairOpened(chairId, open);
            }
            return result.Error;
        }

        /// <summary>
        /// Refreshes the queue state in the session. Both the ban flag and the converted queue are
        /// written before the pattern is asked to refresh its rank-seat status. On failure the
        /// session keeps its previous values.
        /// </summary>
        public async Task<NetworkError> queryChairQueue()
        {
            var result = await new GetChairQueue(new ChairQueueReq()).Execute<ChairQueueRes>();
            if (result.IsSuccess)
            {
                mRoomSession.GetChairsInfo().IsForbidRankChair = result.Response.BanQueueStatus;
                mRoomSession.GetChairsInfo().setRankChairsQueue(ConvertUtils.getScenePlayers(result.Response.Queue.ToArray()));
                mChairPattern.updateRankChairStatus();
            }
            return result.Error;
        }

        public async Task<NetworkError> lockOrOpenAllChair(bool isAllLock)
        {
            var result = await new LockAllChair(new LockAllChairReq
            {
                OptType = isAllLock ? 1 : 0, //1锁麦 0开麦
            }).Execute<LockAllChairRes>();
            return result.Error;
        }

        /// <summary>
        /// The player data in the reply is discarded; only the error reaches the caller.
        /// </summary>
        public async Task<NetworkError> queryScenePlayer(long uid) {
            var result = await new GetScenePlayer(new GetScenePlayerReq()
            {
                PlayerId = uid,
            }).Execute<GetScenePlayerRes>();
            return result.Error;
        }

        public async Task<NetworkError> setChairBanQueue(bool chairBanQueue)
        {
            var result = await new SetChairBanQueue(new SetChairBanQueueReq
            {
                BanQueueStatus = chairBanQueue,
            }).Execute<SetChairBanQueueRes>();
            return result.Error;
        }

        public async Task<NetworkError> clearChairQueue()
        {
            var result = await new ClearChairQueue(new ClearChairQueueReq()).Execute<ClearChairQueueRes>();
            return result.Error;
        }

        /// <summary>
        /// Obtains a pattern for the session and this controller. It then cross-links the pattern
        /// with the audio controller and hands it to the push controller as its target, so pushes
        /// and audio changes reach the same pattern object. The master info is initialised last.
        /// </summary>
        public void setChairPattern(RoomAdminType adminType)
        {
            mChairPattern = ChairPatternFactory.getRoomPatternImpl(mRoomSession, this);
            mChairPattern.setRoomAudioCtrl(mRoomAudioCtrl);
            mRoomAudioCtrl.setChairPattern(mChairPattern);
            mChairMsgPushCtrl.setPush(mChairPattern);
            initMasterInfo(adminType);
        }

        /// <summary>
        /// This is async void, so callers cannot await it. The queue query started here may finish
        /// after onEnterRoom has returned, and its error is dropped.
        /// </summary>
        public async void initMasterInfo(RoomAdminType adminType)
        {
            mChairPattern.initMasterInfo(adminType);
            await queryChairQueue();
        }
    }
}
