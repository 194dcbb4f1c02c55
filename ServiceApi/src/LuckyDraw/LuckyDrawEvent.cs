/*
 * Defines the lucky draw event payloads that LuckyDrawPush publishes, one class per push kind.
 * Each class takes its data in the constructor and exposes it only through getters, with no
 * setters. Getters return the stored array itself, not a copy, so a subscriber that changes an
 * element changes it for every other subscriber of that event.
 */
using Pb;
using Google.Protobuf;
using LibCore.Network;
using LibCore;

namespace ServiceApi.LuckyDraw
{
    public class LuckyDrawEvent
    {
        /// <summary>
        /// Holds the player ids sent with the broadcast push, in the order they arrived.
        /// </summary>
        public class LuckyDrawBroadcastEvent
        {
            private long[] exclude_player_id;

            public LuckyDrawBroadcastEvent(long[] id)
            {
                exclude_player_id = id;
            }

            public long[] GetExcludePlayerId()
            {
                return exclude_player_id;
            }
        }

        /// <summary>
        /// The end time is a double here, while LuckyDrawResultEvent stores a long. Code comparing
        /// the two times must convert one of them.
        /// </summary>
        public class LuckyDrawSignUpCountEvent
        {
            private int participator_count;
            private double end_time;

            public LuckyDrawSignUpCountEvent(int count, double time)
            {
                participator_count = count;
                end_time = time;
            }

            public int GetSignUpCount()
            {
                return participator_count;
            }

            public double GetEndTime()
            {
                return end_time;
            }
        }

        /// <summary>
        /// Carries no data; receiving this type is the whole signal that the draw was cancelled.
        /// </summary>
        public class LuckyDrawCancelled { }

        /// <summary>
        /// Holds the participating players together with the id taken from the push's OwnerId
        /// field.
        /// </summary>
        public class LuckyDrawParticipatorEvent
        {
            private ScenePlayer[] scene_player;
            private long initiator_id;

            public LuckyDrawParticipatorEvent(ScenePlayer[] players, long id)
            {
                scene_player = players;
                initiator_id = id;
            }

            public ScenePlayer[] GetScenePlayers()
            {
                return scene_player;
            }

            public long GetInitiatorId()
            {
                return initiator_id;
            }
        }

        public class LuckyDrawResultEvent
        {
            private ScenePlayer[] scene_player;
            private long end_time;

            public LuckyDrawResultEvent(ScenePlayer[] player, long time)
            {
                scene_player = player;
                end_time = time;
            }

            public ScenePlayer[] GetScenePlayer()
            {
                return scene_player;
            }

            public long GetEndTime()
            {
                return end_time;
            }
        }

        /// <summary>
        /// Holds only the winners, as an array that may be empty if the push listed none.
        /// </summary>
        public class LuckyDrawWinnerEvent
        {
            private ScenePlayer[] winner_player;

            public LuckyDrawWinnerEvent(ScenePlayer[] winner)
            {
                this.winner_player = winner;
            }

            public ScenePlayer[] GetWinnerPlayers()
            {
                return winner_player;
            }
        }
    }
}
