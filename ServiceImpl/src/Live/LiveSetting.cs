/*
 * Stores three audio-processing switches (AEC, AGC, ANS) as booleans in the shared
 * CoreValue.Instance.CoreSettings store, each under its own key. Each getter returns false while
 * its key has never been set. The class keeps no state of its own, so every instance reads and
 * writes the same stored values.
 */
using LibCore;
using ServiceApi.Live;

namespace ServiceImpl.Live
{
    public class LiveSetting : ILiveSetting
    {
        private const string KEY_AEC_FLAG = "LiveSetting.AECFlag";
        private const string KEY_AGC_FLAG = "LiveSetting.AGCFlag";
        private const string KEY_ANS_FLAG = "LiveSetting.ANSFlag";

        /// <summary>
        /// Reads the stored value on each call and caches nothing, so a change made through
        /// SetAECFlag shows up at once.
        /// </summary>
        public bool IsOpenAEC()
        {
            return CoreValue.Instance.CoreSettings.GetBoolValue(KEY_AEC_FLAG, false);
        }

        public bool IsOpenAGC()
        {
            return CoreValue.Instance.CoreSettings.GetBoolValue(KEY_AGC_FLAG, false);
        }

        public bool IsOpenANS()
        {
            return CoreValue.Instance.CoreSettings.GetBoolValue(KEY_ANS_FLAG, false);
        }

        public void SetAECFlag(bool open)
        {
            CoreValue.Instance.CoreSettings.SetBoolValue(KEY_AEC_FLAG, open);
        }

        public void SetAGCFlag(bool open)
        {
            CoreValue.Instance.CoreSettings.SetBoolValue(KEY_AGC_FLAG, open);
        }

        public void SetANSFlag(bool open)
        {
            CoreValue.Instance.CoreSettings.SetBoolValue(KEY_ANS_FLAG, open);
        }
    }
}
