/*
 * Holds the room's speaking-mode settings as bindable properties: push-to-talk key, mouse
 * push-to-talk and free speech, plus their input labels and tip text. InitConfig loads a JSON copy
 * stored under the settings key room_config_key and copies its values onto this instance. When
 * nothing decodes, it falls back to F2 push-to-talk defaults. SaveRoomConfig serialises a given
 * instance back under the same key, so the two must keep using one key string.
 */
using LibCore;
using LibCoreUtils.Utils;
using ServiceApi.Bean;

namespace ServiceApi.Room.Session
{
    public class RoomConfigInfo : BaseBean
    {
        /// <summary>
        /// This starts true and is neither read from storage nor defaulted by InitConfig, so it
        /// keeps its current value through that call.
        /// </summary>
        private bool isKeySwitchToFreeSpreak = true;

        private bool pressKeySpeakIsChecked;
        private bool pressMouseSpeakIsChecked;
        private bool freeSpeakIsChecked;
        private string keyInputString;
        private string mouseInputString;
        private string speakTips;

        public bool PressKeySpeakIsChecked
        {
            get { return pressKeySpeakIsChecked; }
            set
            {
                this.pressKeySpeakIsChecked = value;
                NotifyPropertyChanged("PressKeySpeakIsChecked");
            }
        }
        public bool PressMouseSpeakIsChecked
        {
            get { return pressMouseSpeakIsChecked; }
            set
            {
                this.pressMouseSpeakIsChecked = value;
                NotifyPropertyChanged("PressMouseSpeakIsChecked");
            }
        }
        public bool FreeSpeakIsChecked
        {
            get { return freeSpeakIsChecked; }
            set
            {
                this.freeSpeakIsChecked = value;
                NotifyPropertyChanged("FreeSpeakIsChecked");
            }
        }
        public string KeyInputString
        {
            get { return keyInputString; }
            set
            {
                this.keyInputString = value;
                NotifyPropertyChanged("KeyInputString");
            }
        }
        public string MouseInputString
        {
            get { return mouseInputString; }
            set
            {
                this.mouseInputString = value;
                NotifyPropertyChanged("MouseInputString");
            }
        }
        public string SpeakTips
        {
            get { return speakTips; }
            set
            {
                this.speakTips = value;
                NotifyPropertyChanged("SpeakTips");
            }
        }
        public bool IsKeySwitchToFreeSpreak
        {
            get { return isKeySwitchToFreeSpreak; }
            set
            {
                this.isKeySwitchToFreeSpreak = value;
                NotifyPropertyChanged("IsKeySwitchToFreeSpreak");
            }
        }

        /// <summary>
        /// With no stored config, only the key push-to-talk fields are set.
        /// PressMouseSpeakIsChecked and FreeSpeakIsChecked keep their current values, which are
        /// false on a new instance. Either branch writes through the property setters so bound
        /// controls update.
        /// </summary>
        public void InitConfig()
        {
            RoomConfigInfo retRoomConfig = GetRoomConfig();

            if (retRoomConfig == null)
            {
                this.PressKeySpeakIsChecked = true;
                this.KeyInputString = "F2";
                this.MouseInputString = "左键";
                this.SpeakTips = "按F2键发言";
            }
            else
            {
                this.PressKeySpeakIsChecked = retRoomConfig.pressKeySpeakIsChecked;
                this.PressMouseSpeakIsChecked = retRoomConfig.pressMouseSpeakIsChecked;
                this.FreeSpeakIsChecked = retRoomConfig.FreeSpeakIsChecked;
                this.KeyInputString = retRoomConfig.KeyInputString;
                this.MouseInputString = retRoomConfig.MouseInputString;
                this.SpeakTips = retRoomConfig.SpeakTips;
            }

        }
        /// <summary>
        /// Serialises the instance passed in, not this one, and overwrites whatever was stored
        /// under room_config_key before.
        /// </summary>
        public void SaveRoomConfig(RoomConfigInfo roomConfig)
        {
            string strConfig = JsonUtils.Encode(roomConfig);
            CoreValue.Instance.CoreSettings.SetStringValue("room_config_key", strConfig);
        }

        /// <summary>
        /// Returns a fresh instance built from the stored JSON, separate from the caller. It reads
        /// the same key that SaveRoomConfig writes.
        /// </summary>
        private static RoomConfigInfo GetRoomConfig()
        {
            string strConfig = CoreValue.Instance.CoreSettings.GetStringValue("room_config_key", "");
            return JsonUtils.DecodeObj<RoomConfigInfo>(strConfig);
        }
    }
}
