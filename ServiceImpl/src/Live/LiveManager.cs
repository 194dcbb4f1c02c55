/*
 * Keeps a LiveSession in step with calls to an audio live engine: most virtual methods log through
 * Log.L and write the matching flag or value into the shared session. The device, sound-type,
 * volume-getter and last-mile test members are abstract and left to subclasses. Overrides are
 * expected to call these bases so that isConnected, isBroadcaster, isEnableMic and isOW stay
 * accurate, because they only read the session. Each accompaniment start method is paired with a
 * stop that clears the session mixing flag and resets CurrentAccompanyType to ACCOMPANY_TYPE_NONE.
 * The session and setting objects come in through the constructor, and the user id comes in only
 * through init.
 */
using LibGMESDK;
using ServiceApi.Live;
using ServiceApi.Report;
using ServiceApi.Room;
using System.Windows;

namespace ServiceImpl.Live
{
    /// <summary>
    /// Base engine wrapper that records state in LiveSession; subclasses do the real SDK calls and
    /// should call these bases to keep the session in sync.
    /// </summary>
    public abstract class LiveManager : ILiveManager
    {
        /// <summary>
        /// Set once in the constructor. Every state change and query in this class goes through
        /// this object, so subclasses and readers see the same values.
        /// </summary>
        protected LiveSession mLiveSession;
        /// <summary>
        /// Stays zero until init is called. Nothing in the base reads it, so it is there for
        /// subclasses.
        /// </summary>
        protected long mUid;
        /// <summary>
        /// Stored for subclasses; no base method reads it.
        /// </summary>
        protected LiveSetting mLiveSetting;

        public LiveManager(LiveSession liveSession, LiveSetting liveSetting)
        {
            mLiveSession = liveSession;
            mLiveSetting = liveSetting;
        }

        /// <summary>
        /// Only stores the uid. An override that skips this base leaves mUid at zero.
        /// </summary>
        public virtual void init(long uid)
        {
            mUid = uid;
        }

        public virtual void deinit()
        {
        }

        /// <summary>
        /// joinChannel and leaveChannel do nothing here. Nothing in the base ever sets the
        /// connected flag to true; only onLeaveChannelSuccess and onConnectLost touch it, and both
        /// clear it.
        /// </summary>
        public virtual void joinChannel()
        {
        }

        public virtual void leaveChannel()
        {
        }

        public virtual void onLeaveChannelSuccess()
        {
            Log.L.info(LiveConstant.TAG, "onLeaveChannelSuccess");
            mLiveSession.setIsConnected(false);
        }

        public virtual void switchRole(bool toBroadcaster)
        {
            Log.L.info(LiveConstant.TAG, "switchRole {0}", toBroadcaster);
            mLiveSession.setIsBroadcaster(toBroadcaster);
        }

        public virtual void renewToken(string token)
        {
            Log.L.info(LiveConstant.TAG, "renewToken");
            // The new token replaces the stored permission key. The base makes no engine call, so
            // the token reaches the engine only through an override.
            mLiveSession.setPermissionKey(token);
        }

        public virtual void onConnectLost()
        {
            Log.L.info(LiveConstant.TAG, "onConnectLost");
            mLiveSession.setIsConnected(false);
        }

        public virtual void enableInEarMonitoring(bool enabled)
        {
            Log.L.info(LiveConstant.TAG, "enableInEarMonitoring: enabled {0}", enabled);
            mLiveSession.setEnableInEarMonitoring(enabled);
        }

        //************* 新的混音接口 ***********

        public virtual AccompanyType CurrentAccompanyType { get; private set; }

        /// <summary>
        /// Only the Custom/Player/System start methods set CurrentAccompanyType; each stop resets
        /// it to Stop and clears the mixing flag.
        /// </summary>
        public virtual void startAccompany(string path, bool loopback, bool replace, int cycle)
        {
            Log.L.info(LiveConstant.TAG, "startAccompany path: {0}, loopback: {1}, replace: {2}, cycle: {3}", path, loopback, replace, cycle);
            // Turns mixing on and records the file type. stopAccompany clears both no matter which
            // start method ran, so a file stop also ends a player or system accompaniment in the
            // session.
            mLiveSession.setIsMixing(true);
            CurrentAccompanyType = AccompanyType.ACCOMPANY_TYPE_MFILE;
        }

        public virtual void stopAccompany(int currentTimeMs)
        {
            // This message uses %d rather than {0}, so the time is not put into the log text.
            Log.L.info(LiveConstant.TAG, "stopAccompany currentTimeMs: %d", currentTimeMs);
            mLiveSession.setIsMixing(false);
            CurrentAccompanyType = AccompanyType.ACCOMPANY_TYPE_NONE;
        }

        public virtual int StartPlayerAccompany(string playerExePath, string mediaFilePath)
        {
            Log.L.info(LiveConstant.TAG, "StartPlayerAccompany playerExePath: {0}", playerExePath);
            // The player executable path is logged, but the media file path is neither logged nor
            // stored.
            mLiveSession.setIsMixing(true);
            CurrentAccompanyType = AccompanyType.ACCOMPANY_TYPE_PLAYER;
            return 0;
        }

        public virtual int StopPlayerAccompany()
        {
            Log.L.info(LiveConstant.TAG, "StopPlayerAccompany");
            mLiveSession.setIsMixing(false);
            CurrentAccompanyType = AccompanyType.ACCOMPANY_TYPE_NONE;
            return 0;
        }

        public virtual int StartSystemAccompany()
        {
            Log.L.info(LiveConstant.TAG, "StartSystemAccompany");
            mLiveSession.setIsMixing(true);
            CurrentAccompanyType = AccompanyType.ACCOMPANY_TYPE_SYSTEM;
            return 0;
        }

        public virtual int StopSystemAccompany()
        {
            Log.L.info(LiveConstant.TAG, "StopSystemAccompany");
            mLiveSession.setIsMixing(false);
            CurrentAccompanyType = AccompanyType.ACCOMPANY_TYPE_NONE;
            return 0;
        }

        /// <summary>
        /// Pause and resume leave the mixing flag and accompaniment type untouched. While paused,
        /// CurrentAccompanyType still reports the type that was started and the session still shows
        /// mixing.
        /// </summary>
        public virtual int pauseAccompany()
        {
            Log.L.info(LiveConstant.TAG, "pauseAccompany");
            return 0;
        }

        public virtual int resumeAccompany()
        {
            Log.L.info(LiveConstant.TAG, "resumeAccompany");
            return 0;
        }

        /// <summary>
        /// These lower-case variants change neither the mixing flag nor the accompaniment type.
        /// </summary>
        public virtual int startPlayerAccompany(string playerProcessPath, string mediaFilePath)
        {
            Log.L.info(LiveConstant.TAG, "resumeAccompany");
            return 0;
        }

        public virtual void stopPlayerAccompany()
        {
            Log.L.info(LiveConstant.TAG, "resumeAccompany");
        }

        //*************** 新的混音接口 ***********

        public virtual void setSpeakerVolume(int volume)
        {
            // Written straight into the session as the playback signal volume, with no log and no
            // range check or clamping in the base.
            mLiveSession.setPlaybackSignalVolume(volume);
        }

        public virtual bool isBroadcaster()
        {
            return mLiveSession.isBroadcaster();
        }

        /// <summary>
        /// Reports the session's OW flag as set through LiveSession.setOW.
        /// </summary>
        public virtual bool isOW()
        {
            return mLiveSession.isOW();
        }

        public virtual void enableMic()
        {
            Log.L.info(LiveConstant.TAG, "enableMic");
            mLiveSession.setEnableMic(true);
        }

        /// <summary>
        /// The base only logs; no volume is stored in the session.
        /// </summary>
        public virtual void adjustAudioMixingVolume(int volume)
        {
            Log.L.info(LiveConstant.TAG, "adjustAudioMixingVolume volume: {0}", volume);
        }

        public virtual void disableMic()
        {
            Log.L.info(LiveConstant.TAG, "disableMic");
            mLiveSession.setEnableMic(false);
        }

        public virtual bool isEnableMic()
        {
            Log.L.info(LiveConstant.TAG, "isEnableMic");
            return mLiveSession.isEnableMic();
        }

        public virtual bool isConnected()
        {
            return mLiveSession.isConnected();
        }

        public virtual void changeAudioProfile(int type)
        {
            Log.L.info(LiveConstant.TAG, "changeAudioProfile {0}", type);
            // The profile number is stored as given; the base does not check it against any known
            // set of profiles.
            mLiveSession.setAudioProfile(type);
        }

        public virtual void muteLocalAudioStream(bool muted)
        {
            Log.L.info(LiveConstant.TAG, "muteLocalAudioStream {0}", muted);
            mLiveSession.setMuteLocalAudio(muted);
        }

        public virtual bool IsMuteAllRemoteAudioStreams()
        {
            return mLiveSession.isMuteAllRemoteAudio();
        }

        public virtual void muteAllRemoteAudioStreams(bool muted)
        {
            Log.L.info(LiveConstant.TAG, "muteAllRemoteAudioStreams {0}", muted);
            // Applies to all remote users at once. IsMuteAllRemoteAudioStreams reads the state
            // back through the session's isMuteAllRemoteAudio.
            mLiveSession.muteAllRemoteAudio(muted);
        }

        public virtual void muteRemoteAudioStream(long uid, bool muted)
        {
            Log.L.info(LiveConstant.TAG, "muteRemoteAudioStream {0} {1}", uid, muted);
            // Records the mute for one remote uid in the session. Repeating the call with the same
            // uid just passes the new flag again.
            mLiveSession.muteRemoteAudio(uid, muted);
        }

        public virtual void setMicVolume(int volume)
        {
            // Like setSpeakerVolume, this writes straight to the session without logging.
            // getMicVolume is abstract, so whether the stored value is read back depends on the
            // subclass.
            mLiveSession.setMicVolume(volume);
        }

        /// <summary>
        /// The abstract members from here down hold the engine-specific work: last-mile testing,
        /// sound type, device selection and the volume getters. None of them has session
        /// bookkeeping in the base.
        /// </summary>
        public abstract void enableLastmileTest();
        public abstract void disableLastmileTest();

        public abstract void setSoundType(int type);

        public abstract int[] getSoundType();

        public abstract void selectMic(string micId);

        public abstract void selectSpeaker(string speakerId);

        public abstract void updateAudioDevice();

        public abstract int getSpeakerVolume();

        public abstract int getAudioMixingVolume();

        public abstract int getMicVolume();
    }
}
