/*
 * Defines one class per live audio event, so subscribers can pick events by type. Classes with no
 * members signal only that the event happened. The others carry a user id, volume, mute flag or
 * network readings, passed in through a constructor or public fields.
 */
using System;

namespace ServiceApi.Live
{
    // The live events, named as LiveEvent.OnSpeakerVolume and so on by their handlers.
    public class LiveEvent
    {
    /**
     * 加入channel 开始
     */
    public class OnJoinChannelStart
    {
    }

    /**
     * 加入channel 成功
     */
    public class OnJoinChannelSuccess
    {
    }

    /**
     * 加入channel失败
     */
    public class OnJoinChannelFail
    {
    }

    /**
     * 离开channel
     */
    public class OnLeaveChannel
    {

    }

    /**
     * 离开channel 成功
     */
    public class OnLeaveChannelSuccess
    {

    }

    /**
     * 混音播放完毕
     */
    public class OnAudioMixingFinished
    {

    }

    /**
     * 玩家离开座位
     */
    public class OnPlayerLeaveChair
    {

    }

    /// <summary>
    /// Immutable: the uid can only be set through the constructor and read back with getUid.
    /// </summary>
    public class OnUserOffline
    {
        private long mUid;
        public OnUserOffline(long uid)
        {
            mUid = uid;
        }

        public long getUid()
        {
            return mUid;
        }

    }

    /// <summary>
    /// This class differs from OnNetworkQuality below only in letter case, and C# treats the two as
    /// separate types. Its three public fields have no constructor and stay zero until assigned.
    /// </summary>
    public class onNetworkQuality
    {
        public long uid;
        public int txQuality;
        public int rxQuality;
    }

    /// <summary>
    /// Unlike the other events, the uid and volume can be changed after construction through the
    /// setters.
    /// </summary>
    public class OnSpeakerVolume
    {
        private long mUid;
        private int mVolume;
        public OnSpeakerVolume(long mUid, int mVolume)
        {
            this.mUid = mUid;
            this.mVolume = mVolume;
        }

        public long getUid()
        {
            return mUid;
        }

        public void setUid(long uid)
        {
            mUid = uid;
        }

        public int getVolume()
        {
            return mVolume;
        }

        public void setVolume(int volume)
        {
            mVolume = volume;
        }

        /// <summary>
        /// Zero and negative volumes both count as silence. For example, a volume of 0 gives false
        /// and 1 gives true.
        /// </summary>
        public bool hasSound()
        {
            return mVolume > 0;
        }

    }

    public class OnRemoteAudioMute
    {
        private long mUid;
        private Boolean mMuted;

        public OnRemoteAudioMute(long mUid, Boolean mMuted)
        {
            this.mUid = mUid;
            this.mMuted = mMuted;
        }

        public long getUid()
        {
            return mUid;
        }

        public bool isMuted()
        {
            return mMuted;
        }
    }

    public class OnTMGNetworkQuality
    {

        private int mDelay;

        public OnTMGNetworkQuality(int delay, Double floss, int weight)
        {
            this.mDelay = delay;
        }

        public int getDelay()
        {
            return mDelay;
        }
    }

    /**
     * 声网的网络质量报告
     */
    public class OnNetworkQuality
    {
        /// <summary>
        /// Keeps the NetWorkParams object it was given, so the delay, floss and weight read from it
        /// are those of that same object.
        /// </summary>
        public NetWorkParams NetWorkParams { get; set; }

        public OnNetworkQuality(NetWorkParams netWorkParams)
        {
            this.NetWorkParams = netWorkParams;
        }
    }
}
}
