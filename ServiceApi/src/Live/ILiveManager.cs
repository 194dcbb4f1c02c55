/*
 * Declares the audio engine contract. ILiveManager covers broadcaster role, microphone,
 * accompaniment, volumes, muting, last-mile tests, sound type and device choice. ILiveService
 * extends it with init and deinit keyed by a user id, ChannelBuilder storage and joinChannel,
 * whose outcome arrives through an OnJoinCallback. It also exposes ILiveSession and ILiveSetting.
 */
using LibCore;
using System;

namespace ServiceApi.Live
{
    /// <summary>
    /// 音频引
    /// </summary>
    public interface ILiveManager
    {
        void leaveChannel();
        void switchRole(Boolean toBroadcaster);
        Boolean isBroadcaster();
        Boolean isOW();
        void enableMic();
        void disableMic();
        bool isEnableMic();
        AccompanyType CurrentAccompanyType { get; }
        /// <summary>
        /// Accompaniment has three sources, each with its own start and stop pair: an audio file
        /// path, an external player executable playing a media file, and system audio. The player
        /// and system variants return int results.
        /// </summary>
        void startAccompany(String path, Boolean loopback, Boolean replace, int cycle);
        void stopAccompany(int currentTimeMs);
        int StartPlayerAccompany(string playerExePath, string mediaFilePath);
        int StopPlayerAccompany();
        int StartSystemAccompany();
        int StopSystemAccompany();
        Boolean isConnected();
        void onConnectLost();
        int pauseAccompany(); //伴奏暂停
        int resumeAccompany(); //伴奏恢复播放

        void setSpeakerVolume(int volume);
        int getSpeakerVolume();
        void adjustAudioMixingVolume(int volume);
        int getAudioMixingVolume();
        void setMicVolume(int volume);
        int getMicVolume();
        void enableInEarMonitoring(Boolean enabled);
        void muteLocalAudioStream(Boolean muted);
        void muteRemoteAudioStream(long uid, Boolean muted);
        void muteAllRemoteAudioStreams(Boolean muted);
        Boolean IsMuteAllRemoteAudioStreams();
        void enableLastmileTest();
        void disableLastmileTest();
        void setSoundType(int type);
        int[] getSoundType();
        void changeAudioProfile(int type);
        void renewToken(string token);
        void updateAudioDevice();
        void selectMic(string micId);
        void selectSpeaker(string speakerId);
    }
    /// <summary>
    /// 音频服务
    /// </summary>
    public interface ILiveService : ILiveManager
    {
        void init(long uid);
        void deinit();
        void setChannelBuilder(ChannelBuilder channelBuilder);
        ChannelBuilder getChannelBuilder();
        void joinChannel(ChannelBuilder channelBuilder,OnJoinCallback joinCallback);
        //  加入频道，延时回调，默认加入自己的RROOM
        void joinChannel(OnJoinCallback joinCallback);
        ILiveSession GetLiveSession();

        ILiveSetting GetLiveSetting();
    }
}
