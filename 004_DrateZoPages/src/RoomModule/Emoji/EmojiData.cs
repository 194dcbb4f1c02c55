using System;
using System.Collections.Generic;
using System.IO;
using LibCoreUtils.Utils;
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
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILE);
            if (!File.Exists(path))
            {
                Log.L.warn("EmojiData", "emoji config missing: " + path);
                return;
            }
            var config = JsonUtils.DecodeObj<EmojiConfigBean>(File.ReadAllText(path));
            emojis = config?.emoji ?? new List<EmojiBean>();
        }
    }
}
