using System.Collections.Generic;
using System.IO;
using ServiceApi.Room.Bean;

namespace DrateZo.Pages.RoomModule.Emoji
{
    /// <summary>
    /// The room's emoji list, read once from the emoji config file shipped beside the program.
    /// </summary>
    public class EmojiData
    {
        public static readonly string CONFIG_FILE = Path.Combine("Resources", "RoomModule", "Emoji", "emoji.json");

        public static EmojiData Instance { get; } = new EmojiData();

        private List<EmojiBean> emojis = new List<EmojiBean>();

        public List<EmojiBean> Emojis => emojis;

        public void LoadConfig()
        {
            var config = Utils.FilePathUtils.ReadConfig<EmojiConfigBean>(CONFIG_FILE);
            emojis = config?.emoji ?? new List<EmojiBean>();
        }
    }
}
