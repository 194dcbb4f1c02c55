/*
 * Room controller whose enter and leave hooks do nothing and do not call the base class.
 */
using Pb;
using ServiceApi.Room.BaseMgr;

namespace ServiceImpl.Room.Basic
{
    public class NetworkCtrl : BaseCtrl, INetworkCtrl
    {
        public override void onEnterRoom(EnterRoomRes response)
        {
           
        }

        public override void onLeaveRoom()
        {
           
        }
    }
}
