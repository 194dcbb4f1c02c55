/*
 * Keeps the room's audio and push-to-talk preferences in the shared
 * CoreValue.Instance.UserSettings store and has no backing fields, so every RoomAudioConfig
 * instance reads and writes the same values. Each getter looks up its string key and returns a
 * fixed default when nothing is stored. Each setter writes the value first and only then raises a
 * change notification with the property's name, so a bound view that re-reads on that notification
 * sees the new value. No setter clamps, validates or compares, so assigning an unchanged value
 * still notifies.
 */
using ServiceApi.Bean;
using LibCore;

namespace ServiceApi.Room.BaseMgr
{
    public class RoomAudioConfig : BaseBean
    {
        /// <summary>
        /// These key strings identify the stored values; if one is edited, values saved earlier
        /// under the old string are no longer found and the getter falls back to its default.
        /// </summary>
        private static readonly string KEY_MIC_MIC_MUTE = "Room.RoomAudioConfig.MicMute";
        private static readonly string KEY_MIC_VOLUME = "Room.RoomAudioConfig.MicVolume";
        private static readonly string KEY_SPEAKER_MUTE = "Room.RoomAudioConfig.SpeakerMute";
        private static readonly string KEY_SPEAKER_VOLUME = "Room.RoomAudioConfig.SpeakerVolume";

        /// <summary>
        /// These are public and not readonly, and the volume getters read them on every call.
        /// Changing one at run time changes what an unset volume returns: setting it to 50 makes
        /// SpeakerVolume return 50 until a volume has been stored.
        /// </summary>
        public static int ROOM_SPEAKER_DEFAULT_VOLUME = 80;
        public static int ROOM_MIC_DEFAULT_VOLUME = 80;

        public bool IsMicMute
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetBoolValue(RoomAudioConfig.KEY_MIC_MIC_MUTE, false);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetBoolValue(RoomAudioConfig.KEY_MIC_MIC_MUTE, value);
                NotifyPropertyChanged("IsMicMute");
            }
        }

        /// <summary>
        /// The device keys are used exactly as written. An empty string from the device getters
        /// means no device id has been stored.
        /// </summary>
        private static readonly string KEY_MIC_DEVICE_ID = "Room.RoommAudioConfig.MicDevice";
        private static readonly string KEY_SPEAKER_DEVICE_ID = "Room.RoommAudioConfig.SpeakerDevice";

        public string MicDeviceId
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetStringValue(RoomAudioConfig.KEY_MIC_DEVICE_ID, "");
            }
            set
            {
                CoreValue.Instance.UserSettings.SetStringValue(RoomAudioConfig.KEY_MIC_DEVICE_ID, value);

                NotifyPropertyChanged("MicDeviceId");
            }
        }

        public string SpeakerDeviceId
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetStringValue(RoomAudioConfig.KEY_SPEAKER_DEVICE_ID, "");
            }
            set
            {
                CoreValue.Instance.UserSettings.SetStringValue(RoomAudioConfig.KEY_SPEAKER_DEVICE_ID, value);

                NotifyPropertyChanged("SpeakerDeviceId");
            }
        }

        /// <summary>
        /// Any int is accepted and stored as given. With nothing stored, the getter returns
        /// ROOM_MIC_DEFAULT_VOLUME, which is 80 unless that field has been changed.
        /// </summary>
        public int MicVolume
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetIntValue(RoomAudioConfig.KEY_MIC_VOLUME, ROOM_MIC_DEFAULT_VOLUME);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetIntValue(RoomAudioConfig.KEY_MIC_VOLUME, value);

                NotifyPropertyChanged("MicVolume");
            }
        }

        public bool IsSpeakerMute
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetBoolValue(RoomAudioConfig.KEY_SPEAKER_MUTE, false);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetBoolValue(RoomAudioConfig.KEY_SPEAKER_MUTE, value);
                NotifyPropertyChanged("IsSpeakerMute");
            }
        }

        public int SpeakerVolume
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetIntValue(RoomAudioConfig.KEY_SPEAKER_VOLUME, ROOM_SPEAKER_DEFAULT_VOLUME);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetIntValue(RoomAudioConfig.KEY_SPEAKER_VOLUME, value);
                NotifyPropertyChanged("SpeakerVolume");
            }
        }


        /// <summary>
        /// The three speak-mode flags below are stored under separate keys and nothing here keeps
        /// them exclusive, so a caller that treats them as one choice must clear the other two
        /// itself.
        /// </summary>
        private static readonly string KEY_KEY_SPEAK = "Room.RoomAudioConfig.KeySpeak";
        private static readonly string KEY_MOUSE_SPEAK = "Room.RoomAudioConfig.MouseSpeak";
        private static readonly string KEY_FREE_SPEAK = "Room.RoomAudioConfig.KEY_FREE_SPEAK";

        private static readonly string KEY_KEY_INPUT = "Room.RoomAudioConfig.KEY_INPUT";
        private static readonly string KEY_MOUSE_INPUT = "Room.RoomAudioConfig.MOUSE_INPUT";

        private static readonly string KEY_KEY_SWITCH_TO_FREE_SPEAK = "Room.RoomAudioConfig.KEY_SWITCH_TO_FREE_SPEAK";

        public bool PressKeySpeakIsChecked
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetBoolValue(RoomAudioConfig.KEY_KEY_SPEAK, false);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetBoolValue(RoomAudioConfig.KEY_KEY_SPEAK, value);
                NotifyPropertyChanged("PressKeySpeakIsChecked");
            }
        }

        public bool PressMouseSpeakIsChecked
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetBoolValue(RoomAudioConfig.KEY_MOUSE_SPEAK, false);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetBoolValue(RoomAudioConfig.KEY_MOUSE_SPEAK, value);
                NotifyPropertyChanged("PressMouseSpeakIsChecked");
            }
        }


        public bool FreeSpeakIsChecked
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetBoolValue(RoomAudioConfig.KEY_FREE_SPEAK, false);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetBoolValue(RoomAudioConfig.KEY_FREE_SPEAK, value);
                NotifyPropertyChanged("FreeSpeakIsChecked");
            }
        }



        /// <summary>
        /// Stored as a plain string with "" as the empty default; no parsing or format check is
        /// done here.
        /// </summary>
        public string KeyInputString
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetStringValue(RoomAudioConfig.KEY_KEY_INPUT, "");
            }
            set
            {
                CoreValue.Instance.UserSettings.SetStringValue(RoomAudioConfig.KEY_KEY_INPUT, value);
                NotifyPropertyChanged("KeyInputString");
            }
        }

        public string MouseInputString
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetStringValue(RoomAudioConfig.KEY_MOUSE_INPUT, "");
            }
            set
            {
                CoreValue.Instance.UserSettings.SetStringValue(RoomAudioConfig.KEY_MOUSE_INPUT, value);
                NotifyPropertyChanged("MouseInputString");
            }
        }

        /// <summary>
        /// Unlike the other flags in this class, this one defaults to true, so it counts as on
        /// until false is stored.
        /// </summary>
        public bool IsKeySwitchToFreeSpreak
        {
            get
            {
                return CoreValue.Instance.UserSettings.GetBoolValue(RoomAudioConfig.KEY_KEY_SWITCH_TO_FREE_SPEAK, true);
            }
            set
            {
                CoreValue.Instance.UserSettings.SetBoolValue(RoomAudioConfig.KEY_KEY_SWITCH_TO_FREE_SPEAK, value);
                NotifyPropertyChanged("IsKeySwitchToFreeSpreak");
            }
        }
    }
}
