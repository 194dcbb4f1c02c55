/*
 * Most overrides here call the GME engine first and let the LiveManager base record the change
 * only when the engine returns zero, so the session never shows a state the engine refused. Engine
 * callbacks reach OnEngineEvent only while polling runs, which init starts after Init and deinit
 * stops before Uninit. Joining and leaving are two-step: the request is made here, and its outcome
 * arrives later as an engine event. The accompaniment volume and sound type are kept in fields,
 * while speaker and mic volume are read back from the session.
 */
using System;
using LibCore;
using LibGMESDK;
using ServiceApi.Live;

namespace ServiceImpl.Live
{
    /// <summary>
    /// The live manager over the GME voice engine: each call goes to the engine, and the session
    /// records a change only when the engine took it. The engine is polled while initialised; its
    /// room callback reports a join to the session's join callback, and its other events are
    /// published as the live events. Only a broadcaster opens the mic.
    /// </summary>
    public class TMGManager : LiveManager
    {
        /// <summary>
        /// Stored by setSoundType and returned by getSoundType as a one-element array; it is not
        /// passed to the engine.
        /// </summary>
        private int mSoundType;
        /// <summary>
        /// Starts at 100 and changes only after the engine accepts SetAccompanyVolume, so
        /// getAudioMixingVolume returns the last accepted value.
        /// </summary>
        private int mMixingVolume = 100;

        public TMGManager(LiveSession liveSession, LiveSetting liveSetting) : base(liveSession, liveSetting)
        {
        }

        /// <summary>
        /// Logs a refused engine call; true when the engine took it.
        /// </summary>
        private static bool Ok(int code, string call)
        {
            // Zero is success; any other code is logged with the call's name, e.g. Ok(5,
            // "EnterRoom") logs "EnterRoom failed: 5" and returns false.
            if (code != 0)
            {
                Log.L.error(LiveConstant.TAG, "{0} failed: {1}", call, code);
            }
            return code == 0;
        }

        public override void init(long uid)
        {
            base.init(uid);
            // The handler is set before Init. A failed Init is only logged, and polling is started
            // anyway.
            GMEContext.SetEventHandler(OnEngineEvent);
            Ok(GMEContext.Init(TMGConstant.APP_ID, uid.ToString()), "Init");
            EnginePollHelper.createEnginePollHelper();
        }

        public override void deinit()
        {
            // Polling is stopped before Uninit, so no poll is made while the engine is being torn
            // down.
            EnginePollHelper.destroyEnginePollHelper();
            GMEContext.Uninit();
            // An ended engine is in no room and delivers no exit callback.
            mLiveSession.setIsConnected(false);
            base.deinit();
        }

        public override void joinChannel()
        {
            // The role is set before entering, so an audience member's mic is already closed. Only
            // an immediate refusal of EnterRoom is reported here as a join failure; an accepted
            // request reports its result through OnEngineEvent.
            switchRole(mLiveSession.isBroadcaster());
            int code = GMEContext.EnterRoom(mLiveSession.getChannelId(), mLiveSession.getAudioProfile());
            if (!Ok(code, "EnterRoom"))
            {
                mLiveSession.getJoinCallback()?.onJoinFail(code);
            }
        }

        public override void leaveChannel()
        {
            // Only the request is made; onLeaveChannelSuccess runs when the ExitRoom event arrives
            // with code 0. A refused exit is only logged.
            Ok(GMEContext.ExitRoom(), "ExitRoom");
        }

        /// <summary>
        /// The engine's callbacks, delivered through GMEContext.Poll.
        /// </summary>
        private void OnEngineEvent(GMEEvent ev, int code, object[] args)
        {
            // The meaning of args depends on the event: (uid, level) for speaker volume, (uid,
            // muted) for remote mute, and (delay, loss, weight) for network quality.
            Log.L.info(LiveConstant.TAG, "engine event {0}: {1}", ev, code);
            if (ev == GMEEvent.EnterRoom)
            {
                // The connected flag follows the callback's code, so a failed join also clears it.
                // The join callback may be absent.
                mLiveSession.setIsConnected(code == 0);
                if (code == 0)
                {
                    mLiveSession.getJoinCallback()?.onJoinSuccess();
                }
                else
                {
                    mLiveSession.getJoinCallback()?.onJoinFail(code);
                }
            }
            else if (ev == GMEEvent.ExitRoom && code == 0)
            {
                // An ExitRoom event with a nonzero code changes nothing beyond the log line above.
                onLeaveChannelSuccess();
            }
            else if (ev == GMEEvent.SpeakerVolume)
            {
                EventBus.Publish(new LiveEvent.OnSpeakerVolume(Convert.ToInt64(args[0]), Convert.ToInt32(args[1])));
            }
            else if (ev == GMEEvent.RemoteAudioMute)
            {
                EventBus.Publish(new LiveEvent.OnRemoteAudioMute(Convert.ToInt64(args[0]), Convert.ToBoolean(args[1])));
            }
            else if (ev == GMEEvent.NetworkQuality)
            {
                EventBus.Publish(new LiveEvent.OnNetworkQuality(new NetWorkParams { Delay = Convert.ToInt32(args[0]), Floss = Convert.ToDouble(args[1]), Weight = Convert.ToInt32(args[2]) }));
            }
        }

        /// <summary>
        /// An audience member's mic is closed first.
        /// </summary>
        public override void switchRole(bool toBroadcaster)
        {
            if (!toBroadcaster)
            {
                // The mic is closed before the engine switch, so it stays closed even if
                // SwitchRole fails; the base records the new role only on success.
                disableMic();
            }
            if (Ok(GMEContext.SwitchRole(toBroadcaster), "SwitchRole"))
            {
                base.switchRole(toBroadcaster);
            }
        }

        public override void changeAudioProfile(int type)
        {
            if (Ok(GMEContext.ChangeRoomType(type), "ChangeRoomType"))
            {
                base.changeAudioProfile(type);
            }
        }

        public override void enableMic()
        {
            // For a non-broadcaster the engine is not called and nothing is recorded.
            if (mLiveSession.isBroadcaster() && Ok(GMEContext.EnableMic(true), "EnableMic"))
            {
                base.enableMic();
            }
        }

        public override void disableMic()
        {
            if (Ok(GMEContext.EnableMic(false), "EnableMic"))
            {
                base.disableMic();
            }
        }

        public override void muteRemoteAudioStream(long uid, bool muted)
        {
            if (Ok(GMEContext.MuteRemoteAudio(uid.ToString(), muted), "MuteRemoteAudio"))
            {
                base.muteRemoteAudioStream(uid, muted);
            }
        }

        public override void muteAllRemoteAudioStreams(bool muted)
        {
            // Muting all remote streams turns the speaker off: muted true becomes
            // EnableSpeaker(false).
            if (Ok(GMEContext.EnableSpeaker(!muted), "EnableSpeaker"))
            {
                base.muteAllRemoteAudioStreams(muted);
            }
        }

        public override void setSpeakerVolume(int volume)
        {
            if (Ok(GMEContext.SetSpeakerVolume(volume), "SetSpeakerVolume"))
            {
                base.setSpeakerVolume(volume);
            }
        }

        public override void setMicVolume(int volume)
        {
            if (Ok(GMEContext.SetMicVolume(volume), "SetMicVolume"))
            {
                base.setMicVolume(volume);
            }
        }

        public override void startAccompany(string path, bool loopback, bool replace, int cycle)
        {
            // replace goes only to the base; the engine gets the path, loopback and cycle.
            if (Ok(GMEContext.StartAccompany(path, loopback, cycle), "StartAccompany"))
            {
                base.startAccompany(path, loopback, replace, cycle);
            }
        }

        /// <summary>
        /// Stops what is playing: system sound is stopped as such.
        /// </summary>
        public override void stopAccompany(int currentTimeMs)
        {
            if (CurrentAccompanyType == AccompanyType.ACCOMPANY_TYPE_SYSTEM)
            {
                // The result of StopSystemAccompany is dropped here, and base.stopAccompany is not
                // called on this path.
                StopSystemAccompany();
            }
            else if (Ok(GMEContext.StopAccompany(), "StopAccompany"))
            {
                base.stopAccompany(currentTimeMs);
            }
        }

        public override int StartSystemAccompany()
        {
            int code = GMEContext.StartSystemAudio();
            // Returns the base's result on success and the engine's nonzero code on failure; the
            // three methods below follow the same pattern.
            return Ok(code, "StartSystemAudio") ? base.StartSystemAccompany() : code;
        }

        public override int StopSystemAccompany()
        {
            int code = GMEContext.StopSystemAudio();
            return Ok(code, "StopSystemAudio") ? base.StopSystemAccompany() : code;
        }

        public override int pauseAccompany()
        {
            int code = GMEContext.PauseAccompany();
            return Ok(code, "PauseAccompany") ? base.pauseAccompany() : code;
        }

        public override int resumeAccompany()
        {
            int code = GMEContext.ResumeAccompany();
            return Ok(code, "ResumeAccompany") ? base.resumeAccompany() : code;
        }

        public override void adjustAudioMixingVolume(int volume)
        {
            if (Ok(GMEContext.SetAccompanyVolume(volume), "SetAccompanyVolume"))
            {
                base.adjustAudioMixingVolume(volume);
                // The field is updated after the base, and only when the engine accepted the
                // volume.
                mMixingVolume = volume;
            }
        }

        public override void enableLastmileTest()
        {
            // The engine is not asked for a last-mile test; both methods only log.
            Log.L.info(LiveConstant.TAG, "enableLastmileTest");
        }

        public override void disableLastmileTest()
        {
            Log.L.info(LiveConstant.TAG, "disableLastmileTest");
        }

        public override void setSoundType(int type)
        {
            mSoundType = type;
        }

        public override int[] getSoundType()
        {
            return new[] { mSoundType };
        }

        public override void selectMic(string micId)
        {
            // The chosen device is not recorded in the session, and a refusal is only logged.
            Ok(GMEContext.SelectMic(micId), "SelectMic");
        }

        public override void selectSpeaker(string speakerId)
        {
            Ok(GMEContext.SelectSpeaker(speakerId), "SelectSpeaker");
        }

        /// <summary>
        /// Fills the session's device lists from the engine's.
        /// </summary>
        public override void updateAudioDevice()
        {
            // Each list is cleared before refilling, so repeated calls do not duplicate devices.
            mLiveSession.MicList.Clear();
            GMEContext.GetMicList().ForEach(mLiveSession.MicList.Add);
            mLiveSession.SpeakerList.Clear();
            GMEContext.GetSpeakerList().ForEach(mLiveSession.SpeakerList.Add);
        }

        public override int getSpeakerVolume()
        {
            // Both this and getMicVolume read the session's value rather than asking the engine.
            return mLiveSession.getPlaybackSignalVolume();
        }

        public override int getAudioMixingVolume()
        {
            return mMixingVolume;
        }

        public override int getMicVolume()
        {
            return mLiveSession.getMicVolume();
        }
    }
}
