/*
 * Defines integer room-type codes: 1 for a virtual room and 2 for a large chat room.
 */
namespace ServiceApi.Hall.bean
{
    public class HallRoomItemType : Bean.BaseBean
    {
        //虚拟房
        public const int VIRTUAL = 1;
        //大型聊天室
        public const int ROOM = 2;
    }
}
