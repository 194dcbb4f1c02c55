/*
 * Holds three plain payload classes, nested in EmojiEvent, that pair a player id with integer
 * values; each constructor copies its arguments unchanged into public mutable fields, with no
 * validation.
 */
namespace ServiceApi.Room.Emoji
{
    public class EmojiEvent
    {
        public class EmojiShowEvent
        {
            public int Type;
            public long PlayerId;
            public int EmojiId;

            public EmojiShowEvent(int type, long playerId, int emojiId)
            {
                Type = type;
                PlayerId = playerId;
                EmojiId = emojiId;
            }
        }


        /// <summary>
        /// Carries the same three values as EmojiShowEvent plus one extra integer, Num, stored
        /// exactly as passed.
        /// </summary>
        public class PlayDicRes
        {
            public int Type;
            public long PlayerId;
            public int EmojiId;
            public int Num;

            public PlayDicRes(int type, long playerId, int emojiId, int num)
            {
                Type = type;
                PlayerId = playerId;
                EmojiId = emojiId;
                Num = num;
            }
        }

        /// <summary>
        /// Has no Type or EmojiId, only the player id and three separate integers kept in argument
        /// order.
        /// </summary>
        public class DragonBallRes
        {
            public long PlayerId;
            public int Num_1;
            public int Num_2;
            public int Num_3;

            public DragonBallRes(long playerId, int num_1, int num_2, int num_3)
            {
                PlayerId = playerId;
                Num_1 = num_1;
                Num_2 = num_2;
                Num_3 = num_3;
            }
        }
    }
}
