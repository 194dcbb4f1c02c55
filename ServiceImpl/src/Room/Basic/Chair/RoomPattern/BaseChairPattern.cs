/*
 * Keeps the room session's seat list, seat queue and the local user's seat flags in step with
 * server chair broadcasts, and relays seat and speaking changes to an audio controller. Broadcast
 * handlers write into the chair beans held by the session's chairs info first. Depending on the
 * message, they then refresh the local user's flags through updateMasterInfo, recompute queue
 * state through updateRankChairStatus, and call onChairPlayerChange, which forwards to the audio
 * observer. The RoomSession is the shared state: handlers read and write its master info, chairs
 * info and room info directly and keep no copies. setRoomAudioCtrl must run before any
 * IChairObserver method is called, because those methods call the stored audio controller without
 * a null check.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using LibCore;
using Log;
using Protocol.Api;
using Protocol.Api.UserStatus;
using ServiceApi;
using static ServiceApi.Live.LiveEvent;
using ServiceApi.Effect.EffectEvent;
using ServiceApi.Room;
using ServiceApi.Room.Bean;
using static ServiceApi.Room.RoomEvent;
using ServiceApi.Room.Session;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceImpl.Room.Basic.Chair.RoomPush;

namespace ServiceImpl.Room.Basic.Chair.RoomPattern
{
    using Chair = ServiceApi.Room.Bean.Chair;

    public abstract class BaseChairPattern : IChairObserver, IChairPush
    {
        //房间
        protected RoomSession mRoomSession;
        /// <summary>
        /// Seat controller used to leave a chair on a refused forced seating and to switch the seat
        /// pattern when the room pattern changes.
        /// </summary>
        protected ChairCtrl mIChairCtrl;
        /// <summary>
        /// Audio-side observer that receives every forwarded IChairObserver call; it is only
        /// assigned in setRoomAudioCtrl.
        /// </summary>
        protected IChairObserver mRoomAudioCtrl;

        public BaseChairPattern(RoomSession roomSession, ChairCtrl iChairCtrl)
        {
            mIChairCtrl = iChairCtrl;
            this.mRoomSession = roomSession;
        }

        /// <summary>
        /// Stores the admin type and the owner-or-admin flag derived from it, then refreshes the
        /// seat flags. updateMasterInfo runs before updateRankChairStatus because the queue check
        /// reads IsOnChair.
        /// </summary>
        public void initMasterInfo(Pb.RoomAdminType adminType)
        {
            this.mRoomSession.GetMasterInfo().AdminType = adminType;
            this.mRoomSession.GetMasterInfo().IsOwnerOrAdmin = mRoomSession.IsOwnerOrAdmin(adminType);
            updateMasterInfo(GetMyUid());
            updateRankChairStatus();
        }
        

        /// <summary>
        /// Finds the seat holding myUid and copies its ban and speak flags into the master info, or
        /// clears them when the user holds no seat. In both branches IsCannotSpeak is recomputed
        /// through CannotSpeak only after the other flags have been written.
        /// </summary>
        protected virtual void updateMasterInfo(long myUid)
        {
            Chair chair = getChairByUid(myUid);
            Log.L.info(this, "updateMasterInfo by : {0}", chair);
            if (chair != null && chair.Player != null)
            {
                this.mRoomSession.GetMasterInfo().IsOnChair = true;
                this.mRoomSession.GetMasterInfo().IsBanSpeak = chair.Player.ChairBanSpeak;
                this.mRoomSession.GetMasterInfo().IsSpeakOnOff = chair.Player.ChairSpeakOnoff;
                this.mRoomSession.GetMasterInfo().IsCannotSpeak = this.mRoomSession.GetMasterInfo().CannotSpeak();
            }
            else
            {
                this.mRoomSession.GetMasterInfo().IsOnChair = false;
                this.mRoomSession.GetMasterInfo().IsBanSpeak = false;
                this.mRoomSession.GetMasterInfo().IsSpeakOnOff = false;
                this.mRoomSession.GetMasterInfo().IsCannotSpeak = this.mRoomSession.GetMasterInfo().CannotSpeak();
            }
        }

        /// <summary>
        /// Stored as an IChairObserver, so only the observer calls of RoomAudioCtrl are used
        /// through this field.
        /// </summary>
        public void setRoomAudioCtrl(RoomAudioCtrl roomAudioCtrl)
        {
            this.mRoomAudioCtrl = roomAudioCtrl;
        }

        /// <summary>
        /// Sends the accompaniment switch request, awaits the typed response and returns only its
        /// Error, discarding the rest of the response.
        /// </summary>
        public async Task<LibCore.Network.NetworkError> SetAccompanyOnOff(bool accompanyOnOff)
        {
            return (await new SetAccompanyOnOff(new Pb.AccompanyOnOffReq
                {
                    AccompanyOnoff = accompanyOnOff
                })
                .Execute<Pb.AccompanyOnOffRes>())
                .Error;
        }


        /// <summary>
        /// 身份变化同步排序
        /// </summary>
        public virtual void updateRankChairStatus()
        {
            // The queue applies only when the local user holds no seat or is the room owner. For
            // example, an unseated user in a room where every seat is taken gets IsNeedRankChair
            // true and a SelfRankIndex taken from the rank list, while a seated non-owner always
            // gets false and -1.
            if (!mRoomSession.GetMasterInfo().IsOnChair || mRoomSession.GetMasterInfo().IsRoomOwner)
            {
                // An owner who is seated can still get IsNeedRankChair true here, but the next
                // test gives such an owner index -1 instead of a queue position.
                bool isNeedRank = checkIsNeedRank();
                mRoomSession.GetChairsInfo().IsNeedRankChair = isNeedRank;
                if (isNeedRank && !mRoomSession.GetRoomBaseInfo().isRoomOwner())
                {
                    mRoomSession.GetMasterInfo().SelfRankIndex =
                        mRoomSession.GetChairsInfo().findPlayerRankPosition(GetMyUid());
                }
                else
                {
                    mRoomSession.GetMasterInfo().SelfRankIndex = -1;
                }
            }
            else
            {
                mRoomSession.GetChairsInfo().IsNeedRankChair = false;
                mRoomSession.GetMasterInfo().SelfRankIndex = -1;
            }
        }

        /// <summary>
        /// 检查排序
        /// </summary>
        /// <returns></returns>
        public virtual bool checkIsNeedRank()
        {
            // Returns false at the first seat that checkIsOcupied reports free, so the queue is
            // needed only when all seats are taken. An empty bean list skips the loop and returns
            // true.
            var chairList = mRoomSession.GetChairsInfo().getChairBeans();
            var count = chairList.Count;
            for (int i = 0; i < count; i++)
            {
                Chair chari = chairList[i].Chair;
                bool isOcupied = mRoomSession.GetChairsInfo().checkIsOcupied(chari);
                if (!isOcupied)
                {
                    return false;
                }
            }

            return true;
        }

        public void agreeForceOnMic()
        {
        }

        /// <summary>
        /// async void, so the caller cannot await the leave request. The arguments are passed to
        /// leaveChair in the order player id, then chair id.
        /// </summary>
        public async void refuseForcedOnMic(int chairId, long playerId)
        {
            await mIChairCtrl.leaveChair(playerId, chairId);
        }

        #region IChairObserver

        /// <summary>
        /// Compares against the signed-in user's id, not against any seat.
        /// </summary>
        public bool isMaster(long playerId)
        {
            return GetMyUid() == playerId;
        }

        /// <summary>
        /// Every observer method in this region forwards to mRoomAudioCtrl unchanged, except
        /// onSpeakOnOff, which updates local state first.
        /// </summary>
        public void onSitChair(long targetPlayerId, int chairId, string permissionKey)
        {
            mRoomAudioCtrl.onSitChair(targetPlayerId, chairId, permissionKey);
        }

        public void onLeaveChair(long targetPlayerId, int chairId, string permissionKey)
        {
            mRoomAudioCtrl.onLeaveChair(targetPlayerId, chairId, permissionKey);
        }

        public void onMoveChair(int fromChairId, int toChairId)
        {
            mRoomAudioCtrl.onMoveChair(fromChairId, toChairId);
        }

        /// <summary>
        /// Updates the master flags and the local user's own seat record before the audio
        /// controller hears about the change. If the user holds no seat, only the master info
        /// changes.
        /// </summary>
        public void onSpeakOnOff(bool speakOnOff)
        {
            mRoomSession.GetMasterInfo().IsSpeakOnOff = speakOnOff;
            mRoomSession.GetMasterInfo().IsCannotSpeak = mRoomSession.GetMasterInfo().CannotSpeak();
            Chair chair = getChairByUid(mRoomSession.GetMasterInfo().getMyId());
            if (chair != null && chair.Player != null)
            {
                chair.Player.ChairSpeakOnoff = speakOnOff;
            }

            mRoomAudioCtrl.onSpeakOnOff(speakOnOff);
        }

        public void onChairMute(bool isMute, long playerId)
        {
            mRoomAudioCtrl.onChairMute(isMute, playerId);
        }

        public void onChairOpened(int chairId, bool open)
        {
            mRoomAudioCtrl.onChairOpened(chairId, open);
        }

        /// <summary>
        /// 主持变更，影响语音和ui
        /// </summary>
        /// <param name="isMasterChanged"></param>
        public void onChairPlayerChange(bool isMasterChanged)
        {
            // Callers pass true when the change concerns the local user, for example the user's
            // own seat or speak state.
            mRoomAudioCtrl.onChairPlayerChange(isMasterChanged);
        }
        #endregion

        /// <summary>
        /// True in the user's own room even when the user is not seated.
        /// </summary>
        public virtual bool isBroadcastor()
        {
            return mRoomSession.isSelfRoom() || mRoomSession.GetMasterInfo().IsOnChair;
        }

        /// <summary>
        /// Reads the signed-in profile from the user service on each call and casts it to UserBean
        /// to get the id.
        /// </summary>
        protected long GetMyUid()
        {
            return ((UserBean) LibCore.Service.SC.Get<IUserService>().getUserSession().GetMasterProfile()).Id;
        }

        /// <summary>
        /// Linear scan over the session's chair beans. A uid of 0 or below never matches because
        /// the player id must be positive. Any chair returned therefore always has a non-null
        /// Player.
        /// </summary>
        protected Chair getChairByUid(long uid)
        {
            var chairList = getChairBeans();
            var count = chairList.Count;
            for (int i = 0; i < count; i++)
            {
                Chair chair = chairList[i].Chair;
                if (chair.Player != null && chair.Player.PlayerId > 0 && uid == chair.Player.PlayerId)
                {
                    return chair;
                }
            }

            return null;
        }

        /// <summary>
        /// Same match rule as getChairByUid, but returns the wrapping ChairBean so bean-level
        /// fields such as IntimateType can be reached.
        /// </summary>
        protected ChairBean getChairBeanByUid(long uid)
        {
            var chairList = getChairBeans();
            var count = chairList.Count;
            for (int i = 0; i < count; i++)
            {
                Chair chair = chairList[i].Chair;
                if (chair.Player != null && chair.Player.PlayerId > 0 && uid == chair.Player.PlayerId)
                {
                    return chairList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Uses chairId as a list index, not as a ChairId match. With 8 beans, chairId 8 or -1
        /// returns 0, and an empty seat also returns 0.
        /// </summary>
        private long getPrePlayerId(int chairId)
        {
            if (chairId < 0 || chairId > getChairBeans().Count - 1)
            {
                return 0;
            }

            Chair prePlayer = getChairBeans()[chairId].Chair;
            if (prePlayer.Player != null)
            {
                return prePlayer.Player.PlayerId;
            }

            return 0;
        }

        /// <summary>
        /// Removes the player from the seat they currently hold so the same player is not shown on
        /// two seats. A seat whose ChairId is 0 is left unchanged.
        /// </summary>
        private void clearOldChairInfo(long uId)
        {
            Chair chair = getChairByUid(uId);
            if (chair != null && chair.ChairId != 0)
            {
                chair.GoldLevel = 0;
                chair.Player = null;
            }
        }

        /// <summary>
        /// Matches by the ChairId field and overwrites status, player, operator and gold level,
        /// stopping at the first match. IntimateType is reset to -1, and a ChairId with no match
        /// changes nothing.
        /// </summary>
        private void updateChairs(Chair newChair)
        {
            Log.L.info(
                string.Format("UpdateChairs newChair info:[id={0} playerID={1} ChairStatus={2}]", newChair.ChairId,
                    newChair.Player, newChair.Status));
            var chairList = mRoomSession.GetChairsInfo().getChairBeans();
            var count = chairList.Count;
            for (int i = 0; i < count; i++)
            {
                Chair chair = chairList[i].Chair;
                if (newChair.ChairId == chair.ChairId)
                {
                    Log.L.info(string.Format("UpdateChairs old info:[id={0} playerID={1} ChairStatus={2}]",
                        chair.ChairId, chair.Player, chair.Status));
                    chair.Status = newChair.Status;
                    chair.Player = newChair.Player;
                    chair.OperatorId = newChair.OperatorId;
                    chair.GoldLevel = newChair.GoldLevel;
                    chairList[i].IntimateType = -1;
                    break;
                }
            }
        }

        #region 座位广播

        /// <summary>
        /// Applies one seat update. The incoming player's old seat is cleared first, and the seat's
        /// previous occupant is read before updateChairs overwrites it; otherwise a leave would
        /// read the new empty value. For example, if uid 42 leaves seat 3, prePlayerId is 42,
        /// isMaster(42) holds, and the master info and dragon status are reset. Rank status, the
        /// audio observer and gift receivers are refreshed last, so they see the final seat list.
        /// </summary>
        public void chairPlayerChange(Pb.BroadcastChair broadcastChair)
        {
            //更新
            Chair chair = ConvertUtils.covertChair(broadcastChair.Chair);
            var newChairId = broadcastChair.ChairId;
            var newPlayer = chair.Player;

            Log.L.info(this, "chairPlayerChange chairId:" + newChairId + " player: " + newPlayer);

            long myUid = GetMyUid();

            if (newPlayer != null)
            {
                clearOldChairInfo(newPlayer.PlayerId);
            }

            long prePlayerId = getPrePlayerId(newChairId);
            updateChairs(chair);
            bool isMasterChange = false; //自己主持位置的人变了
            if (newPlayer != null) //上麦
            {
                int position = mRoomSession.GetChairsInfo().findPlayerRankPosition(newPlayer.PlayerId);

                if (isMaster(newPlayer.PlayerId)) //自己上麦
                {
                    Debug.Print("[updateChairs] 主持上麦");
                    updateMasterInfo(GetMyUid());
                    isMasterChange = true;
                }
            }
            else //下麦，要判断是不是自己下麦
            {
                if (isMaster(prePlayerId)) //自己下麦
                {
                    updateMasterInfo(GetMyUid());
                    isMasterChange = true;
                    //#自己下麦，重置主持麦位置金龙状态
                    mRoomSession.GetMasterInfo().ReSetDragonStatus();
                }
            }

            updateRankChairStatus();
            onChairPlayerChange(isMasterChange);
            mRoomSession.GetGiftReceiverInfo().UpdateGiftReceivers();
        }

        /// <summary>
        /// 要在座位记录更新后广播
        /// </summary>
        /// <param name="chairLeaveData"></param>
        public void chairPlayerLeave(Pb.BroadcastChairLeave chairLeaveData)
        {
            // Only a leave by the local user acts here. The accompaniment-off request is started
            // without waiting for it, and the local flag is set to false at once.
            Log.L.info(this, " chairPlayerLeave operatorId: {0}, targetId: {1} ", chairLeaveData.OperatorId,
                chairLeaveData.TargetId);
            var operatorid = chairLeaveData.OperatorId;
            var targetId = chairLeaveData.TargetId;

            if (chairLeaveData.TargetId
                .Equals(mRoomSession.GetMasterInfo().getMyId())) //自己下麦要设置None,否则允许发言，后续粘贴板会使用
            {
                SetAccompanyOnOff(false);
                mRoomSession.GetMasterInfo().AccompanyOnoff = false;
            }
        }


        /// <summary>
        /// 操作队列broadcast
        /// </summary>
        /// <param name="chairQueueOpt"></param>
        public void optChairQueue(Pb.BroadcastChairQueueOpt chairQueueOpt)
        {
            // Replaces the whole rank list with the queue carried in the broadcast, converted to
            // ScenePlayer, and then recomputes the local user's queue position from the new list.
            Pb.ChairQueueOpt opt = (Pb.ChairQueueOpt)chairQueueOpt.Type;
            Pb.ScenePlayer[] sps = chairQueueOpt.Queue.ToArray();
            ScenePlayer[] players = ConvertUtils.getScenePlayers(sps);
            AsyncObservableCollection<ScenePlayer> rankList =
                new AsyncObservableCollection<ScenePlayer>(players);
            mRoomSession.GetChairsInfo().updateRankList(rankList);
            updateRankChairStatus();
        }


        /// <summary>
        /// Matches the seat by ChairId, not by index. Rank status is recomputed afterwards because
        /// the need for a queue depends on each seat's occupancy as reported by the chairs info.
        /// </summary>
        public void chairStatusChange(Pb.BroadcastChairStatus chairStatus)
        {
            Log.L.info(this, " chairStatusChange broadcast chairId: {0} status: {1}", chairStatus.ChairId,
                chairStatus.Status);
            var chairList = getChairBeans();
            var count = chairList.Count;
            for (int i = 0; i < count; i++)
            {
                Chair chair = chairList[i].Chair;

                if (chair.ChairId == chairStatus.ChairId)
                {
                    chair.Status = chairStatus.Status;
                    break;
                }
            }

            updateRankChairStatus();
        }

        /// <summary>
        /// Ignored when the target holds no seat. For a seated target, the player's ban flag is
        /// set; when the target is the local user, the master info is updated too. The audio
        /// observer is then told whether the change was the local user's, and a ChairSpeakEvent
        /// carrying the seat id is published.
        /// </summary>
        public void chairBanSpeakChange(Pb.BroadcastChairSpeak chairSpeak)
        {
            Log.L.info(this, " chairBanSpeakChange broadcast targetId: {0} banSpeak: {1}", chairSpeak.TargetId,
                chairSpeak.ChairBanSpeak);
            Chair chair = getChairByUid(chairSpeak.TargetId);
            if (chair == null || chair.Player == null) return;
            chair.Player.ChairBanSpeak = chairSpeak.ChairBanSpeak;
            if (isMaster(chairSpeak.TargetId))
            {
                mRoomSession.GetMasterInfo().IsBanSpeak = chairSpeak.ChairBanSpeak;
                mRoomSession.GetMasterInfo().IsCannotSpeak = mRoomSession.GetMasterInfo().CannotSpeak();
            }

            onChairPlayerChange(isMaster(chairSpeak.TargetId));

            EventBus.Publish(new ChairSpeakEvent(chair.ChairId, chairSpeak));
        }

        /// <summary>
        /// The master flag is updated even when the target holds no seat, and IsCannotSpeak is
        /// recomputed with it.
        /// </summary>
        public virtual void chairSpeakOnOffEvent(Pb.BroadcastChairSpeakOnOff chairSpeakOnOff)
        {
            Log.L.info(this, " chairSpeakOnOffEvent broadcast targetId: {0} speakOnOff: {1}", chairSpeakOnOff.TargetId,
                chairSpeakOnOff.ChairSpeakOnoff);
            Chair chair = getChairByUid(chairSpeakOnOff.TargetId);
            bool chanageByMaster = false;
            if (chair != null && chair.Player != null)
            {
                chair.Player.ChairSpeakOnoff = chairSpeakOnOff.ChairSpeakOnoff;
                var chairId = chair.ChairId;
                Log.L.info(this, "set chairSpeakOnOffEvent : {0}", chair.Player.ChairSpeakOnoff.ToString());
            }

            //是麦上主持人变化
            if (isMaster(chairSpeakOnOff.TargetId))
            {
                // Marks the change as the local user's so the audio observer and UI treat it as a
                // master change.
                chanageByMaster = true;
                mRoomSession.GetMasterInfo().IsSpeakOnOff = chairSpeakOnOff.ChairSpeakOnoff;
                mRoomSession.GetMasterInfo().IsCannotSpeak = mRoomSession.GetMasterInfo().CannotSpeak();
            }

            onChairPlayerChange(chanageByMaster);
        }

        /// <summary>
        /// FromChairId and ToChairId are used as list indexes. The move is dropped with a warning
        /// unless the source seat holds exactly the broadcast player. For example, when player 7
        /// moves from index 2 to index 5, the bean fields and seat fields of index 2 are copied to
        /// index 5, the player's emoji UI is cleared, and index 2 is reset to an open, empty,
        /// unselected seat with intimate type unset and target -1.
        /// </summary>
        public void onChairMoveChange(Pb.BroadcastChairMove chairMove)
        {
            Log.L.info(this, " chairMoveChange broadcast FromChairId: {0} toChairId: {1} playerId: {2}",
                chairMove.FromChairId, chairMove.ToChairId, chairMove.PlayerId);
            int from = chairMove.FromChairId;
            int to = chairMove.ToChairId;

            var chairList = getChairBeans();
            ChairBean fromChairBean = chairList[from];
            Chair fromChair = fromChairBean.Chair;
            if (fromChair.Player == null || fromChair.Player.PlayerId != chairMove.PlayerId)
            {
                Log.L.warn(this, "ChairMove Fail, fromChair({0}) != chairMove({1}) ",
                    (fromChair.Player != null ? fromChair.Player.PlayerId : 0), chairMove.PlayerId);
                return;
            }

            ChairBean toChainBean = chairList[to];
            Chair toChair = toChainBean.Chair;
            toChainBean.IntimateType = fromChairBean.IntimateType;
            toChainBean.TargetId = fromChairBean.TargetId;
            toChainBean.IsSelected = fromChairBean.IsSelected;
            toChair.Status = fromChair.Status;
            // The same player object moves to the destination, so the source's Player is cleared
            // only after this copy.
            toChair.Player = fromChair.Player;
            toChair.OperatorId = fromChair.OperatorId;
            toChair.GoldLevel = fromChair.GoldLevel;
            toChair.Player.EmojiUI.Clear();
            // 清理位置上原来的数据
            fromChair.Player = null;
            fromChair.GoldLevel = 0;
            fromChair.Status = Pb.ChairStatus.CsOpen;
            fromChair.OperatorId = 0;
            fromChairBean.IntimateType = (int) Pb.IntimateChairType.ChairUnset;
            fromChairBean.TargetId = -1;
            fromChairBean.IsSelected = false;
        }

        /// <summary>
        /// 伴奏开关消息广播
        /// </summary>
        /// <param name="accompanyOnOff"></param>
        public virtual void onAccompanyOnOffEvent(Pb.BroadcastAccompanyOnOff accompanyOnOff)
        {
            long playerId = accompanyOnOff.TargetId;
            bool accompanyOn = accompanyOnOff.AccompanyOnoff;
            Log.L.info(this, " onAccompanyOnOffEvent targetId: {0}, accompanyOnOff: {1}", playerId, accompanyOn);
            // getChairByUid only returns seats with a player, so chair.Player is non-null inside
            // this branch. The master flag changes only when the target is the local user.
            Chair chair = getChairByUid(playerId);
            if (chair != null)
            {
                chair.Player.AccompanyOnoff = accompanyOn;
                if (chair.Player.PlayerId == mRoomSession.GetMasterInfo().getMyId())
                {
                    mRoomSession.GetMasterInfo().AccompanyOnoff = accompanyOnOff.AccompanyOnoff;
                }
            }
        }

        /// <summary>
        /// 离线消息广播
        /// </summary>
        /// <param name="onUserOffline"></param>
        public void onAudioUserOffline(OnUserOffline onUserOffline)
        {
            long uid = onUserOffline.getUid();
            Log.L.info(this, " onAudioUserOffline uid: {0} ", uid);
            // An offline user is marked silent on their seat. Users without a seat, or with uid 0,
            // are ignored in updateChairSoundState.
            updateChairSoundState(uid, false);
        }

        /// <summary>
        /// 说话状态广播
        /// </summary>
        /// <param name="speakerVolume"></param>
        public void onTMGSpeakerBackEvent(OnSpeakerVolume speakerVolume)
        {
            // The seat's sound flag follows whether the volume event reports sound.
            updateChairSoundState(speakerVolume.getUid(), speakerVolume.hasSound());
        }

        /// <summary>
        /// 变更名称和头像
        /// </summary>
        /// <param name="updatePlayerName"></param>
        public void onUserInRoomNameChange(Pb.BroadcastUpdatePlayerName updatePlayerName)
        {
            long playerId = updatePlayerName.Id;
            string name = updatePlayerName.Name;
            // Names change only for seated players. The room owner's stored name is therefore
            // updated here only while the owner holds a seat.
            Chair chair = getChairByUid(playerId);
            if (chair != null)
            {
                chair.Player.PlayerName = name;
                if (playerId == mRoomSession.GetRoomOwnerInfo().Id)
                {
                    mRoomSession.GetRoomOwnerInfo().Name = name;
                }
            }
        }

        /// <summary>
        /// Same rule as the name change: the icon and the owner's stored icon are updated only for
        /// a seated player.
        /// </summary>
        public void onUserInRoomIconChange(Pb.BraodUpdateIcon updateIcon)
        {
            long playerId = updateIcon.PlayerId;
            string icon = updateIcon.Icon;
            Chair chair = getChairByUid(playerId);
            if (chair != null)
            {
                chair.Player.Icon = icon;
                if (playerId == mRoomSession.GetRoomOwnerInfo().Id)
                {
                    mRoomSession.GetRoomOwnerInfo().Icon = icon;
                }
            }
        }

        /// <summary>
        /// 管理员修改房间设置的广播
        /// </summary>
        /// <param name="roomSet"></param>
        public void roomSettingEvent(Pb.BroadcastRoomSet roomSet)
        {
            // Name, password and greeting are always overwritten from the broadcast, whether or
            // not they changed.
            RoomBaseInfo roomInfo = mRoomSession.GetRoomBaseInfo();
            roomInfo.RoomName = roomSet.Name;
            roomInfo.Password = roomSet.Password;
            roomInfo.RoomGreeting = roomSet.Greeting;    
            bool updateRank = false;
            // A pattern change stores the new pattern before setChairPattern runs, reapplies the
            // seat pattern for the current admin type, forces a master-change notification and
            // publishes RoomPatternChangeEvent.
            if (roomInfo.RoomPattern != roomSet.Pattern)
            {
                updateRank = true;
                roomInfo.RoomPattern = roomSet.Pattern;
                mIChairCtrl.setChairPattern(mRoomSession.GetMasterInfo().AdminType);
                onChairPlayerChange(true);
                EventBus.Publish(new RoomPatternChangeEvent());
            }

            Log.L.info(this, "roomSettingEvent pattern: " + roomSet.Pattern);
            // Published for every room setting broadcast; updateRank is true only when the pattern
            // changed.
            EventBus.Publish(new RoomSettingEvent(roomSet.Pattern, true, updateRank));
        }

        /// <summary>
        /// Hands the intimate list to the chairs info as an array.
        /// </summary>
        public void intimateChairListUpdate(Pb.BroadcastIntimateChairList intimateChairList)
        {
            Log.L.info(this," intimateChairList  "+intimateChairList);
            mRoomSession.GetChairsInfo()
                .updateIntimates(intimateChairList.Intimates.ToArray());
        }

        #endregion

        /// <summary>
        /// Republishes the admin operation on the event bus without changing any seat state.
        /// </summary>
        public void broadcastChairAdminOpt(Pb.BroadcastChairAdminOpt chairAdminOpt)
        {
            LibCore.EventBus.Publish(new ChairAdminOptEvent(chairAdminOpt));
        }

        /// <summary>
        /// Stores whether queuing for a seat is currently forbidden.
        /// </summary>
        public void chairBanQueue(Pb.BroadcastChairBanQueue chairBanQueue)
        {
            this.mRoomSession.GetChairsInfo().IsForbidRankChair = chairBanQueue.BanQueueStatus;
        }

        public void clearChairQueue(Pb.BroadcastClearChairQueue clearChairQueue)
        {
            this.mRoomSession.GetChairsInfo().clearRankChair();
        }

        public void addChairQueue(Pb.BroadcastAddChairQueue addChairQueue)
        {
        }

        /// <summary>
        /// 特效更新
        /// </summary>
        /// <param name="effectEvent"></param>
        public void changePlayerEffect(PlayerEffectEvent effectEvent)
        {
            // Does nothing when the event or its effect list is null; otherwise the effects are
            // copied into a list for that player.
            if (effectEvent != null && effectEvent.getEffects() != null)
            {
                mRoomSession.GetChairsInfo()
                    .updateEffects(effectEvent.getPlayerId(), effectEvent.getEffects().ToList());
            }
        }
        

        #region

        /// <summary>
        /// Every read of the seat list in this class goes through the session, so there is no
        /// cached copy to go stale.
        /// </summary>
        private AsyncObservableCollection<ChairBean> getChairBeans()
        {
            return mRoomSession.GetChairsInfo().getChairBeans();
        }

        #endregion

        protected virtual void updateChairSoundState(long uid, bool speak)
        {
            // Uid 0 returns at once, and users without a seat are ignored.
            if (uid == 0) return;
            Chair chair = getChairByUid(uid);
            if (chair != null && chair.Player != null)
            {
                chair.Player.SoundOnoff = speak;
                Log.L.info(this, " OnAudioSpeakerBackEvent userId: {0}, ispeak: {1} ", uid, speak);
            }
        }
    }
}
