using LibCore.Service;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// Hot key settings page: the key and the mouse button used to speak, and whether the speak
    /// key also switches to free speaking. Stored in the room's audio config.
    /// </summary>
    class HotKeySettingViewModel : Screen
    {
        public RoomAudioConfig RoomAudioConfig
        {
            get { return SC.Get<IRoomService>().GetRoomBaseMgr().GetRoomAudioCtrl().GetRoomAudioConfig(); }
        }
    }
}
