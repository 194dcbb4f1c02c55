/*
 * Holds the state of one live audio session in a private nested Data object, and every getter and
 * setter reads or writes one field of the current Data instance. reset() swaps in a new Data
 * instance, so all session fields go back to their defaults at once: the broadcaster, connection
 * and mute flags are false, the fluency audio profile is set, both volumes are 100, and the keys
 * and callback are null. The constructor calls reset, so mData exists before any accessor runs.
 * The microphone and speaker device lists are kept on the session itself rather than in Data, so a
 * reset does not clear them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ServiceApi.Live;
using LibGMESDK;

namespace ServiceImpl.Live
{
    public class LiveSession : ILiveSession
    {
        public const int MAX_SURFACE_QUEUE = 6;

        private const string KEY_PLAY_VOLUME = "LiveService.PlayVolume";
        private const string KEY_MIC_VOLUME = "LiveService.MicVolume";
        private const string KEY_SPEAKER_MUTE = "LiveService.IsSpeakerMute";
        private const string KEY_MIC_ENABLE = "LiveService.MicEnable";

        /// <summary>
        /// Replaced as a whole by reset() rather than cleared field by field, so no single field
        /// can be missed when a session ends.
        /// </summary>
        private Data mData;

        /// <summary>
        /// Kept outside Data so that device lists filled in by other code survive reset();
        /// GetMicList returns this same instance.
        /// </summary>
        public AsyncObservableCollection<GMEAudioDeviceInfo> MicList = new AsyncObservableCollection<GMEAudioDeviceInfo>();

        public AsyncObservableCollection<GMEAudioDeviceInfo> SpeakerList = new AsyncObservableCollection<GMEAudioDeviceInfo>();

        public LiveSession()
        {
            // Must run first, because every accessor dereferences mData without a null check.
            reset();
        }

        public void reset()
        {
            // Values set before this call, including the join callback, are dropped with the old
            // instance.
            mData = new Data();
        }

        public long getUid()
        {
            return mData.mUid;
        }

        public void setUid(long mUid)
        {
            mData.mUid = mUid;
        }

        public String getChannelId()
        {
            return mData.mChannelId;
        }

        public void setChannelId(String channelId)
        {
            mData.mChannelId = channelId;
        }

        public bool isBroadcaster()
        {
            return mData.mIsBroadcaster;
        }

        public void setIsBroadcaster(bool isBroadcaster)
        {
            mData.mIsBroadcaster = isBroadcaster;
        }

        public void muteRemoteAudio(long uid, bool mute)
        {
        }


        public OnJoinCallback getJoinCallback()
        {
            return mData.mJoinCallback;
        }

        public void setJoinCallback(OnJoinCallback enterCallback)
        {
            mData.mJoinCallback = enterCallback;
        }

        public bool isConnected()
        {
            return mData.mIsConnected;
        }

        public void setIsConnected(bool isConnected)
        {
            mData.mIsConnected = isConnected;
        }

        public int getRole()
        {
            return mData.mRole;
        }

        public void setRole(int role)
        {
            mData.mRole = role;
        }

        public void setDynamicKey(String dynamicKey)
        {
            mData.mDynamicKey = dynamicKey;
        }

        public String getDynamicKey()
        {
            return mData.mDynamicKey;
        }

        public void setPermissionKey(String permissionKey)
        {
            mData.mPermissionKey = permissionKey;
        }

        public String getPermissionKey()
        {
            return mData.mPermissionKey;
        }

        public void setPushUrl(String pushUrl)
        {
            mData.mPushUrl = pushUrl;
        }

        public String getPushUrl()
        {
            return mData.mPushUrl;
        }

        public bool isOW()
        {
            return mData.mIsOW;
        }

        /// <summary>
        /// The parameter name differs, but the value is stored in mIsOW and read back by isOW().
        /// </summary>
        public void setOW(bool mIsMaster)
        {
            mData.mIsOW = mIsMaster;
        }

        public bool isEnableMic()
        {
            return mData.mEnableMic;
        }

        public void setEnableMic(bool mEnableMic)
        {
            mData.mEnableMic = mEnableMic;
        }

        public bool isMuteLocalAudio()
        {
            return mData.mMuteLocalAudio;
        }

        public void setMuteLocalAudio(bool mMuteLocalAudio)
        {
            mData.mMuteLocalAudio = mMuteLocalAudio;
        }

        public bool isMuteAllRemoteAudio()
        {
            return mData.mMuteRemoteAudio;
        }

        /// <summary>
        /// Only records the flag for isMuteAllRemoteAudio(); no audio engine is called from here.
        /// </summary>
        public void muteAllRemoteAudio(bool mute)
        {
            mData.mMuteRemoteAudio = mute;
        }

        public IDictionary<long, bool> getMuteAudioUids()
        {
            return null;
        }

        public int getAudioProfile()
        {
            return mData.mAudioProfile;
        }

        public void setAudioProfile(int audioProfile)
        {
            mData.mAudioProfile = audioProfile;
        }

        public bool isMixing()
        {
            return mData.mIsMixing;
        }

        public void setIsMixing(bool mIsMixing)
        {
            mData.mIsMixing = mIsMixing;
        }

        public bool isEnableInEarMonitoring()
        {
            return mData.mEnableInEarMonitoring;
        }

        public void setEnableInEarMonitoring(bool mEnableInEarMonitoring)
        {
            mData.mEnableInEarMonitoring = mEnableInEarMonitoring;
        }

        public int getPlaybackSignalVolume()
        {
            return mData.mPlaybackSignalVolume;
        }

        public void setPlaybackSignalVolume(int playbackSignalVolume)
        {
            mData.mPlaybackSignalVolume = playbackSignalVolume;
        }

        public int getMicVolume()
        {
            return mData.mMicVolume;
        }

        public void setMicVolume(int volume)
        {
            mData.mMicVolume = volume;
        }

        /// <summary>
        /// Returns the live collection, not a copy, so callers that change it change the session's
        /// list.
        /// </summary>
        public AsyncObservableCollection<GMEAudioDeviceInfo> GetMicList()
        {
            return MicList;
        }

        public AsyncObservableCollection<GMEAudioDeviceInfo> GetSpeakerList()
        {
            return SpeakerList;
        }

        /// <summary>
        /// Plain field bag whose initializers are the defaults that each reset() restores.
        /// </summary>
        private class Data
        {
            public long mUid;
            /// <summary>
            /// Starts as a non-null string, so getChannelId() gives null only after
            /// setChannelId(null).
            /// </summary>
            public String mChannelId = "";
            public bool mIsBroadcaster;
            public bool mIsOW;
            public bool mEnableMic;
            public bool mMuteLocalAudio;
            public bool mMuteRemoteAudio;
            /// <summary>
            /// Each new session starts with the fluency profile until setAudioProfile changes it,
            /// for example from the room type when a channel is joined.
            /// </summary>
            public int mAudioProfile = LiveConstant.AUDIO_PROFILE_FLUENCY;
            public bool mIsMixing;
            public OnJoinCallback mJoinCallback;
            public bool mIsConnected;
            public int mRole;
            /// <summary>
            /// The dynamic key, permission key and push URL stay null until set, and they are null
            /// again after every reset.
            /// </summary>
            public String mDynamicKey;
            public String mPermissionKey;
            public String mPushUrl;

            public bool mEnableInEarMonitoring;

            /// <summary>
            /// Both volumes start at 100 after construction and after each reset.
            /// </summary>
            public int mPlaybackSignalVolume = 100;
            public int mMicVolume = 100;
        }
    }
}
