/*
 * Standard seat pattern using BaseChairPattern's behaviour unchanged.
 */
namespace ServiceImpl.Room.Basic.Chair.RoomPattern
{
    public class ChairPatternNormal : BaseChairPattern
    {
        public ChairPatternNormal(RoomSession roomSession, ChairCtrl iChairCtrl) : base(roomSession, iChairCtrl)
        {
        }
    }
}
