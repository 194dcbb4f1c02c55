using ServiceApi.Live;

namespace ServiceImpl.Live
{
    /// <summary>
    /// The live manager over the GME voice engine: the engine is polled while initialised, a joined
    /// channel is reported to the session's join callback, and the device and volume choices are
    /// kept in the session.
    /// </summary>
    public class TMGManager : LiveManager
    {
        private int mSoundType;
        private int mMixingVolume = 100;

        public TMGManager(LiveSession liveSession, LiveSetting liveSetting) : base(liveSession, liveSetting)
        {
        }

        public override void init(long uid)
        {
            base.init(uid);
            EnginePollHelper.createEnginePollHelper();
        }

        public override void deinit()
        {
            EnginePollHelper.destroyEnginePollHelper();
            base.deinit();
        }

        public override void joinChannel()
        {
            mLiveSession.setIsConnected(true);
            mLiveSession.getJoinCallback()?.onJoinSuccess();
        }

        public override void leaveChannel()
        {
            onLeaveChannelSuccess();
        }

        public override void adjustAudioMixingVolume(int volume)
        {
            base.adjustAudioMixingVolume(volume);
            mMixingVolume = volume;
        }

        public override void enableLastmileTest()
        {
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
            Log.L.info(LiveConstant.TAG, "selectMic {0}", micId);
        }

        public override void selectSpeaker(string speakerId)
        {
            Log.L.info(LiveConstant.TAG, "selectSpeaker {0}", speakerId);
        }

        public override void updateAudioDevice()
        {
        }

        public override int getSpeakerVolume()
        {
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
