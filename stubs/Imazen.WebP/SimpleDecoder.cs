// Stand-in for Imazen.WebP's SimpleDecoder (a native libwebp wrapper): decodes with the managed WebP
// decoder of SixLabors.ImageSharp into a 32-bit ARGB GDI+ bitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace Imazen.WebP {
    public class SimpleDecoder {
        /// <summary>Decodes the first length bytes of data; throws when they are not a decodable image.</summary>
        public Bitmap DecodeFromBytes(byte[] data, long length) {
            using (var image = SixLabors.ImageSharp.Image.Load<Bgra32>(new ReadOnlySpan<byte>(data, 0, (int)length))) {
                var pixels = new byte[image.Width * image.Height * 4];
                image.CopyPixelDataTo(pixels);
                var bitmap = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                BitmapData locked = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, image.Width, image.Height),
                    ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                try {
                    for (int y = 0; y < image.Height; y++) {
                        Marshal.Copy(pixels, y * image.Width * 4, locked.Scan0 + y * locked.Stride, image.Width * 4);
                    }
                } finally {
                    bitmap.UnlockBits(locked);
                }
                return bitmap;
            }
        }
    }
}
