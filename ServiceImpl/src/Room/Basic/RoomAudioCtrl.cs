/*
 * Drives the local audio channel from room and chair state. On entering a room it joins the live
 * channel with an audio profile chosen from the room pattern, unless the session is a rejoin. From
 * then on, chair callbacks and bus events keep the user's own role and microphone, and the mute
 * state of other players, in step with who sits where and who is banned. updateMasterAudio is the
 * central path for the user's own audio, and leaveChair drops them back to listener.
 * roomAudioConfig holds the local speaker and mic settings, which are applied once the join
 * succeeds and compared against the server's speak flag.
 */
using LibCore;
using LibCore.Service;
using Protocol.Api.UserStatus;
using Pb;
using ServiceApi.Live;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Bean;
using static ServiceApi.Room.RoomEvent;
using ServiceImpl.Room.Basic.Chair.RoomPattern;
using Stylet;
using System;
using RoomBaseInfo = ServiceApi.Room.Session.RoomBaseInfo;

namespace ServiceImpl.Room.Basic
{
    public class RoomAudioCtrl : BaseCtrl, IRoomAudioCtrl,
        Chair.RoomPattern.IChairObserver, OnJoinCallback,        
        IHandle<RoomSettingEvent>,
        IHandle<LiveEvent.OnSpeakerVolume>,
        IHandle<LiveEvent.OnRemoteAudioMute>        
    {
        public const string TAG = "RoomAudio";

        /// <summary>
        /// Must be set through setChairPattern before onEnterRoom, which reads it to decide whether
        /// to join as broadcaster.
        /// </summary>
        private BaseChairPattern mChairPattern
        {
            get;set;
        }

        private ILiveService mLiveService;

        private RoomAudioConfig roomAudioConfig;

        public RoomAudioCtrl()
        {
            // Subscribed once here, so the bus handlers below receive events from construction on,
            // not only while in a room.
            EventBus.Subscribe(this);
            mLiveService = SC.Get<ILiveService>();
            roomAudioConfig = new RoomAudioConfig();
        }
        public override void onEnterRoom(Pb.EnterRoomRes response)
        {
            // Runs before the rejoin check, so the user's own role and mic are refreshed even when
            // the channel join is skipped.
            updateMasterAudio();
            // On a rejoin the early return skips joinChannel, so the channel is not joined again.
            if (getRoomSession().isRejoin())
            {
                Log.L.info(TAG, "Rejoin room,Return...");
                return;
            }

            RoomBaseInfo roomBaseInfo = getRoomSession().GetRoomBaseInfo();
            ChannelBuilder channelBuilder = new ChannelBuilder();
            // The channel id is the room id as text; for example, room 1001 joins channel "1001".
            channelBuilder.ChannelId = roomBaseInfo.RoomId.ToString();
            channelBuilder.Uid = getMasterInfo().getMyId();
            channelBuilder.IsBroadcaster = mChairPattern.isBroadcastor();
            channelBuilder.RoomType = roomPatternToAudioProfile(roomBaseInfo.RoomPattern);
            // Passing this registers onJoinSuccess and onJoinFail as the join callbacks.
            mLiveService.joinChannel(channelBuilder,this);
        }

        public override void onLeaveRoom()
        {

            Log.L.info(TAG, "onLeaveRoom");
            if(mLiveService == null)
            {
                return;
            }

            // Accompaniment is stopped before the channel is left.
            mLiveService.stopAccompany(0);
            mLiveService.leaveChannel();
        }

        public void onJoinSuccess()
        {
            Log.L.info(TAG,"onJoinSuccess");

            // Local settings are applied only after a successful join; a failed join just logs its
            // code.
            mLiveService.setSpeakerVolume(roomAudioConfig.SpeakerVolume);
            mLiveService.setMicVolume(roomAudioConfig.MicVolume);
            mLiveService.muteAllRemoteAudioStreams(roomAudioConfig.IsSpeakerMute);
        }

        public void onJoinFail(int code)
        {
            Log.L.error(TAG, "onJoinFail {0}", code);
        }

        public void setChairPattern(BaseChairPattern chairPattern)
        {
            mChairPattern = chairPattern;
        }

        public void onSitChair(long targetPlayerId, int chairId, string permissionKey)
        {
            if (isMaster(targetPlayerId))
            {
                Log.L.info(this, "onSitChair, master is on  chair {0}",getMasterInfo().IsOnChair);
            }
        }

        public void onLeaveChair(long targetPlayerId, int chairId, string permissionKey)
        {
            if (isMaster(targetPlayerId))
            {
                // When the user leaves a chair, they drop to listener with the mic off at once.
                leaveChair();
            }
        }

        public void onMoveChair(int fromChairId, int toChairId)
        {
            
        }

        public void onSpeakOnOff(bool speakOnOff)
        {
            updateMasterAudio();
        }

        public void onChairPlayerChange(bool isMasterChanged)
        {
            // Own audio is recomputed only when the user's own seat changed, but every seated
            // player's remote mute is refreshed on each call.
            if( isMasterChanged)
            {
                updateMasterAudio();
            }
            updateRemoteAudioState();
        }

        public void onChairMute(bool isMute, long playerId)
        {
            if( isMaster(playerId))
            {
                updateMasterAudio();
            }
            else
            {
                // For other players, the chair mute maps straight onto their remote stream.
                mLiveService.muteRemoteAudioStream(playerId,isMute);
            }
        }

        public void onChairOpened(int chairId, bool open)
        {
            
        }

        private bool isMaster(long playerId)
        {
            // Compares against the logged-in user's profile id, not against the room session's
            // master info.
            return playerId == SC.Get<ServiceApi.User.IUserService>().getUserSession().GetMasterProfile().Id;
        }

        public void updateMasterAudio()
        {
            // Returns without changing anything if either the live service or the room session is
            // missing.
            if (mLiveService == null || mRoomSession == null)
            {
                Log.L.error(TAG, "mLiveService or mRoomSession is null. mLiveService = " + mLiveService + ", mRoomSession = " + mRoomSession);
                return;
            } 
            if(getMasterInfo() == null)
            {
                Log.L.error(TAG, "updateMasterAudio, getMasterInfo() is null");
                return;
            }
            Log.L.info(TAG, "updateMasterAudio isOnChair:{0},IsBanSpeak:{1},IsSpeakOn:{2}", getMasterInfo().IsOnChair, getMasterInfo().IsBanSpeak,getMasterInfo().IsSpeakOnOff);
            // Three cases apply. Seated and not banned gives the broadcaster role with the mic set
            // from the config. Seated and banned gives the listener role only. Not seated calls
            // leaveChair, which also turns off the mic and accompaniment.
            if (getMasterInfo().IsOnChair)
            {
                if (getMasterInfo().IsBanSpeak)
                {
                    // A banned user on a chair only loses the broadcaster role; the mic and
                    // accompaniment are not touched here.
                    mLiveService.switchRole(false);
                    
                }
                else
                {
                    mLiveService.switchRole(true);                    
                    SwitchMicFromRoomAudioConfig();
                }
            }
            else
            {
                leaveChair();
            }
        }

        /// <summary>
        /// This is async void, so updateMasterAudio does not wait for it. The server request and
        /// the mic switch below finish after that method has returned.
        /// </summary>
        private async void SwitchMicFromRoomAudioConfig()
        {
            // Local mute should be the opposite of the server's speak flag. For example, IsMicMute
            // true while IsSpeakOnOff is true is a mismatch, so speak is set to false on the
            // server.
            if (roomAudioConfig.IsMicMute != !getRoomSession().GetMasterInfo().IsSpeakOnOff)
            {
                Log.L.info(TAG, "SwitchMicFromRoomAudioConfig : IsMicMute {0}", roomAudioConfig.IsMicMute);
                var res = await new SetChairSpeakOnOff(new ChairSpeakOnOffReq() { ChairSpeakOnoff = !roomAudioConfig.IsMicMute }).Execute<ChairSpeakOnOffRes>();
                if(!res.IsSuccess)
                {
                    Log.L.error(TAG,"SwitchMicFromRoomAudioConfig Fail");
                }
            }

            // The mic opens only when the session's speak flag is on and free speak is checked;
            // otherwise it is disabled, whatever the config says.
            bool freeSpeak = getRoomSession().GetRoomConfigInfo().FreeSpeakIsChecked;
            if (getRoomSession().GetMasterInfo().IsSpeakOnOff && freeSpeak)
            {                
                mLiveService.enableMic();
            }
            else
            {                
                mLiveService.disableMic();
            }        
        }

        /// <summary>
        /// Switches role first, then the mic, then accompaniment. Used both when the user stands up
        /// and when updateMasterAudio finds them off a chair.
        /// </summary>
        private void leaveChair()
        {            
            mLiveService.switchRole(false);
            mLiveService.disableMic();
            mLiveService.stopAccompany(0);
        }

        /// <summary>
        /// Unlisted patterns fall back to the fluency profile.
        /// </summary>
        private int roomPatternToAudioProfile(RoomPattern pattern)
        {
            // For example, RpGame and RpHighQuality share the high-quality profile, while
            // RpStandard gets the standard one.
            switch(pattern)
            {
                case RoomPattern.RpStandard:
                    return LiveConstant.AUDIO_PROFILE_STANDARD;

                case RoomPattern.RpGame:
                case RoomPattern.RpHighQuality:
                    return LiveConstant.AUDIO_PROFILE_HIGHQUALITY;
                default:
                    return LiveConstant.AUDIO_PROFILE_FLUENCY;

            }
        }

        private void updateRemoteAudioState()
        {
            Log.L.info(TAG, "updateRemoteAudioState");
            // Walks every chair bean; the overload below skips empty chairs and the user's own
            // seat.
            foreach (var item in getRoomSession().GetChairsInfo().getChairBeans())
            {
                updateRemoteAudioState( item.Chair);
            }
        }

        private void updateRemoteAudioState(ServiceApi.Room.Bean.Chair chair)
        {
            if(chair.Player == null || isMaster(chair.Player.PlayerId) )
            {
                return;
            }
            // The remote stream mute mirrors the player's chair ban flag exactly, so lifting the
            // ban unmutes them.
            if (chair.Player.ChairBanSpeak)
            {
                mLiveService.muteRemoteAudioStream(chair.Player.PlayerId, true);
            }
            else
            {
                mLiveService.muteRemoteAudioStream(chair.Player.PlayerId, false);
            }

           

        }
        #region 扬声器音量，防止空麦用户抢麦
        public void Handle(LiveEvent.OnSpeakerVolume ev)
        {
            // Any player heard speaking who is not on a chair is muted locally.
            muteUserNotOnChair(ev.getUid(), ev.hasSound());
        }
        #endregion

        #region 远端用户是否静音，防止空麦用户误操作打开静音
        public void Handle(LiveEvent.OnRemoteAudioMute ev)
        {
            // An unmute by someone not on a chair counts as sound, so they are muted again.
            muteUserNotOnChair(ev.getUid(), !ev.isMuted());
        }
        #endregion

        /// <summary>
        /// 当前房间有声音的人，只允许防止过没有麦位的人
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="hasSound"></param>
        private void muteUserNotOnChair(long uid, bool hasSound)
        {
            // A negative chair id means the player has no chair; seated players are never muted
            // here.
            if (mRoomSession.GetChairsInfo().findChairIdByPlayerId(uid) < 0 && hasSound)
            {
                Log.L.warn(TAG, "{0} is not On Chair!!!!", uid);
                mLiveService.muteRemoteAudioStream(uid, true);
            }
        }

        #region 修改房间设置，需要调整音质
        public void Handle( RoomSettingEvent roomSettingEvent)
        {
            if(roomSettingEvent != null)
            {
                // Switches the profile in place without rejoining, using the same mapping as the
                // join.
                mLiveService.changeAudioProfile(roomPatternToAudioProfile(roomSettingEvent.GetRoomPattern()));
            }
        }
        #endregion


        public RoomAudioConfig GetRoomAudioConfig()
        {
            return roomAudioConfig;
        }
    }

}
