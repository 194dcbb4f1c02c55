using System.Collections.Generic;
using System.IO;
using ServiceApi.Room.Bean;

namespace DrateZo.Pages.EggModule
{
    /// <summary>
    /// The egg animations by egg status, read once from the egg config file shipped beside the
    /// program.
    /// </summary>
    public class EggData
    {
        public static readonly string CONFIG_FILE = Path.Combine("Resources", "CrackEgg", "egg.json");

        public static EggData Instance { get; } = new EggData();

        private List<EggBean> eggs = new List<EggBean>();

        public void LoadConfig()
        {
            var config = Utils.FilePathUtils.ReadConfig<EggConfigBean>(CONFIG_FILE);
            eggs = config?.egg ?? new List<EggBean>();
        }

        /// <summary>
        /// The animation of the given egg status, or "" when the config names none.
        /// </summary>
        public string GetEggAnimPath(int status)
        {
            var egg = eggs.Find(e => e.EggStatus == status);
            return egg == null ? "" : egg.path;
        }
    }
}
