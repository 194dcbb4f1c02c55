/*
 * Date-room seat pattern that adds nothing to BaseChairPattern's behaviour.
 */
namespace ServiceImpl.Room.Basic.Chair.RoomPattern
{
    public class ChairPatternDate : BaseChairPattern
    {
        public ChairPatternDate(RoomSession roomSession, ChairCtrl iChairCtrl) : base(roomSession, iChairCtrl)
        {
        }
    }
}
