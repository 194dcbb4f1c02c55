/*
 * Backs a chat panel whose rich-text input box collects text, emoji and up to five images before a
 * message is sent. Images arrive by drag-and-drop, by Ctrl+V (a clipboard bitmap or a copied file
 * list) or from a file picker. File images are copied into a MzTempImage folder under the temp
 * path, and that copy is placed inline by InsertImage, which keeps the path in the Image's
 * DataContext. MessageInput_TextChanged recounts the images into PicNum, which InsertImage checks,
 * and hooks double-click so an image opens in the big-picture window. OnKeyDown chooses between
 * sending and a line break from IMConstant.CurrentSendParrent, and _Conv is set only on Loaded,
 * which initListView relies on.
 */
using LibCore.Service;
using DrateZo.Pages;
using DrateZo.Utils;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.Utils;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Stylet;
using System.Web;
using LibCoreUtils.Utils;
using DrateZo.Pages.BaseModule.Behavior;
using DrateZo.Pages.RoomModule.Talk;
using DrateZo.Pages.BaseModule.Widget.CustomToast;
using System.Drawing.Imaging;
using LibGMESDK;
using System.Threading.Tasks;
using System.Windows.Media;
using Microsoft.Win32;

namespace DrateZo.Pages.ImModule.view
{
    /// <summary>
    /// Chat2View.xaml 的交互逻辑
    /// </summary>
    public partial class Chat2View : UserControl
    {
        /// <summary>
        /// Display bounds in device-independent units for images shown inside the input box;
        /// InsertImage checks the height first, then the width.
        /// </summary>
        public const int MAX_INPUT_IMG_HEIGHT = 60;
        public const int MAX_INPUT_IMG_WIDTH = 300;

        /// <summary>
        /// Cap on images per message; PicNum holds the current image count in the input, rebuilt
        /// from the document on each text change and compared against this cap before an insert.
        /// </summary>
        public const int MAX_SEND_PIC_COUNT_IN_ONCE = 5;
        private int PicNum = 0;

        /// <summary>
        /// Conversation taken from DataContext when the control loads; it is null until then.
        /// </summary>
        private Conversation _Conv;

        /// <summary>
        /// Milliseconds the message list stays hidden the first time a conversation is shown.
        /// </summary>
        private const int DelayListViewVisibilityTime = 400;

        public Chat2View()
        {
            InitializeComponent();
            // Registered with handledEventsToo set to true so these handlers still run when the
            // RichTextBox has already marked the drag events handled.
            this.MessageInput.AddHandler(DragOverEvent, new DragEventHandler(RichTextBox_DragOver), true);
            this.MessageInput.AddHandler(DropEvent, new DragEventHandler(RichTextBox_Drop), true);
        }

        /// <summary>
        /// async void, so the caller goes on at the first await. On a conversation's first load the
        /// list is hidden for the delay and then shown, and IsFirstLoad is cleared only after that.
        /// In every case, with more than three items the last one is selected and scrolled into
        /// view; for example, 10 items selects index 9.
        /// </summary>
        public async void initListView()
        {
            if (_Conv.IsFirstLoad)
            {
                chatListView.Visibility = Visibility.Hidden;
                await Task.Delay(DelayListViewVisibilityTime);
                chatListView.Visibility = Visibility.Visible;
            }
            _Conv.IsFirstLoad = false;
            if (chatListView.Items.Count > 3)
            {
                chatListView.SelectedIndex = chatListView.Items.Count - 1;
                chatListView.ScrollIntoView(chatListView.SelectedItem);
            }
        }
    
        private void UC_Loaded(object sender, RoutedEventArgs e)
        {
            
            // Must run before initListView, which reads _Conv.
            _Conv = (Conversation)this.DataContext;
            initListView();
        }

        private void RichTextBox_DragOver(object sender, DragEventArgs e)
        {
            // Files, text and bitmaps are accepted; anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.Bitmap))
                {
                    e.Effects = DragDropEffects.All;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
                // Left unhandled so the RichTextBox's own drag processing still runs.
                e.Handled = false;
        }

        private void RichTextBox_Drop(object sender, DragEventArgs e)
        {
            // Only dropped files are processed here; the text and bitmap data that DragOver
            // accepts get no handling in this method.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] items = (string[])e.Data.GetData(DataFormats.FileDrop);
                // More than five files rejects the whole drop with a toast; for example, six files
                // inserts none.
                if (items.Length > MAX_SEND_PIC_COUNT_IN_ONCE)
                {
                    // The toast is owned by the chat window found from the current tab index.
                    int NowTabIndex = SC.Get<IIMModuleService>().GetWindowIndex();
                    MzToastViewModel.Show(string.Format("最多发送{0}张图片", MAX_SEND_PIC_COUNT_IN_ONCE), SC.Get<IFenlemexWindowManager>().FindWindow("ChatViewModel" + NowTabIndex));
                    return;
                }
                for (int i = 0; i < items.Length; i++)
                {
                    // A non-empty tip means the file cannot be sent; the loop stops there, so
                    // files earlier in the list stay inserted and later ones are skipped.
                    string mTipString = ImageUtils.IsCanSendImageFormat(items[i]);
                    if (!string.IsNullOrEmpty(mTipString))
                    {
                        int NowTabIndex = SC.Get<IIMModuleService>().GetWindowIndex();
                        MzToastViewModel.Show(mTipString, SC.Get<IFenlemexWindowManager>().FindWindow("ChatViewModel" + NowTabIndex));
                        return;
                    }


                    if (File.Exists(items[i]))
                    {
                        // Copy or decode failures are logged, and the loop moves on to the next
                        // file.
                        try
                        {
                            InsertImage(MovePicToTempDir(items[i]));
                        }
                        catch (Exception ex)
                        {
                            Log.L.error($"拖动图片到文本框失败 {ex}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the inserted image a path under MzTempImage so the source file is not referenced
        /// directly. If a file with the same name already sits there, that path is returned
        /// unchanged. Otherwise the file is copied under its own name and then renamed to a new
        /// GUID with a .bmp extension, whatever its real format; for example, photo.png becomes
        /// &lt;guid&gt;.bmp.
        /// </summary>
        public string MovePicToTempDir(string path)
        {
            string dirpath = Path.Combine(Path.GetTempPath(), "MzTempImage");
            if (!Directory.Exists(dirpath))
            {
                Directory.CreateDirectory(dirpath);
            }
            string newpath = Path.Combine(dirpath, Guid.NewGuid().ToString() + ".bmp");
            FileInfo fi = new FileInfo(path);
            if (File.Exists(Path.Combine(dirpath, fi.Name)))
            {
                return Path.Combine(dirpath, fi.Name);
            }
            fi.CopyTo(Path.Combine(dirpath, fi.Name));
            File.Move(Path.Combine(dirpath, fi.Name), newpath);
            return newpath;
        }


        public void InsertImage(string path)
        {
            // PicNum reflects the count at the last TextChanged; at five or more the image is
            // refused with a toast.
            if (PicNum >= MAX_SEND_PIC_COUNT_IN_ONCE)
            {
                int NowTabIndex = SC.Get<IIMModuleService>().GetWindowIndex();
                MzToastViewModel.Show(string.Format("最多发送{0}张图片", MAX_SEND_PIC_COUNT_IN_ONCE), SC.Get<IFenlemexWindowManager>().FindWindow("ChatViewModel" + NowTabIndex));
                return;
            }
            TextPointer point = MessageInput.Selection.Start;
            Image imgCtl = new Image() { Source = GetImage(path) };
            // The file path travels in DataContext, and the double-click handler reads it back to
            // open the big-picture window.
            imgCtl.DataContext = path;
            // Scaled to fit. A source taller than 60 is set to 60 high with its width in
            // proportion, so 120×90 gives 80×60. Otherwise a source wider than 300 is set to 300
            // wide, so 600×40 gives 300×20. Smaller images keep their source size.
            if (imgCtl.Source.Height > MAX_INPUT_IMG_HEIGHT)
            {
                imgCtl.Height = MAX_INPUT_IMG_HEIGHT;
                imgCtl.Width = imgCtl.Source.Width * MAX_INPUT_IMG_HEIGHT / imgCtl.Source.Height;
            }
            else if (imgCtl.Source.Width > MAX_INPUT_IMG_WIDTH)
            {
                imgCtl.Width = MAX_INPUT_IMG_WIDTH;
                imgCtl.Height = imgCtl.Source.Height * MAX_INPUT_IMG_WIDTH /imgCtl.Source.Width;
            }
            else
            {
                imgCtl.Width = imgCtl.Source.Width;
                imgCtl.Height = imgCtl.Source.Height;
            }
            // This constructor, given a TextPointer, inserts the container at the selection start.
            new InlineUIContainer(imgCtl, point);
            MessageInput.Focus();
            try
            {
                // Moves the caret past the inserted image; if this throws, the caret stays where
                // it was.
                MessageInput.CaretPosition = MessageInput.CaretPosition.GetNextInsertionPosition(LogicalDirection.Forward);
            }
            catch { }
        }


        /// <summary>
        /// Moves the caret forward by index symbols from its current position, then inserts the
        /// emoji at its decoded size without setting DataContext and without checking the image
        /// limit. Emoji are still Image elements, so MessageInput_TextChanged counts them in
        /// PicNum.
        /// </summary>
        public void InsertEmoji(string path,int index)
        {
            MessageInput.CaretPosition = MessageInput.CaretPosition.GetPositionAtOffset(index, LogicalDirection.Forward);
            Image imgCtl = new Image() { Source = GetImage(path) };
            imgCtl.Width = imgCtl.Source.Width;
            imgCtl.Height = imgCtl.Source.Height;
            new InlineUIContainer(imgCtl, MessageInput.CaretPosition);
            MessageInput.Focus();
            try
            {
                MessageInput.CaretPosition = MessageInput.CaretPosition.GetNextInsertionPosition(LogicalDirection.Forward);
            }
            catch { }
        }

        public static BitmapImage GetImage(string imagePath)
        {
            // The whole file is read into memory and closed, and decoding uses OnLoad, so the file
            // is not held open afterwards. File.Open opens it for reading only, with no
            // sharing.
            BinaryReader reader = new BinaryReader(File.Open(imagePath, FileMode.Open, FileAccess.Read));
            FileInfo fi = new FileInfo(imagePath);
            byte[] bytes = reader.ReadBytes((int)fi.Length);
            reader.Close();
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            // Setting DecodePixelHeight with no DecodePixelWidth decodes the image 60 pixels high
            // and keeps its aspect ratio.
            bitmapImage.DecodePixelHeight = 60;
            bitmapImage.StreamSource = new MemoryStream(bytes);
            bitmapImage.EndInit();
            return bitmapImage;
        }

        /// <summary>
        /// Rebuilds PicNum from zero on every edit by walking the top-level blocks. Images directly
        /// inside a paragraph's inlines and images in BlockUIContainers are counted; images nested
        /// deeper are not.
        /// </summary>
        private void MessageInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            PicNum = 0;
            foreach (var block in MessageInput.Document.Blocks)
            {
                if (block is Paragraph)
                {
                    foreach (var inline in ((Paragraph)block).Inlines)
                    {
                        if (inline is InlineUIContainer)
                        {
                            var container = (InlineUIContainer)inline;
                            if (container.Child is Image)
                            {
                                PicNum++;
                                var img = (Image)container.Child;
                                // Removing before adding keeps exactly one double-click handler
                                // per image, however many times the text changes.
                                img.MouseLeftButtonDown -= new MouseButtonEventHandler(imgCtl_MouseLeftButtonDown);
                                img.MouseLeftButtonDown += new MouseButtonEventHandler(imgCtl_MouseLeftButtonDown);
                            }
                        }
                    }
                }
                else if (block is BlockUIContainer)
                {
                    var container = (BlockUIContainer)block;
                    if (container.Child is Image)
                    {
                        PicNum++;
                        var img = (Image)container.Child;
                        img.MouseLeftButtonDown -= new MouseButtonEventHandler(imgCtl_MouseLeftButtonDown);
                        img.MouseLeftButtonDown += new MouseButtonEventHandler(imgCtl_MouseLeftButtonDown);
                    }
                }
            }
        }


        private void imgCtl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks open the viewer, but every left press on an image is marked
            // handled below.
            if (e.ClickCount == 2)
            {
                Image img = sender as Image;
                if (img == null || img.DataContext == null)
                    return;

                // Reuses the big-picture window registered under this symbol if there is one;
                // otherwise a new view model is created.
                BigPicViewModel _WindowBigPic = SC.Get<IFenlemexWindowManager>().GetWindowViewModel(WindowData.GetBigPicWindowSymbol(1)) as BigPicViewModel;
                if (_WindowBigPic != null)
                {
                    _WindowBigPic.SetBigPicUrl(img.DataContext.ToString());
                    SC.Get<IFenlemexWindowManager>().ShowWindow(_WindowBigPic, _WindowBigPic.WindowSymbol, WindowState.Normal);
                }
                else
                {
                    _WindowBigPic = (new BigPicViewModel(PicType.RoomPublicScreen));
                    _WindowBigPic.SetBigPicUrl(img.DataContext.ToString());
                    SC.Get<IFenlemexWindowManager>().ShowWindow(_WindowBigPic, _WindowBigPic.WindowSymbol, WindowState.Normal);
                }
            }
            e.Handled = true;
        }
        

        /// <summary>
        /// Marks the right-button release handled so the input box does no further processing of
        /// it.
        /// </summary>
        private void MessageInput_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }


        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter does the opposite of plain Enter. With CurrentSendParrent at 0, plain
            // Enter sends and Ctrl+Enter inserts a paragraph break; with any other value,
            // Ctrl+Enter sends and plain Enter is left to the box.
            if (e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Control) && (e.Key == Key.Return || e.Key == Key.Return))
            {
                if (ServiceApi.IM.IMConstant.CurrentSendParrent == 0)
                {
                    MessageInput.Focus();
                    MessageInput.CaretPosition = MessageInput.CaretPosition.InsertParagraphBreak();
                }
                else
                {
                    Send_Button.Command.Execute(MessageInput);
                }
            }
            else if (e.KeyboardDevice.Modifiers.HasFlag(ModifierKeys.Control) && e.Key == Key.V)
            {
                // A clipboard bitmap takes precedence over a copied file list.
                if (Clipboard.ContainsData(DataFormats.Bitmap))
                {
                    BitmapSource source = null;
                    try
                    {
                        source = Clipboard.GetImage();
                        if (source == null)
                            return;
                    }
                    catch
                    {
                        return;
                    }
                    // Pixels are copied into a 32bpp premultiplied GDI+ bitmap with a buffer of
                    // Height × Stride bytes; for example, 100 rows with a stride of 400 give 40000
                    // bytes.
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(source.PixelWidth, source.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                    System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                    source.CopyPixels(Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);
                    bitmap.UnlockBits(data);
                    string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MzTempImage");
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                    string locpath = System.IO.Path.Combine(dir, Guid.NewGuid().ToString() + ".bmp");
                    // Saved in JPEG format under the .bmp name, and the format check then runs on
                    // this saved file.
                    bitmap.Save(locpath, ImageFormat.Jpeg);
                    bitmap.Dispose();
                    string mTipString = ImageUtils.IsCanSendImageFormat(locpath);
                    if (!string.IsNullOrEmpty(mTipString))
                    {
                        int NowTabIndex = SC.Get<IIMModuleService>().GetWindowIndex();
                        MzToastViewModel.Show(mTipString, SC.Get<IFenlemexWindowManager>().FindWindow("ChatViewModel" + NowTabIndex));
                        e.Handled = true;
                        return;
                    }
                    InsertImage(locpath);
                    e.Handled = true;
                }
                else if (Clipboard.ContainsData(DataFormats.FileDrop))
                {
                    StringCollection s = Clipboard.GetFileDropList();
                    // Unlike a drop, an unsendable file here is skipped with a toast and the
                    // remaining files are still tried; the five-image cap is applied per insert by
                    // InsertImage.
                    for (int i = 0; i < s.Count; i++)
                    {
                        string mTipString = ImageUtils.IsCanSendImageFormat(s[i]);
                        if (!string.IsNullOrEmpty(mTipString))
                        {
                            int NowTabIndex = SC.Get<IIMModuleService>().GetWindowIndex();
                            MzToastViewModel.Show(mTipString, SC.Get<IFenlemexWindowManager>().FindWindow("ChatViewModel" + NowTabIndex));
                            continue;
                        }
                        if (File.Exists(s[i]))
                        {
                            string locpath = MovePicToTempDir(s[i]);
                            InsertImage(locpath);
                        }
                        
                    }
                    e.Handled = true;
                }
            }
            else if ((e.Key == Key.Return || e.Key == Key.Return))
            {
                if (ServiceApi.IM.IMConstant.CurrentSendParrent == 0)
                {
                    Send_Button.Command.Execute(MessageInput);
                    e.Handled = true;
                }
            }
            // Runs after every key press that reaches this point and sets the message list to
            // scroll to new items.
            ListViewBehavior.SetScrollOnNewItem(chatListView, true);
        }

        private void ImageClicked(object sender, RoutedEventArgs e)
        {
            // A path that does not exist, including null or empty, leads to nothing being
            // inserted.
            string path = FilePathUtils.selectPic();
            if (File.Exists(path))
            {
                string mTipString = ImageUtils.IsCanSendImageFormat(path);
                if (!string.IsNullOrEmpty(mTipString))
                {
                    int NowTabIndex = SC.Get<IIMModuleService>().GetWindowIndex();
                    MzToastViewModel.Show(mTipString, SC.Get<IFenlemexWindowManager>().FindWindow("ChatViewModel" + NowTabIndex));
                    return;
                }
                var locpath = MovePicToTempDir(path);
                InsertImage(locpath);
            }
        }
    }
}
