/*
 * A room controller whose enter and leave hooks do nothing and do not call the base hooks.
 */
using Pb;
using ServiceApi.Room;
using ServiceApi.Room.BaseMgr;

namespace ServiceImpl.Room.Basic
{
    public class ReconnectCtrl : BaseCtrl, IReconnectCtrl
    {

        public override void onEnterRoom(EnterRoomRes response)
        {
        }


        public override void onLeaveRoom()
        {
        }
    }
}
