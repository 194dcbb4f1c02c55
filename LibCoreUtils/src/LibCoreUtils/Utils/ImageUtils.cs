using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LibCoreUtils.Utils
{
    /// <summary>
    /// Image files for sending: a scaled-down copy, a JPEG-compressed copy, and a check for
    /// Chinese characters in a name.
    /// </summary>
    public class ImageUtils
    {
        private readonly string mPath;

        public ImageUtils(string path)
        {
            mPath = path;
        }

        public static bool ContainChinese(string text)
        {
            return text != null && Regex.IsMatch(text, @"[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// Why a picture cannot be sent in a chat, or "" when it can: the IM sends jpg, png, gif
        /// and bmp files.
        /// </summary>
        public static string IsCanSendImageFormat(string path)
        {
            switch (Path.GetExtension(path ?? "").ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                case ".png":
                case ".gif":
                case ".bmp":
                    return "";
                default:
                    return "只能发送jpg、png、gif、bmp格式的图片";
            }
        }

        private static BitmapSource Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                var frame = BitmapDecoder.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad).Frames[0];
                frame.Freeze();
                return frame;
            }
        }

        /// <summary>
        /// Writes the image scaled by factor to outPath, as PNG for a .png name, else as JPEG.
        /// </summary>
        public void GetReducedImage(double factor, string outPath)
        {
            var scaled = new TransformedBitmap(Load(mPath), new ScaleTransform(factor, factor));
            BitmapEncoder encoder = outPath.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ? new PngBitmapEncoder() : (BitmapEncoder)new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(scaled));
            using (var output = File.Create(outPath))
            {
                encoder.Save(output);
            }
        }

        /// <summary>
        /// The image as JPEG bytes at the given quality (1-100).
        /// </summary>
        public static byte[] CompressionImage(string path, int quality)
        {
            var encoder = new JpegBitmapEncoder { QualityLevel = quality };
            encoder.Frames.Add(BitmapFrame.Create(Load(path)));
            using (var output = new MemoryStream())
            {
                encoder.Save(output);
                return output.ToArray();
            }
        }
    }
}
