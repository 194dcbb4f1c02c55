/*
 * Backs the avatar-change dialog. Init loads the master profile, shows its head image URL and
 * starts an async download of that image into a per-user temp file under app storage. UpLoadPhoto
 * lets the user pick a local image, shows it and resets the view's zoom and pan. SaveUserHeadPhoto
 * cuts out a crop rectangle given as fractions of the source image, scales it to 800x800 and
 * writes it to the same per-user path Init downloads to. Init must run before saving, because it
 * sets stringID, which that path uses.
 */
using LibCore;
using LibCoreUtils.Downloader;
using LibCoreUtils.Utils;
using ServiceApi.User;
using ServiceApi.User.Bean;
using DrateZo.Utils;
using ServiceApi.Utils;
using Stylet;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;

namespace DrateZo.Pages.UserModule.Setting
{
    //24-01(修改头像)
    class UpdateHeadPortraitViewModel : Screen
    {
        string tmppath
        {
            get { return tmppathValue; }
            set
            {
                if (string.Equals(tmppathValue, value, StringComparison.Ordinal)) { return; }
                tmppathValue = value;
                OnPropertyChanged("tmppath");
            }
        }
        string tmppathValue;
        string stringID
        {
            get { return stringIDValue; }
            set
            {
                if (string.Equals(stringIDValue, value, StringComparison.Ordinal)) { return; }
                stringIDValue = value;
                OnPropertyChanged("stringID");
            }
        }
        string stringIDValue;
        string filename
        {
            get { return filenameValue; }
            set
            {
                if (string.Equals(filenameValue, value, StringComparison.Ordinal)) { return; }
                filenameValue = value;
                OnPropertyChanged("filename");
            }
        }
        string filenameValue;
        public string EditingPhoto
        {
            get { return editingPhotoValue; }
            set
            {
                if (string.Equals(editingPhotoValue, value, StringComparison.Ordinal)) { return; }
                editingPhotoValue = value;
                OnPropertyChanged("EditingPhoto");
            }
        }
        string editingPhotoValue;
        public UserBean User
        {
            get { return userValue; }
            set
            {
                if (object.Equals(userValue, value)) { return; }
                userValue = value;
                OnPropertyChanged("User");
            }
        }
        UserBean userValue;
        #region 构造函数
        public UpdateHeadPortraitViewModel() { }
        public static UpdateHeadPortraitViewModel getInstance()
        {
            // Returns the shared singleton instance; an object built with the public constructor
            // has its own separate state.
            return Singleton<UpdateHeadPortraitViewModel>.getInstance();
        }
        #endregion
        #region 界面初始化
        public void Init()
        {
            // Everything below reads User, so GetMasterProfile must return a profile here.
            User = LibCore.Service.SC.Get<IUserService>().getUserSession().GetMasterProfile();
            EditingPhoto = PathData.getHeadImgUrl(User.Icon, 2);
            stringID = User.Id.ToString();

            tmppath = Path.Combine(CoreValue.Instance.AppStoragePath);
            // Gives AppStoragePath/.downloadtemp/<user id>/headimage.jpg.
            filename = Path.Combine(tmppath, ".downloadtemp", stringID, "headimage.jpg");
            // The download is started asynchronously, so Init returns before the file exists.
            DownLoadUtils.CreateDownloader(tmppath).DownloadFileAsync(new Uri(PathData.getHeadImgUrl(User.Icon, 2)), filename);
        }
        #endregion
        public string headImagePath
        {
            get { return headImagePathValue; }
            set
            {
                if (string.Equals(headImagePathValue, value, StringComparison.Ordinal)) { return; }
                headImagePathValue = value;
                OnPropertyChanged("headImagePath");
            }
        }
        string headImagePathValue;
        //选取头像
        public void UpLoadPhoto()
        {
            // If no file is picked and the result is null or empty, the photo and view transforms
            // stay as they are.
            headImagePath = FilePathUtils.selectPic();
            if (!string.IsNullOrEmpty(headImagePath))
            {
                // Scale, translation, slider and transform origin are reset so the new image
                // starts unzoomed and centred.
                EditingPhoto = headImagePath;
                ((UpdateHeadPortraitView)View).Scale.ScaleX = 1;
                ((UpdateHeadPortraitView)View).Scale.ScaleY = 1;
                ((UpdateHeadPortraitView)View).Translate.X = 0;
                ((UpdateHeadPortraitView)View).Translate.Y = 0;
                ((UpdateHeadPortraitView)View).ZoomSlider.Value = 0;
                ((UpdateHeadPortraitView)View).RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
            }
        }
        //保存头像
        public void SavePhoto()
        {
           
        }
        //取消修改头像
        public void Cancel()
        {
            Log.L.debug(this, "click CloseWindow");
            this.RequestClose();
        }

        //剪切头像
        public void SaveUserHeadPhoto(double xRatio, double yRatio, double widthRatio, double heightRatio)
        {
            // This is the same path Init downloads to, so a saved crop replaces the downloaded
            // head image.
            var addpath = Path.Combine(CoreValue.Instance.AppStoragePath, ".downloadtemp", stringID, "headimage.jpg");
            // Any failure, such as an unreadable file or a zero-sized crop, is logged and
            // swallowed, and the caller gets no signal.
            try
            {
                var image = CutPhoto(EditingPhoto, xRatio, yRatio, widthRatio, heightRatio);
                // The result is always 800x800, so a non-square crop is stretched to a square.
                image = Resize(image, 800, 800);
                Directory.CreateDirectory(Path.GetDirectoryName(addpath));
                image.Save(addpath, ImageFormat.Png);
            }
            catch (Exception ex)
            {
                Log.L.debug(this, "SaveUserHeadPhoto failed: " + ex);
            }
        }

       
        //图片裁剪逻辑
        Bitmap CutPhoto(string srcPhotoPath, double xRatio, double yRatio, double widthRatio, double heightRatio)
        {
            // A Bitmap is built from the loaded Image so its pixels can be read with GetPixel.
            var image = new Bitmap(Image.FromFile(srcPhotoPath));
            
            // Ratios become pixels by truncation; for example, a 1000x600 image with ratios 0.1,
            // 0.2, 0.5, 0.5 gives left 100, top 120, width 500, height 300.
            int nLeft = (int)(image.Width *xRatio);
            int nTop = (int)(image.Height * yRatio);
            int nWidth = (int)(image.Width * widthRatio);
            int nHeight = (int)(image.Height * heightRatio);

            // A zero width or height, which comes from small ratios, makes this constructor throw,
            // and SaveUserHeadPhoto catches it.
            Bitmap bit = new Bitmap(nWidth, nHeight);

            int nWidthIndex = 1, nHeightIndex = 1;
            int nWidthEnd = nWidth + nLeft;
            // The end is clamped to the image edge; for example, left 700 plus width 500 gives
            // 1200, which is clamped to 1000.
            if (nWidthEnd > image.Width)
            {
                nWidthEnd = image.Width;
            }

            int nHeightEnd = nHeight + nTop;
            if (nHeightEnd > image.Height)
            {
                nHeightEnd = image.Height;
            }
            // The outer variable y walks columns and the inner x walks rows, matching GetPixel's
            // (x, y) order. Reading starts one past left and top, and writing starts at index 1 in
            // the target.
            for (int y = nLeft + 1; y < nWidthEnd; y++)
            {
                int nCurHeight = 1;
                for (int x = nTop + 1; x < nHeightEnd; x++)
                {
                    Color pixel = image.GetPixel(y, x);
                    bit.SetPixel(nWidthIndex, nCurHeight, pixel);
                    nCurHeight++;
                }
                nWidthIndex++;
            }
            return bit;
            

        }

        Bitmap Resize(Bitmap image, int width, int height)
        {
            // An image that is already the target size is returned as the same instance, without a
            // copy.
            if (image.Width == width && image.Height == height)
            {
                return image;
            }
            var bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The source resolution is copied so the DPI metadata stays the same.
            bmp.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                // Drawing into the full target rectangle stretches the image without keeping its
                // aspect ratio.
                g.DrawImage(image, new Rectangle(0, 0, width, height));
            }
            return bmp;
        }
    }

}
