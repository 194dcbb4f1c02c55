/*
 * Holds static audio settings and maps a room pattern to a room type value.
 */
using LibIMSDK;

namespace ServiceApi.Live
{
    public class AudioConfig
    {
        public static string VOICE_TYPE = "1";

        public static int AUDIO_PROFILE_ROOM_TYPE = 1;
        public static int DEFAULT_VOICE_VOLUME = 100;
        public static int AUDIO_PLAY_DEFAULT_VOICE = 0;
        public static int AUDIO_PLAY_GAME_VOICE = 0;
        public static int AUDIO_PLAY_ENTERTAINMENT_VOICE = 1;
        public static int AUDIO_PLAY_NATURE_VOICE = 2;

        /// <summary>
        /// Pattern 0 gives 2, and patterns 1 and 2 both give 3. Any other value keeps the initial
        /// 2; for example, pattern 5 returns 2.
        /// </summary>
        public static int roomPatternToRoomType(int pattern)
        {
            int roomType = 2;
            if (pattern == 0)
            {
                roomType = 2;
            }
            else if (pattern == 1)
            {
                roomType = 3;
            }
            else if (pattern == 2)
            {
                roomType = 3;
            }
            return roomType;
        }
    }
}
