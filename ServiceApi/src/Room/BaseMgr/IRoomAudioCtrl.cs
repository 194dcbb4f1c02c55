/*
 * Gives access to the room's RoomAudioConfig from the Pb namespace.
 */
using Pb;

namespace ServiceApi.Room.BaseMgr
{
    public interface IRoomAudioCtrl
    {
        RoomAudioConfig GetRoomAudioConfig();
    }
}
