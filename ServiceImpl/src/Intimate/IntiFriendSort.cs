/*
 * Maps a friend type number to its display title, background image URI and text colors. It
 * subtracts HEAD_KEY from the number to get an array index, while EMPTY_SLOT (-1) selects the
 * placeholder look. IntiFriendService calls these for each friend and for each padded empty slot.
 */
namespace ServiceImpl.Intimate
{
    public class IntiFriendSort
    {
        /// <summary>
        /// This WPF pack URI prefix points at images in the application's Resources/Intimate
        /// folder, and getIntiBodyBg prepends it to a file name.
        /// </summary>
        private const string path = @"pack://application:,,,/Resources/Intimate/";

        /// <summary>
        /// Titles has six entries and no empty-slot entry. The other three arrays each have a
        /// seventh entry, the last one, which is used for EMPTY_SLOT.
        /// </summary>
        public static string[] Titles = new string[] { "亲密挚友", "长情挚友", "不渝挚友", "永恒挚友", "天使挚友", "唯一挚友" };
        public static string[] TextColors = new string[] { "#FF18B2C9", "#FFFF9574", "#FFC37AFF", "#FFFFFFFF", "#FFFF8C9E", "#FF2BA4ED", "" };
        public static string[] TextColors_FriendName = new string[] { "#FF666666", "#FF666666", "#FF666666", "#FFFFFFFF", "#FF666666", "#FF666666", "" };
        public static string[] BodyBgUrls = new string[] { "velvevik_bosom_friend_intimate.png", "velvevik_bosom_friend_longlove.png", "velvevik_bosom_friend_eternal.png", "velvevik_bosom_friend_blackgold.png", "velvevik_bosom_friend_angel.png", "velvevik_bosom_friend_only.png", "velvevik_bosom_friend_nofriend.png" };

        private const int HEAD_KEY = 2000;
        public const int EMPTY_SLOT = -1;

        public static string getIntiTitle(int typeNum)
        {
            if (typeNum == -1)
            {
                return "";
            }

            // Valid inputs are -1 or HEAD_KEY plus 0 to 5, so 2003 gives index 3. Any other number
            // indexes outside the array and throws.
            int index = typeNum - HEAD_KEY;
            return Titles[index];
        }

        public static string getIntiBodyBg(int typeNum)
        {
            if (typeNum == -1)
            {
                // For an empty slot, the last background image, at index 6, is used.
                return path + BodyBgUrls[BodyBgUrls.Length - 1];
            }

            int index = typeNum - HEAD_KEY;

            return path + BodyBgUrls[index];
        }

        public static string getIntiTextColor(int typeNum)
        {
            if (typeNum == -1)
            {
                return TextColors[TextColors.Length - 1];
            }

            int index = typeNum - HEAD_KEY;
            return TextColors[index];

        }

        public static string getIntiTextColor_FriendName(int typeNum)
        {
            if (typeNum == -1)
            {
                return TextColors_FriendName[TextColors.Length - 1];
            }

            int index = typeNum - HEAD_KEY;
            return TextColors_FriendName[index];
        }
    }
}
