/*
 * Picks the seat pattern object for a room's pattern and caches one instance per pattern in a
 * static dictionary. A pattern at or below RpStandard is first mapped to RpGame, and RpMate gets a
 * ChairPatternDate. Any other value without a dedicated case gets a ChairPatternNormal. Cached
 * instances keep the RoomSession and ChairCtrl they were built with, so later calls for the same
 * pattern ignore the arguments passed until destroy clears the cache.
 */
using System.Collections.Generic;

namespace ServiceImpl.Room.Basic.Chair.RoomPattern
{
    public class ChairPatternFactory
    {
        /// <summary>
        /// Static and shared by every caller; it holds at most one instance per pattern key.
        /// </summary>
        private static Dictionary<Pb.RoomPattern, BaseChairPattern> mPatternArray
            = new Dictionary<Pb.RoomPattern, BaseChairPattern>();

        public static BaseChairPattern getRoomPatternImpl(RoomSession roomSession, ChairCtrl chairCtrl)
        {
            Pb.RoomPattern curRoomPattern = roomSession.GetRoomBaseInfo().RoomPattern;
            // Every pattern value at or below RpStandard shares the RpGame instance; for example,
            // RpStandard maps to RpGame.
            if (curRoomPattern <= Pb.RoomPattern.RpStandard)
            {
                curRoomPattern = Pb.RoomPattern.RpGame;
            }

            // A cached instance is returned as is, even if roomSession or chairCtrl differ from
            // the ones it was built with.
            BaseChairPattern chairPattern = null;
            if (mPatternArray.ContainsKey(curRoomPattern))
            {
                chairPattern = mPatternArray[curRoomPattern];
            }

            if (chairPattern == null)
            {
                // RpGame and any pattern without its own case both get a ChairPatternNormal.
                switch (curRoomPattern)
                {
                    case Pb.RoomPattern.RpGame:
                        ChairPatternNormal chairPatternNormal = new ChairPatternNormal(roomSession, chairCtrl);
                        mPatternArray.Add(curRoomPattern, chairPatternNormal);
                        break;
                    case Pb.RoomPattern.RpPersonal:
                        ChairPatternPersonal chairPatternPersonal = new ChairPatternPersonal(roomSession, chairCtrl);
                        mPatternArray.Add(curRoomPattern, chairPatternPersonal);
                        break;
                    case Pb.RoomPattern.RpMate:
                        ChairPatternDate chairPatternDate = new ChairPatternDate(roomSession, chairCtrl);
                        mPatternArray.Add(curRoomPattern, chairPatternDate);
                        break;
                    default:
                        ChairPatternNormal default_chairPatternNormal = new ChairPatternNormal(roomSession, chairCtrl);
                        mPatternArray.Add(curRoomPattern, default_chairPatternNormal);
                        break;
                }

                return mPatternArray[curRoomPattern];
            }
            else
            {
                return chairPattern;
            }
        }

        /// <summary>
        /// Empties the cache so the next lookup builds fresh instances from the session and
        /// controller given then.
        /// </summary>
        public static void destroy()
        {
            mPatternArray.Clear();
        }
    }
}
