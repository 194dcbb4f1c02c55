using System.Collections.Generic;

namespace DrateZo.Pages.UserModule.Utils
{
    /// <summary>
    /// Wealth and charm level badges shown on the profile windows. Init (module start) empties the
    /// caches; each level's icon path is built once, on first use.
    /// </summary>
    public static class LevelData
    {
        private const string GRADE_PATH = "pack://application:,,,/Resources/Common/Grade/";

        private static Dictionary<int, string> wealthIcons = new Dictionary<int, string>();
        private static Dictionary<int, string> charmIcons = new Dictionary<int, string>();

        public static void Init()
        {
            wealthIcons = new Dictionary<int, string>();
            charmIcons = new Dictionary<int, string>();
        }

        public static string WealthIcon(int level)
        {
            return GetIcon(wealthIcons, "Wealth", level);
        }

        public static string CharmIcon(int level)
        {
            return GetIcon(charmIcons, "Charm", level);
        }

        /// <summary>
        /// A negative level (no level yet) shows the level 0 badge.
        /// </summary>
        private static string GetIcon(Dictionary<int, string> cache, string kind, int level)
        {
            if (level < 0)
            {
                level = 0;
            }
            if (!cache.TryGetValue(level, out string icon))
            {
                icon = GRADE_PATH + kind + "/" + kind + level + ".png";
                cache[level] = icon;
            }
            return icon;
        }
    }
}
