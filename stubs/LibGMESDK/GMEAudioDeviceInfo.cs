// Stand-in for the Tencent GME voice engine (LibGMESDK): an audio device as the engine lists it.
namespace LibGMESDK
{
    public class GMEAudioDeviceInfo
    {
        public string DeviceId { get; set; }
    }
}
