/*
 * Runs the avatar editor window. The user drags the photo with the left mouse button and zooms it
 * with buttons, a slider or the wheel, while the pan and zoom-out code keeps the image covering a
 * fixed 356-pixel circle whose bounding square starts at the origin of the photo's coordinate
 * space. The Scale and Translate transforms are the state every handler reads and writes, and
 * zooming always pivots on the circle's centre. On save, the transforms become crop fractions of
 * the unscaled photo for the view model. If a file then exists at the temp path, it is uploaded as
 * the new icon and the window closes. The nested helpers convert between WPF and GDI+ bitmaps and
 * crop a square.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Drawing.Imaging;
using LibCore.Network;
using LibCore.Service;
using LibCore;
using DrateZo.Pages.BaseModule.Widget;
using ServiceApi.User;
using ServiceApi.User.Bean;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using Image = System.Windows.Controls.Image;
using Point = System.Windows.Point;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using System.Drawing;
using Encoder = System.Drawing.Imaging.Encoder;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// UpdateHeadPortraitView.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateHeadPortraitView : UploadImageWind
    {
        /// <summary>
        /// The crop geometry and every pan and zoom bound derive from this value.
        /// </summary>
        public const int CENTER_CIRCLE_DIAMETER = 356; //头像框体的直径
        private const double ZOOM_STEP = 0.1; //一次缩放的比例
        /// <summary>
        /// Integer division gives 178, which is both the circle centre on each axis and the zoom
        /// pivot.
        /// </summary>
        private const int CENTER_CIRCLE_RADIUS = CENTER_CIRCLE_DIAMETER / 2; //头像框体的半径

        /// <summary>
        /// Zoom-in rejects values at or above this and zoom-out rejects values at or below
        /// MINSCALE, so scale stays strictly between 1.0 and 2.5.
        /// </summary>
        public const double MAXSCALE = 2.5; //最大缩放倍数
        public const double MINSCALE = 1.0; //最小缩放倍数

        /// <summary>
        /// Slider units moved per button click or wheel notch, alongside one ZOOM_STEP of scale.
        /// </summary>
        private const int SLIDERSTEP = 14;

        /// <summary>
        /// Set on each save to AppStoragePath/.downloadtemp/&lt;user id&gt;/headimage.jpg and read
        /// back for the upload.
        /// </summary>
        private string tmppath { get; set; }
        private string stringID { get; set; }


        /// <summary>
        /// 标识是否已经按下鼠标左键.
        /// </summary>
        private bool isMouseLeftButtonDown = false;

        /// <summary>
        /// 图片旋转角度.
        /// </summary>
        private double angle = 90;

        /// <summary>
        /// 前一鼠标位置.
        /// </summary>
        private Point previousMousePoint;

        /// <summary>
        /// Built once here and reshown whenever save is pressed with no photo loaded.
        /// </summary>
        private MzMessageBoxViewModel reportMessage;

        public UpdateHeadPortraitView()
        {
            this.InitializeComponent();

            this.Topmost = true;
            ZoomSlider.Value = 0;
            reportMessage = new MzMessageBoxViewModel.Builder("请选择一张图片")
                  .Title(CoreValue.Instance.ProductName)
                  .build();
        }


        private void ZoomInButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only ScaleX is read, because both zoom paths always set ScaleX and ScaleY to the
            // same value.
            var newScaleValue = Scale.ScaleX + ZOOM_STEP;
            ZoomInImage(newScaleValue);

            ZoomSlider.Value += SLIDERSTEP;
        }

        private void ZoomOutButton_OnClick(object sender, RoutedEventArgs e)
        {
            var newScaleValue = Scale.ScaleX - ZOOM_STEP;
            ZoomOutImage(newScaleValue);
            ZoomSlider.Value -= SLIDERSTEP;
        }


        #region 将ImageSource转换为Image类型

        /// System.Windows.Controls.Image ->ImageSource ->System.Drawing.Image
        /// <summary>
        /// 将ImageSource转化为Image
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private System.Drawing.Image ConvertMediaImageSource2DrawingImage(System.Windows.Media.ImageSource image)
        {
            if (image == null) { return null; }
            // The stream is left open because a System.Drawing.Image loaded with FromStream needs
            // its stream for as long as the image is used.
            MemoryStream stream = new MemoryStream();
            // BMP keeps every pixel unchanged, so the GDI+ copy matches the WPF source exactly.
            BmpBitmapEncoder encoder = new BmpBitmapEncoder();  //BmpBitmapEncoder不压缩
            encoder.Frames.Add(BitmapFrame.Create(image as BitmapSource));
            encoder.Save(stream);
            stream.Flush();
            return System.Drawing.Image.FromStream(stream);
        }



        #endregion

        /// <summary>
        /// Renders at 96 DPI, so width and height are both pixels and WPF units; FileMode.Create
        /// overwrites any existing file.
        /// </summary>
        private void UISaveToImage(FrameworkElement ui, string fileName, int width, int height)
        {
            //生成图片

            var rtb = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);

            rtb.Render(ui);

            //保存图片

            var png = new PngBitmapEncoder();

            png.Frames.Add(BitmapFrame.Create(rtb));

            var stream = new FileStream(fileName, FileMode.Create);

            png.Save(stream);

            stream.Close();
        }

        private System.Drawing.Bitmap ImageSourceToBitmap(ImageSource imageSource) 
        {  
            // The cast throws if the source is not a BitmapSource.
            BitmapSource bitmapSource = (BitmapSource)imageSource;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(bitmapSource.PixelWidth, bitmapSource.PixelHeight, PixelFormat.Format32bppPArgb);
            BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);  
            // Raw bytes go straight into a 32bpp premultiplied bitmap without conversion, so the
            // source must already be 32 bits per pixel in a matching byte order; Int32Rect.Empty
            // copies the whole image.
            bitmapSource.CopyPixels(Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);  
            bitmap.UnlockBits(data);
            return bitmap;  
        }   

        public System.Drawing.Bitmap ConvertControlsImageToDrawingBmpImage(Image img) 
        {
            if (img.Source == null) return null;
              // The size comes from the control's truncated ActualWidth and ActualHeight, not the
              // source's pixel size; Measure and Arrange lay the control out at that size before
              // rendering.
              RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap((int)img.ActualWidth, (int)img.ActualHeight, 96, 96, PixelFormats.Pbgra32);
              img.Measure(new System.Windows.Size((int)img.ActualWidth, (int)img.ActualHeight));
              img.Arrange(new Rect(new System.Windows.Size((int)img.ActualWidth, (int)img.ActualHeight)));
              renderTargetBitmap.Render(img);
             //save render to image
             PngBitmapEncoder pngImage = new PngBitmapEncoder();
              MemoryStream memoryStream = new MemoryStream();
              pngImage.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
              pngImage.Save(memoryStream);

              // The memory stream stays open because the GDI+ bitmap reads from it.
              System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(memoryStream);

              return bitmap;
  }

        private async void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            if (editingPhoto.Source == null)
            {
                reportMessage.ShowWindow();
                return;
            }
            // The session's master profile is cast to UserBean to get the id, which keeps each
            // user's temp file in its own folder.
            stringID = ((UserBean)LibCore.Service.SC.Get<IUserService>().getUserSession().GetMasterProfile()).Id.ToString();
            tmppath = Path.Combine(LibCore.CoreValue.Instance.AppStoragePath, ".downloadtemp", stringID, "headimage.jpg");

            // Gives the crop's left or top edge as a fraction of the unscaled photo. A point x
            // lands at R + s(x - R) + T, and solving for screen 0 gives x = (R(s-1) - T)/s. For
            // example, with a 356-wide photo, s=2 and T=0, this is 178/712 = 0.25.
            var translatedXRatio = ((CENTER_CIRCLE_RADIUS) * (Scale.ScaleX - 1) - Translate.X) /
                                    (editingPhoto.ActualWidth * Scale.ScaleX);
            var translatedYRatio = ((CENTER_CIRCLE_RADIUS) * (Scale.ScaleY - 1) - Translate.Y) /
                                    (editingPhoto.ActualHeight * Scale.ScaleY);

            // The crop size is a fraction of the unscaled photo. In the same example, 356/712 =
            // 0.5, so the crop covers the middle half.
            var ratioX = CENTER_CIRCLE_DIAMETER / (editingPhoto.ActualWidth * Scale.ScaleX);
            var ratioY = CENTER_CIRCLE_DIAMETER / (editingPhoto.ActualHeight * Scale.ScaleY);

            ((UpdateHeadPortraitViewModel) DataContext).SaveUserHeadPhoto(translatedXRatio, translatedYRatio, ratioX,
                                                                          ratioY);
            // The method returns silently if neither the save nor the download left a file here.
            if (!File.Exists(tmppath))
                return;

            if (string.IsNullOrEmpty(this.tmppath))
                return;

            // The window is closed below even if the upload fails; an error only adds a message
            // box.
            NetworkError err = await SC.Get<IUserService>().getProfileManager().ModifyMasterIcon(this.tmppath);
            if (err != null)
            {
                new MzMessageBoxViewModel.Builder(err.ErrorMsg)
                          .Title("上传头像")
                          .build().ShowWindow();
            }
            Log.L.debug(this, "save CloseWindow");
            UpdateHeadPortraitViewModel.getInstance().Cancel();
            UpdateHeadPortraitViewModel.getInstance().EditingPhoto = null;
        }



        /// <summary>
        /// Each change moves exactly one ZOOM_STEP, however far the slider moved, and an unchanged
        /// value counts as zoom in.
        /// </summary>
        private void Slider_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (e.NewValue >= e.OldValue)
            {
                //Zoom in
                var newScaleValue = Scale.ScaleX + ZOOM_STEP;
                ZoomInImage(newScaleValue);
                return;
            }

            var newScaleValue1 = Scale.ScaleX - ZOOM_STEP;
            ZoomOutImage(newScaleValue1);
        }


        /// <summary>
        /// The source is round-tripped through GDI+ and then cropped to the top-left 356×356
        /// square. If CutImage returns null, for example because the photo is narrower than that,
        /// the control's Source becomes null.
        /// </summary>
        public void cutImage(Image img)
        {
            var tmpImage = SystemUtils.CutImage(SystemUtils.BitmapToBitmapImage(SystemUtils.ImageSourceToBitmap(img.Source))
                                                ,new Int32Rect(0, 0, CENTER_CIRCLE_DIAMETER, CENTER_CIRCLE_DIAMETER));
            img.Source = tmpImage;
        }

        private void editingPhoto_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This is the anchor that the first drag delta is measured from.
            previousMousePoint = e.GetPosition(editingPhoto);
        }



        private void editingPhoto_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            Point currentPoint = e.GetPosition(editingPhoto);
            var translateTransform = Translate;

            // The delta since the last event is added to the current offset, so the drag moves
            // incrementally.
            var newTranslateValueX = translateTransform.X + (currentPoint.X - previousMousePoint.X);
            var newTranslateValueY = translateTransform.Y + (currentPoint.Y - previousMousePoint.Y);

            double currentScaleX = Scale.ScaleX;
            double currentScaleY = Scale.ScaleY;

            // The left edge sits on screen at R - sR + T and must stay at or left of 0. The right
            // edge sits at R + s(W - R) + T and must stay at or right of 356. If either would
            // uncover the circle, X is left unchanged.
            if (CENTER_CIRCLE_RADIUS * currentScaleX - newTranslateValueX >= CENTER_CIRCLE_RADIUS //左边超出
                && ((editingPhoto.ActualWidth - CENTER_CIRCLE_RADIUS) * currentScaleX + newTranslateValueX >= CENTER_CIRCLE_RADIUS))//右边超出
            {
                translateTransform.X = newTranslateValueX;
            }

            // D·s/2 equals R·s, so this is the same rule as on X, applied to the top and bottom
            // edges.
            if (CENTER_CIRCLE_DIAMETER * currentScaleY / 2 - newTranslateValueY >= CENTER_CIRCLE_RADIUS//上边超出
                && ((editingPhoto.ActualHeight - CENTER_CIRCLE_RADIUS) * currentScaleY + newTranslateValueY >= CENTER_CIRCLE_RADIUS))//下边超出
            {
                translateTransform.Y = newTranslateValueY;
            }

            // This is updated even when an axis was blocked, so a blocked drag does not build up a
            // jump.
            previousMousePoint = currentPoint;
        }


        /// <summary>
        /// Shrinking about the circle centre can expose it, so the translation is adjusted per axis
        /// and the zoom is cancelled if one side cannot be fixed.
        /// </summary>
        private void ZoomOutImage(double newScaleValue)
        {
            if (newScaleValue <= MINSCALE)
            {
                return;
            }

            var translateTransformX = Translate.X;
            var translateTransformY = Translate.Y;

            // This is a coarse first rejection: the scaled far edge plus the offset must still
            // reach the circle's diameter.
            if (newScaleValue*editingPhoto.ActualWidth + Translate.X < CENTER_CIRCLE_DIAMETER ||
                newScaleValue*editingPhoto.ActualHeight + Translate.Y < CENTER_CIRCLE_DIAMETER)
            {
                return;
            }
            //size smaller

            if (CENTER_CIRCLE_RADIUS * newScaleValue - translateTransformX < CENTER_CIRCLE_RADIUS)
            {
                // Both edges would be inside the circle, so no shift can cover it.
                if ((editingPhoto.Width - CENTER_CIRCLE_RADIUS) * newScaleValue + translateTransformX < CENTER_CIRCLE_RADIUS)
                {
                    return;
                }
                // This places the left edge exactly at 0, because R - sR + R(s-1) = 0.
                translateTransformX = (CENTER_CIRCLE_RADIUS) * (newScaleValue - 1);
            }
            else if ((editingPhoto.ActualWidth - CENTER_CIRCLE_RADIUS) * newScaleValue + translateTransformX < CENTER_CIRCLE_RADIUS)
            {
                // This places the right edge exactly at 356, the mirror of the left-edge snap.
                translateTransformX = -((editingPhoto.ActualWidth - CENTER_CIRCLE_RADIUS) * newScaleValue - CENTER_CIRCLE_RADIUS);
            }

            if (CENTER_CIRCLE_RADIUS * newScaleValue - translateTransformY < CENTER_CIRCLE_RADIUS)
            {
                if ((editingPhoto.ActualHeight - CENTER_CIRCLE_RADIUS) * newScaleValue + translateTransformY < CENTER_CIRCLE_RADIUS)
                {
                    return;
                }
                // Same as the X snap: the top edge lands at 0.
                translateTransformY = CENTER_CIRCLE_RADIUS * (newScaleValue - 1);
            }
            else if ((editingPhoto.ActualHeight - CENTER_CIRCLE_RADIUS) * newScaleValue + translateTransformY < CENTER_CIRCLE_RADIUS)
            {
                // The bottom edge lands at 356.
                translateTransformY = -((editingPhoto.ActualHeight - CENTER_CIRCLE_RADIUS) * newScaleValue - CENTER_CIRCLE_RADIUS);
            }

            // The new scale and both offsets are applied only after every check has passed, so a
            // rejected zoom changes nothing.
            Scale.CenterX = CENTER_CIRCLE_RADIUS;
            Scale.CenterY = CENTER_CIRCLE_RADIUS;
            Scale.ScaleX = newScaleValue;
            Scale.ScaleY = newScaleValue;
            Translate.X = translateTransformX;
            Translate.Y = translateTransformY;
        }

        /// <summary>
        /// Growing about the circle centre only moves the edges further outward, so coverage holds
        /// and the translation needs no change.
        /// </summary>
        private void ZoomInImage(double newScaleValue)
        {
            if (newScaleValue >= MAXSCALE)
            {
                return;
            }

            //根据不同的中心点缩放
            Scale.CenterX = CENTER_CIRCLE_RADIUS;
            Scale.CenterY = CENTER_CIRCLE_RADIUS;
            Scale.ScaleX = newScaleValue;
            Scale.ScaleY = newScaleValue;
        }

        private void editingPhoto_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A negative Delta means the wheel turned toward the user; each event is one step,
            // whatever its size.
            if (e.Delta < 0)
            {
                //zoom out
                var newscaleValue = Scale.ScaleX - ZOOM_STEP;
                ZoomOutImage(newscaleValue);

                ZoomSlider.Value -= SLIDERSTEP;
                return;
            }
            var newscaleValue1 = Scale.ScaleX + ZOOM_STEP;
            ZoomInImage(newscaleValue1);

            ZoomSlider.Value += SLIDERSTEP;
        }

        public static class SystemUtils
        {
            //裁剪图像

            public static BitmapSource CutImage(BitmapSource bitmapSource, Int32Rect cut)
            {
                if (bitmapSource == null) return null;
                // Crops smaller than the circle are rejected, so the result is at least 356×356.
                if (cut.Width < UpdateHeadPortraitView.CENTER_CIRCLE_DIAMETER || cut.Height < UpdateHeadPortraitView.CENTER_CIRCLE_DIAMETER)
                    return null;

                // This is the byte width of one cropped row; at 32 bits per pixel, 356 pixels give
                // 1424 bytes, and the buffer is 356 × 1424 = 506,944 bytes.
                var stride = bitmapSource.Format.BitsPerPixel * cut.Width / 8;

                // Only width is checked against the source, so a crop taller than the source fails
                // inside CopyPixels.
                if (stride > bitmapSource.Format.BitsPerPixel * bitmapSource.PixelWidth / 8)
                    return null;

                var data = new byte[cut.Height * stride];

                bitmapSource.CopyPixels(cut, data, stride, 0);

                // The output is always labelled Bgr32 whatever the source format, so a 32-bit
                // source's fourth byte is ignored; a DPI of 0 is passed for both axes.
                return BitmapSource.Create(cut.Width, cut.Height, 0, 0, PixelFormats.Bgr32, null, data,
                                                           stride);

            }


            public static System.Drawing.Bitmap ImageSourceToBitmap(ImageSource imageSource) 
            {
                    // This has the same pixel-format precondition as the instance
                    // ImageSourceToBitmap, but null input returns null.
                    if (imageSource == null) return null;
                    BitmapSource bitmapSource = (BitmapSource)imageSource;
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(bitmapSource.PixelWidth, bitmapSource.PixelHeight, PixelFormat.Format32bppPArgb);
                    BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);
                    bitmapSource.CopyPixels(Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);
                    bitmap.UnlockBits(data);

                return bitmap;
            }   


         public static  BitmapImage BitmapToBitmapImage(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null) return null;

            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                stream.Position = 0;
                var result = new BitmapImage();
                result.BeginInit();
                // OnLoad decodes everything during EndInit, so the using block can dispose the
                // stream before the image is used.
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.StreamSource = stream;
                result.EndInit();
                // Freezing makes the image read-only and usable from other threads.
                result.Freeze();
                return result;
            }
        }
        } 
    }
}
