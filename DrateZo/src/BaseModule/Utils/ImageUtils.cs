/*
 * Converts images between file formats with System.Drawing and builds icons from bitmaps, files or
 * WPF image sources. The two Convert overloads load a file, optionally resize it, and save it in
 * the format named by an extension string. They report the outcome as a returned string instead of
 * throwing. Icon output goes through BitmapToIcon, which sizes to the static ICON_W and ICON_H;
 * the sized Convert overload overwrites those fields, so that size persists for later icons built
 * by the class. ConvertToIcon instead wraps PNG bytes in a hand-written icon header, and IsPicture
 * classifies a file by its leading bytes against the FILEHEAD constants.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace DrateZo.Pages.BaseModule.Utils
{
    public class ImageUtils
    {
        /// <summary>
        /// Win32 DestroyIcon releases an icon handle; the handles made by Bitmap.GetHicon in
        /// BitmapToIcon are released through it after the icon has been saved.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Returns null for null input; otherwise builds an in-memory icon file holding the image
        /// as a single PNG-encoded entry.
        /// </summary>
        public static Icon ConvertToIcon(Image image)
        {
            if (image == null)
            {
                return null;
            }
            using (var msImage = new MemoryStream())
            using (var msIcon = new MemoryStream())
            {
                // The PNG is encoded first because its byte length is needed for the size field of
                // the directory entry.
                image.Save(msImage, System.Drawing.Imaging.ImageFormat.Png);
                using (var writer = new BinaryWriter(msIcon))
                {
                    writer.Write((short)0);    // 0-1 reserved
                    writer.Write((short)1);    // 2-3 image type, 1 = icon, 2 = cursor
                    writer.Write((short)1);    // 4-5 number of images
                    // The casts keep only the low 8 bits, so 256 is written as 0, which the icon
                    // format reads as 256, while 300 would be written as 44.
                    writer.Write((byte)image.Width); // 6 width
                    writer.Write((byte)image.Height);// 7 height
                    writer.Write((byte)0);     // 8 number of colors
                    writer.Write((byte)0);     // 9 reserved
                    writer.Write((short)0);    // 10-11 color planes
                    writer.Write((short)32);   // 12-13 bits per pixel
                    writer.Write((int)msImage.Length);    // 14-17 size of image data
                    // 22 is the 6-byte header (three shorts) plus the 16-byte directory entry
                    // written above, so the PNG data starts right after them.
                    writer.Write(22);          // 18-21 offset of image data
                    writer.Write(msImage.ToArray()); // write image data
                    writer.Flush();
                    // Rewinding lets the Icon constructor read from the header instead of from the
                    // end of the stream.
                    writer.Seek(0, SeekOrigin.Begin);
                    return new Icon(msIcon);
                }
            }
        }

        /// <summary>
        /// Frees the native handle behind icon; a null icon throws when Handle is read.
        /// </summary>
        public static bool DestroyIcon(Icon icon)
        {
            return DestroyIcon(icon.Handle);
        }

        /// <summary>
        /// Loads fileinpath and saves it at its own size to fileoutpath in the format named by
        /// index, matched case-insensitively, so "PNG" and "png" both work. Returns "Success!",
        /// "Error!" for an unlisted extension (after the input has already been loaded), or the
        /// exception message for any failure, such as a missing file or a null index.
        /// </summary>
        public string Convert(string fileinpath, string fileoutpath, string index)
        {

            try
            {
                Bitmap image = new Bitmap(fileinpath);
                index = index.ToLower();
                switch (index)
                {
                    case "jpg":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case "jpeg":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case "bmp":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case "png":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case "emf":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Emf);
                        break;
                    case "gif":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    case "wmf":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Wmf);
                        break;
                    case "exif":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Exif);
                        break;
                    case "tiff":
                        // TIFF and icon output are written through a stream created, or truncated,
                        // at fileoutpath rather than through the path overload of Save.
                        Stream stream = File.Create(fileoutpath);
                        image.Save(stream, System.Drawing.Imaging.ImageFormat.Tiff);
                        stream.Close();
                        break;
                    case "ico":
                        Stream stream2 = File.Create(fileoutpath);
                        // preserve false stretches the whole image to ICON_W by ICON_H, ignoring
                        // its aspect ratio.
                        Icon icon = BitmapToIcon(image, false);
                        icon.Save(stream2);
                        stream2.Close();
                        // The GetHicon handle is released only after Save has written the icon
                        // data.
                        DestroyIcon(icon.Handle);
                        break;
                    default:
                        return "Error!";
                }
                return "Success!";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Same contract as the other overload, except the image is first stretched to width by
        /// height; non-positive sizes are refused before the input file is opened.
        /// </summary>
        public string Convert(string fileinpath, string fileoutpath, string index, int width, int height)
        {
            if (width <= 0 || height <= 0)
            {
                return "error!size illegal!";
            }
            try
            {
                //载入图片
                Bitmap img = new Bitmap(fileinpath);
                Bitmap image = new Bitmap(img, width, height);
                index = index.ToLower();
                switch (index)
                {
                    case "jpg":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case "jpeg":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case "bmp":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case "png":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case "emf":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Emf);
                        break;
                    case "gif":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    case "wmf":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Wmf);
                        break;
                    case "exif":
                        image.Save(fileoutpath, System.Drawing.Imaging.ImageFormat.Exif);
                        break;
                    case "tiff":
                        Stream stream = File.Create(fileoutpath);
                        image.Save(stream, System.Drawing.Imaging.ImageFormat.Tiff);
                        stream.Close();
                        break;
                    case "ico":
                        //ico错误和数组拷贝异常处理
                        if (height > 256 || width > 256)
                        {
                            return "Error!Size illegal!";
                        }
                        // Writing the size into the shared static fields also makes it the size
                        // for later unsized Convert and GetIconFromUrl calls.
                        ICON_H = height;
                        ICON_W = width;
                        Stream stream2 = File.Create(fileoutpath);
                        // Passes the unstretched img with preserve true, so the icon is
                        // center-cropped from the original at the requested size instead of being
                        // taken from the stretched image.
                        Icon icon = BitmapToIcon(img, true);
                        icon.Save(stream2);
                        stream2.Close();
                        DestroyIcon(icon.Handle);
                        break;
                    default:
                        return "Error!";
                }
                return "Success!";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// With preserve false, scales obm straight to ICON_W by ICON_H. With preserve true, scales
        /// it to cover the icon box while keeping its aspect ratio, then cuts out the centered
        /// ICON_W by ICON_H rectangle.
        /// </summary>
        public static Icon BitmapToIcon(Bitmap obm, bool preserve)
        {
            Bitmap bt;
            if (!preserve)
            {
                bt = (new Bitmap(obm, ICON_W, ICON_H));
            }
            else
            {
                Rectangle rt = new Rectangle(0, 0, ICON_W, ICON_H);
                // Compares aspect ratios by cross-multiplying in long, avoiding division and int
                // overflow. With a 64x64 icon, a 200x100 source gives 12800 >= 6400, so it is
                // scaled to 128x64 and rt.X = (128 - 64) / 2 = 32, keeping columns 32 to 95.
                if ((long)obm.Width * ICON_H >= (long)obm.Height * ICON_W)
                {
                    bt = (new Bitmap(obm, (ICON_H * obm.Width) / obm.Height, ICON_H));
                    rt.X = (bt.Width - ICON_W) / 2;
                    // The branch is chosen so the scaled side covers the icon side, so this
                    // stays non-negative.
                    if (rt.X < 0)
                    {
                        rt.X = 0;
                    }

                }
                else
                {
                    // Taller sources are scaled to ICON_W wide and cropped vertically; for
                    // example, 100x200 becomes 64x128 with rt.Y = 32.
                    bt = (new Bitmap(obm, ICON_W, (ICON_W * obm.Height) / obm.Width));
                    rt.Y = (bt.Height - ICON_H) / 2;
                    if (rt.Y < 0)
                    {
                        rt.Y = 0;
                    }

                }
                bt = bt.Clone(rt, bt.PixelFormat);
            }
            // The icon wraps a native handle that this method does not release; callers free it
            // with DestroyIcon when they are done, as Convert does.
            Icon icon = Icon.FromHandle(bt.GetHicon());
            bt.Dispose();
            return icon;
        }

        /// <summary>
        /// Reads up to six leading bytes and joins their decimal values into one string: all six
        /// when the first byte is zero, otherwise only the first two. On a match with a FILEHEAD
        /// constant, typename receives that digit string and the method returns true. Any other
        /// content, or any failure including a file too short to index, yields an empty typename
        /// and false.
        /// </summary>
        bool IsPicture(out string typename, string filePath)
        {
            try
            {
                //判断文件真实类型
                FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader r = new System.IO.BinaryReader(fs);
                string strresu = "";
                Byte[] buffer = new Byte[6];
                buffer = r.ReadBytes(6);

                if (buffer[0] == 0)
                {
                    foreach (byte b in buffer)
                    {
                        strresu += b.ToString();
                    }
                }
                else
                {
                    for (int i = 0; i < 2; i++)
                    {
                        strresu += buffer[i].ToString();
                    }
                }
                r.Close();
                fs.Close();
                if (strresu == FILEHEAD_BMP || strresu == FILEHEAD_JPG || strresu == FILEHEAD_PNG || strresu == FILEHEAD_GIF || strresu == FILEHEAD_ICO)
                {
                    typename = strresu;
                    return true;
                }
                else
                {
                    typename = "";
                    return false;
                }
            }
            catch
            {
                typename = "";
                return false;
            }
        }

        /// <summary>
        /// Shared by every caller of the static icon methods; only the sized Convert overload
        /// changes them.
        /// </summary>
        private static int ICON_W = 64; //ICON图标宽 
        private static int ICON_H = 64; //ICON图标高

        // A file's first bytes in decimal, as IsPicture joins them; the icon's is that of an icon
        // holding one image.
        public const string FILEHEAD_BMP = "6677";
        public const string FILEHEAD_JPG = "255216";
        public const string FILEHEAD_PNG = "13780";
        public const string FILEHEAD_GIF = "7173";
        public const string FILEHEAD_ICO = "001010";
        /// <summary>
        /// Loads the image at url through WPF, copies its pixels into a 32-bit premultiplied ARGB
        /// bitmap, and returns it center-cropped to the current ICON_W by ICON_H.
        /// </summary>
        public static Icon GetIconFromUrl(string url)
        {
            var source = new BitmapImage(new Uri(url));
            var bitmap = new Bitmap(source.PixelWidth, source.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            var data = bitmap.LockBits(new Rectangle(System.Drawing.Point.Empty, bitmap.Size), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // Int32Rect.Empty copies the whole source, and the buffer size is the row count times
            // the locked stride, matching the bitmap's memory layout.
            source.CopyPixels(System.Windows.Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);
            bitmap.UnlockBits(data);
            return BitmapToIcon(bitmap, true);

        }
    }
}
