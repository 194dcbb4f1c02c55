/*
 * Applies the chair rules of a personal room, where only the chair at index 1 of the room's chair
 * list, the broadcast chair, is checked. Each handler reads that chair from the shared
 * RoomSession, changes the chair's player data or the local user's master info, and then, for the
 * broadcast events, passes on to the base pattern. The broadcast handlers update the chair first
 * so that the base pattern sees the new values. Ranking is switched off for this pattern:
 * updateRankChairStatus clears the rank flags, and checkIsNeedRank reports whether the broadcast
 * chair is taken. isBroadcastor relies on the IsOnChair flag that updateMasterInfo keeps up to
 * date.
 */
using Pb;
using ServiceApi.Room;
using ServiceApi.Room.Bean;

namespace ServiceImpl.Room.Basic.Chair.RoomPattern
{
    class ChairPatternPersonal : BaseChairPattern
    {
        public ChairPatternPersonal(RoomSession roomSession, ChairCtrl iChairCtrl) : base(roomSession, iChairCtrl)
        {
        }

        /// <summary>
        /// If the local user sits on the broadcast chair, the chair's ban and speak flags are
        /// copied into master info; otherwise all three flags are cleared. An empty chair list
        /// leaves master info unchanged.
        /// </summary>
        protected override void updateMasterInfo(long myUid)
        {
            AsyncObservableCollection<ChairBean> chairBeans = mRoomSession.GetChairsInfo().getChairBeans();
            if (chairBeans.Count > 0)
            {
                ServiceApi.Room.Bean.Chair broadcastChair = chairBeans[1].Chair;
                //做下判空的保护
                if (broadcastChair.Player != null && myUid == broadcastChair.Player.PlayerId)
                {
                    mRoomSession.GetMasterInfo().IsOnChair = true;
                    mRoomSession.GetMasterInfo().IsBanSpeak = broadcastChair.Player.ChairBanSpeak;
                    mRoomSession.GetMasterInfo().IsSpeakOnOff = broadcastChair.Player.ChairSpeakOnoff;
                    // CannotSpeak is recomputed only after the flags above are set, because it is
                    // derived from them.
                    mRoomSession.GetMasterInfo().IsCannotSpeak = mRoomSession.GetMasterInfo().CannotSpeak();
                }
                else
                {
                    mRoomSession.GetMasterInfo().IsOnChair = false;
                    mRoomSession.GetMasterInfo().IsBanSpeak = false;
                    mRoomSession.GetMasterInfo().IsSpeakOnOff = false;
                    // Recomputed after clearing, in the same way as the branch above, so the
                    // derived flag matches the cleared state.
                    mRoomSession.GetMasterInfo().IsCannotSpeak = mRoomSession.GetMasterInfo().CannotSpeak();
                }
            }
        }

        public override void updateRankChairStatus()
        {
            mRoomSession.GetChairsInfo().IsNeedRankChair = false;
            // Personal rooms have no ranking queue: no rank chair is needed, and -1 marks the
            // local user as having no rank position.
            mRoomSession.GetMasterInfo().SelfRankIndex = -1;
        }

        public override void chairSpeakOnOffEvent(BroadcastChairSpeakOnOff chairSpeakOnOff)
        {
            //先处理播报位设置数据
            AsyncObservableCollection<ChairBean> chairBeans = mRoomSession.GetChairsInfo().getChairBeans();
            if (chairBeans.Count > 0)
            {
                ServiceApi.Room.Bean.Chair broadcastChair = chairBeans[1].Chair;
                //做下判空的保护
                if (broadcastChair.Player != null && chairSpeakOnOff.TargetId == broadcastChair.Player.PlayerId)
                {
                    // Only the broadcast chair's player is updated, and only when the event
                    // targets that player; events for other uids change nothing here.
                    broadcastChair.Player.ChairSpeakOnoff = chairSpeakOnOff.ChairSpeakOnoff;
                }
            }
            // Called after the chair update so the base handling works on the new speak flag.
            base.chairSpeakOnOffEvent(chairSpeakOnOff);
        }

        public override void onAccompanyOnOffEvent(BroadcastAccompanyOnOff accompanyOnOff)
        {
            //先处理播报位设置数据
            AsyncObservableCollection<ChairBean> chairBeans = mRoomSession.GetChairsInfo().getChairBeans();
            if (chairBeans.Count > 0)
            {
                ServiceApi.Room.Bean.Chair broadcastChair = chairBeans[1].Chair;
                //做下判空的保护
                if (broadcastChair.Player != null && accompanyOnOff.TargetId == broadcastChair.Player.PlayerId)
                {
                    broadcastChair.Player.AccompanyOnoff = accompanyOnOff.AccompanyOnoff;
                    //如果自己在播报位上，那么让自己也赋值
                    if (broadcastChair.Player.PlayerId == mRoomSession.GetMasterInfo().getMyId())
                    {
                        // The flag is mirrored into master info so the local user's own
                        // accompaniment state matches the chair's.
                        mRoomSession.GetMasterInfo().AccompanyOnoff = accompanyOnOff.AccompanyOnoff;
                    }
                }
            }
            base.onAccompanyOnOffEvent(accompanyOnOff);
        }

        protected override void updateChairSoundState(long uid, bool speak)
        {
            AsyncObservableCollection<ChairBean> chairBeans = mRoomSession.GetChairsInfo().getChairBeans();
            if (chairBeans.Count > 0)
            {
                ServiceApi.Room.Bean.Chair broadcastChair = chairBeans[1].Chair;
                //做下判空的保护
                if (broadcastChair != null && broadcastChair.Player != null && uid == broadcastChair.Player.PlayerId)
                {
                    // Only the broadcast chair's sound flag changes; a uid that is not on it is
                    // ignored.
                    broadcastChair.Player.SoundOnoff = speak;
                }
            }
        }

        public override bool checkIsNeedRank()
        {
            AsyncObservableCollection<ChairBean> chairBeans = mRoomSession.GetChairsInfo().getChairBeans();
            if (chairBeans.Count > 0)
            {
                ServiceApi.Room.Bean.Chair broadcastChair = chairBeans[1].Chair;
                if (!mRoomSession.GetChairsInfo().checkIsOcupied(broadcastChair))
                {
                    // False only when the list has chairs and the broadcast chair is free.
                    return false;
                }
            }
            // Reached when the broadcast chair is occupied or when the chair list is empty.
            return true;
        }

        public override bool isBroadcastor()
        {
            // Depends on updateMasterInfo having set IsOnChair from the broadcast chair's current
            // player.
            return mRoomSession.GetMasterInfo().IsOnChair;
        }
    }
}
