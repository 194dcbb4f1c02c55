using LibCore.Service;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// Voice settings page: microphone and speaker volume and mute, and how to speak on a chair.
    /// The values are the room's own audio config, so the room's controls see every change.
    /// </summary>
    class VoiceSettingViewModel : Screen
    {
        public RoomAudioConfig RoomAudioConfig
        {
            get { return SC.Get<IRoomService>().GetRoomBaseMgr().GetRoomAudioCtrl().GetRoomAudioConfig(); }
        }

        /// <summary>
        /// The three speak modes exclude each other: choosing one clears the other two.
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
            RoomAudioConfig config = RoomAudioConfig;
            config.PressKeySpeakIsChecked = key;
            config.PressMouseSpeakIsChecked = mouse;
            config.FreeSpeakIsChecked = free;
        }
    }
}
