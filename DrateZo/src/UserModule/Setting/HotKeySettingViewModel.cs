using System.Windows.Input;
using ServiceApi.Room.Session;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// Hot key settings page: the key and the mouse button used to speak. Stored in the room's
    /// speak config.
    /// </summary>
    class HotKeySettingViewModel : Screen
    {
        public RoomConfigInfo RoomConfigInfo => VoiceSettingViewModel.SpeakConfig();

        /// <summary>
        /// The key pressed becomes the speak key.
        /// </summary>
        public void OnKeyDown(KeyEventArgs e)
        {
            RoomConfigInfo config = RoomConfigInfo;
            config.KeyInputString = e.Key.ToString();
            VoiceSettingViewModel.SaveSpeakConfig(config);
        }

        public void Save()
        {
            VoiceSettingViewModel.SaveSpeakConfig(RoomConfigInfo);
        }
    }
}
