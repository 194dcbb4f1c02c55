using DrateZo.Pages.RoomModule.Bottom;
using LibCore.Service;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Session;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// Voice settings page: microphone and speaker volume and mute, and how to speak on a chair.
    /// The values are the room's own audio config and speak config, so the room sees every change.
    /// </summary>
    class VoiceSettingViewModel : Screen
    {
        public RoomAudioConfig RoomAudioConfig
        {
            get { return SC.Get<IRoomService>().GetRoomBaseMgr().GetRoomAudioCtrl().GetRoomAudioConfig(); }
        }

        public RoomConfigInfo RoomConfigInfo => SpeakConfig();

        /// <summary>
        /// The mute boxes and the volume sliders: in a room a change takes effect at once, as the
        /// room's bottom bar makes it with its own controls; out of a room the value is only
        /// stored, for the next join.
        /// </summary>
        public void MicMuteChange()
        {
            if (RoomBottom is BottomOperationViewModel bottom)
            {
                bottom.AdjustMicrophone();
                return;
            }
            RoomAudioConfig.IsMicMute = !RoomAudioConfig.IsMicMute;
        }

        public void SpeakerMuteChange()
        {
            if (RoomBottom is BottomOperationViewModel bottom)
            {
                bottom.AdjustVolume();
                return;
            }
            RoomAudioConfig.IsSpeakerMute = !RoomAudioConfig.IsSpeakerMute;
        }

        public void MicVolumeChange()
        {
            RoomBottom?.MicrophoneChange();
        }

        public void SpeakerVolumeChange()
        {
            RoomBottom?.VolumeChange();
        }

        private static BottomOperationViewModel RoomBottom =>
            SC.Get<IRoomService>().GetRoomSession().isEnterRoom() ? BottomOperationViewModel.Current : null;

        /// <summary>
        /// The room's speak config. Out of a room it is read once from what was saved (a config
        /// not yet read has no speak key), as entering a room does.
        /// </summary>
        internal static RoomConfigInfo SpeakConfig()
        {
            IRoomSession session = SC.Get<IRoomService>().GetRoomSession();
            RoomConfigInfo config = session.GetRoomConfigInfo();
            if (!session.isEnterRoom() && config.KeyInputString == null)
            {
                config.InitConfig();
            }
            return config;
        }

        /// <summary>
        /// The three speak modes exclude each other: choosing one clears the other two. In a room the
        /// chair's speech follows, as the sound console sets it.
        /// </summary>
        public void ChooseKeySpeak()
        {
            SetSpeakMode(true, false, false);
        }

        public void ChooseMouseSpeak()
        {
            SetSpeakMode(false, true, false);
        }

        public void ChooseFreeSpeak()
        {
            SetSpeakMode(false, false, true);
        }

        private void SetSpeakMode(bool key, bool mouse, bool free)
        {
            RoomConfigInfo config = RoomConfigInfo;
            config.PressKeySpeakIsChecked = key;
            config.PressMouseSpeakIsChecked = mouse;
            config.FreeSpeakIsChecked = free;
            SaveSpeakConfig(config);
            if (SC.Get<IRoomService>().GetRoomSession().isEnterRoom())
            {
                SC.Get<IRoomService>().GetRoomBaseMgr().getChairCtrl().setChairSpeakOnOff(free);
            }
        }

        /// <summary>
        /// Sets the speak tips for the mode and saves the config, as the sound console does.
        /// </summary>
        internal static void SaveSpeakConfig(RoomConfigInfo config)
        {
            if (config.FreeSpeakIsChecked)
            {
                config.SpeakTips = "自由发言";
            }
            else
            {
                config.SpeakTips = "按住" + (config.PressKeySpeakIsChecked ? config.KeyInputString : config.MouseInputString) + "发言";
            }
            config.SaveRoomConfig(config);
        }
    }
}
