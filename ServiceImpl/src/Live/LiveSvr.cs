/*
 * Acts as the live audio service: onStart builds one LiveSession and one LiveSetting and hands
 * both to a TMGManager, and almost every other method forwards to that manager. The session is the
 * shared state between the two objects: joinChannel writes the channel builder's values into it
 * before it asks the manager to join, and leaveChannel resets it afterwards. The manager is
 * initialised with the logged-in user's id on login and again with the builder's uid on each join.
 * Logout leaves the channel and then deinitialises the manager. onStart must run before any other
 * member, because every field it sets is used without a null check.
 */
using LibCore;
using LibGMESDK;
using ServiceApi.Live;
using ServiceApi.Room;
using ServiceApi.User;
using ServiceApi.User.Bean;

namespace ServiceImpl.Live
{
    public class LiveSvr : LibCore.Service.AbsXService, ILiveService, ILiveManager
    {
        /// <summary>
        /// Declared as the abstract LiveManager but built as a TMGManager that holds the same
        /// session and setting objects, so values written to mLiveSession here are the ones the
        /// manager reads.
        /// </summary>
        private LiveManager mLiveManager;
        private LiveSession mLiveSession;
        private LiveSetting mLiveSetting;

        private string mAppId;
        /// <summary>
        /// The last builder passed to joinChannel or setChannelBuilder; joinChannel(OnJoinCallback)
        /// reuses it.
        /// </summary>
        private ChannelBuilder mChannelBuilder;
        private IUserService mUserService;

        //************** 生命周期相关 ************/
        public override void onStart()
        {
            base.onStart();
            mLiveSession = new LiveSession();
            mLiveSetting = new LiveSetting();
            // The session and setting are created first because the manager's constructor takes
            // them.
            mLiveManager = new TMGManager(mLiveSession, mLiveSetting);
            // Resolved from the service container once; onLogin, init and joinChannel all read the
            // master profile through it.
            mUserService = LibCore.Service.SC.Get<IUserService>();
        }

        public override void onStop()
        {
            base.onStop();
            mLiveManager.deinit();
        }

        public override void onLogin()
        {
            base.onLogin();
            Log.L.info(LiveConstant.TAG, "onLogin TMG SDK configEngine, uid = " +
                    mUserService.getUserSession().GetMasterProfile().Id);
            // Uses the logged-in user's profile id, so the manager is configured before any
            // channel is joined.
            onInitLiveManager(mUserService.getUserSession().GetMasterProfile().Id);
        }

        private void onInitLiveManager(long uid)
        {
            // The one path into manager initialisation, shared by login, init and joinChannel.
            mLiveManager.init(uid);
        }

        public void init(long uid)
        {
            // The log shows the master profile id, but the manager is initialised with the uid
            // that was passed in, which can differ.
            Log.L.info(LiveConstant.TAG, "configEngine TMG SDK configEngine, uid = " +
                    mUserService.getUserSession().GetMasterProfile().Id);
            onInitLiveManager(uid);
        }

        public void deinit()
        {
            Log.L.info(LiveConstant.TAG, "deinit...");
            mLiveManager.deinit();
        }

        public override void onLogout()
        {
            Log.L.info(LiveConstant.TAG, "onLogout");
            // Leaves before deinit so the manager still exists while it leaves; unlike
            // leaveChannel, this path does not reset the session.
            mLiveManager.leaveChannel();
            deinit();
        }
        //*************** 生命周期结束 *****************/

        //*********** 频道管理 ***************/
        public void setChannelBuilder(ChannelBuilder channelBuilder)
        {
            mChannelBuilder = channelBuilder;
        }

        public ChannelBuilder getChannelBuilder()
        {
            return mChannelBuilder;
        }

        public void joinChannel(ChannelBuilder channelBuilder, OnJoinCallback joinCallback)
        {
            Log.L.info(LiveConstant.TAG, "joinChannel configEngine TMG SDK configEngine, uid = " +
                    mUserService.getUserSession().GetMasterProfile().Id);
            Log.L.info(LiveConstant.TAG, "joinChannel(uid:{0},roomId:{1},master:{2},roomType:{3})",
                    channelBuilder.Uid, channelBuilder.ChannelId, channelBuilder.IsBroadcaster, channelBuilder.RoomType);
            // Initialises again with the builder's uid on every join, so a join works even if init
            // was last called with another id.
            onInitLiveManager(channelBuilder.Uid);
            setChannelBuilder(channelBuilder);
            // The callback and channel fields go into the session before
            // mLiveManager.joinChannel(), because the manager reads them from this shared session.
            mLiveSession.setJoinCallback(joinCallback);
            mLiveSession.setChannelId(channelBuilder.ChannelId);
            mLiveSession.setUid(channelBuilder.Uid);
            mLiveSession.setIsBroadcaster(channelBuilder.IsBroadcaster);
            // The builder's room type becomes the session's audio profile.
            mLiveSession.setAudioProfile(channelBuilder.RoomType);
            mLiveManager.joinChannel();
        }

        public void joinChannel(OnJoinCallback joinCallback)
        {
            // Needs a builder stored beforehand; with none set, the logging inside joinChannel
            // reads channelBuilder.Uid on null and throws.
            joinChannel(mChannelBuilder, joinCallback);
        }

        public void leaveChannel()
        {
            mLiveManager.leaveChannel();
            // Reset after leaving, so the next join starts from the default session values and the
            // old join callback is gone.
            mLiveSession.reset();
        }

        public void switchRole(bool toBroadcaster)
        {
            mLiveManager.switchRole(toBroadcaster);
        }
        //************* 频道管理****************/

        //************* 权限相关 **************/
        public bool isBroadcaster()
        {
            return mLiveManager.isBroadcaster();
        }

        public bool isOW()
        {
            return mLiveManager.isOW();
        }

        public void enableMic()
        {
            mLiveManager.enableMic();
        }

        public virtual bool isEnableMic()
        {
            return mLiveManager.isEnableMic();
        }

        public void disableMic()
        {
            mLiveManager.disableMic();
        }

        public void changeAudioProfile(int type)
        {
            mLiveManager.changeAudioProfile(type);
        }
        //*************** 权限相关结束 **************/

        //************* 混音开始 ***************/

        public AccompanyType CurrentAccompanyType
        {
            get => mLiveManager.CurrentAccompanyType;
        }

        public void startAccompany(string path, bool loopback, bool replace, int cycle)
        {
            mLiveManager.startAccompany(path, loopback, replace, cycle);
        }

        public void stopAccompany(int currentTimeMs)
        {
            mLiveManager.stopAccompany(currentTimeMs);
        }

        public int StartPlayerAccompany(string playerExePath, string mediaFilePath)
        {
            return mLiveManager.StartPlayerAccompany(playerExePath, mediaFilePath);
        }

        public int StopPlayerAccompany()
        {
            return mLiveManager.StopPlayerAccompany();
        }

        public int StartSystemAccompany()
        {
            return mLiveManager.StartSystemAccompany();
        }

        public int StopSystemAccompany()
        {
            return mLiveManager.StopSystemAccompany();
        }
        //************* 混音结束 ***************/

        //************ 消息处理 ***************/
        public void renewToken(string token)
        {
            mLiveManager.renewToken(token);
        }

        public void setMicVolume(int volume)
        {
            mLiveManager.setMicVolume(volume);
        }

        public bool isConnected()
        {
            return mLiveManager.isConnected();
        }

        public void onConnectLost()
        {
            mLiveManager.onConnectLost();
        }
        //************* 消息结束 ***************/

        public int pauseAccompany()
        {
            // Whatever the manager's pause does, this method returns 0.
            mLiveManager.pauseAccompany();
            return 0;
        }

        public int resumeAccompany()
        {
            return mLiveManager.resumeAccompany();
        }

        public void setSpeakerVolume(int volume)
        {
            mLiveManager.setSpeakerVolume(volume);
        }

        public void adjustAudioMixingVolume(int volume)
        {
            mLiveManager.adjustAudioMixingVolume(volume);
        }

        public void enableInEarMonitoring(bool enabled)
        {
            mLiveManager.enableInEarMonitoring(enabled);
        }

        public void muteLocalAudioStream(bool muted)
        {
            mLiveManager.muteLocalAudioStream(muted);
        }

        public void muteRemoteAudioStream(long uid, bool muted)
        {
            mLiveManager.muteRemoteAudioStream(uid, muted);
        }

        public void muteAllRemoteAudioStreams(bool muted)
        {
            mLiveManager.muteAllRemoteAudioStreams(muted);
        }

        public bool IsMuteAllRemoteAudioStreams()
        {
            return mLiveManager.IsMuteAllRemoteAudioStreams();
        }

        public void enableLastmileTest()
        {
            mLiveManager.enableLastmileTest();
        }

        public void disableLastmileTest()
        {
            mLiveManager.disableLastmileTest();
        }

        public void setSoundType(int type)
        {
            mLiveManager.setSoundType(type);
        }

        public int[] getSoundType()
        {
            return mLiveManager.getSoundType();
        }

        public ILiveSession GetLiveSession()
        {
            // Returns the same instance the manager uses, so changes made through it affect the
            // manager's view of the session.
            return mLiveSession;
        }

        public void selectMic(string micId)
        {
            mLiveManager.selectMic(micId);
        }

        public void selectSpeaker(string speakerId)
        {
            mLiveManager.selectSpeaker(speakerId);
        }

        public void updateAudioDevice()
        {
            mLiveManager.updateAudioDevice();
        }

        public int getSpeakerVolume()
        {
            return mLiveManager.getSpeakerVolume();
        }

        public int getAudioMixingVolume()
        {
            return mLiveManager.getAudioMixingVolume();
        }

        public int getMicVolume()
        {
            return mLiveManager.getMicVolume();
        }

        public ILiveSetting GetLiveSetting()
        {
            return mLiveSetting;
        }
    }
}
