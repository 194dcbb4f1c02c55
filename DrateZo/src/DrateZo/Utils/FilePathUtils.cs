using System;
using System.IO;
using LibCoreUtils.Utils;
using Microsoft.Win32;

namespace DrateZo.Utils
{
    /// <summary>
    /// File choosers of the pages, and the config files shipped beside the program.
    /// </summary>
    public static class FilePathUtils
    {
        private const string PIC_FILTER = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif";

        /// <summary>
        /// Asks for one picture; null when the user cancels.
        /// </summary>
        public static string selectPic()
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = PIC_FILTER, Multiselect = false };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        /// <summary>
        /// Asks for any number of pictures; null when the user cancels.
        /// </summary>
        public static string[] selectMultiPic()
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = PIC_FILTER, Multiselect = true };
            return dialog.ShowDialog() == true ? dialog.FileNames : null;
        }

        /// <summary>
        /// Reads a JSON config file shipped beside the program; null when it is missing.
        /// </summary>
        public static T ReadConfig<T>(string file) where T : class
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            if (!File.Exists(path))
            {
                Log.L.warn("FilePathUtils", "config missing: " + path);
                return null;
            }
            return JsonUtils.DecodeObj<T>(File.ReadAllText(path));
        }
    }
}
