/*
 * Room service entry point handing out the room session and base manager.
 */
using LibCore.Service;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Session;

namespace ServiceApi.Room
{
    public interface IRoomService : IXService
    {

        IRoomSession GetRoomSession();
        IRoomBaseMgr GetRoomBaseMgr();

    }
}
