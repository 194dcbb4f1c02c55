/*
 * Exposes the microphone and speaker device lists as GMEAudioDeviceInfo collections.
 */
using LibGMESDK;

namespace ServiceApi.Live
{
    /// <summary>
    /// 音频引
    /// </summary>
    public  interface ILiveSession
    {
        AsyncObservableCollection<GMEAudioDeviceInfo> GetMicList();
        AsyncObservableCollection<GMEAudioDeviceInfo> GetSpeakerList();
    }
}
