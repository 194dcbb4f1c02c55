/*
 * Main window code-behind. The constructor links the tray icon to this window and starts a 300 ms
 * timer. Each tick keeps keyboard focus in whichever name or signature box is visible. Each tick
 * also docks the window to the top of the screen: it slides up to a thin strip when the mouse
 * leaves, and slides back down when the mouse touches that strip. Dragging saves the window
 * position to user settings, and moving or resizing decides which side the head-name popup opens
 * on. Head hover and category clicks are passed to the MainPanelViewModel held in DataContext.
 */
using LibCore;
using DrateZo.Pages.BaseModule.NotifyIc;
using DrateZo.Pages.BaseModule.Widget;
using DrateZo.Utils;
using ServiceApi.Hall;
using ServiceApi.Hall.bean;
using ServiceApi.User;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using LibCore.Service;
using DrateZo.Pages.UserModule;

namespace DrateZo.Pages.MainPanelModule
{
    /// <summary>
    /// Plain holder that pairs a tab title with its content control and a TabControl reference.
    /// </summary>
    public class MainPanelTabItem
    {
        public string Title { get; set; }
        public UserControl Content { get; set; }

        public TabControl tabMainContent { get; set; }
    }

    public partial class MainPanelView : FenlemexWindow
    {
        private const string TAG = "MainPanelView_LoginManager";
        public ObservableCollection<HallTabItem> MainTabItemList { get; set; }
        public String m_Name;
        public String m_Signature;

        public MainPanelView()
        {
            this.InitializeComponent();
            // TagWindow is assigned before InitMenu is called, and that order is kept here.
            NotifyIconManager.TagWindow = this;
            NotifyIconManager.Instance.InitMenu();
            _timer.Interval = 300;
            _timer.Tick += TimerDealy;
            _timer.Start(); //启动计时器 
            // Resizing is turned off while the left button is down, and the mouse-up handler turns
            // it back on, so the two handlers always work as a pair.
            this.PreviewMouseLeftButtonDown += delegate (object sender, MouseButtonEventArgs e)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {

                    ResizeMode = ResizeMode.NoResize;
                }
            };
            this.PreviewMouseLeftButtonUp += delegate (object sender, MouseButtonEventArgs e)
            {
                if (ResizeMode == System.Windows.ResizeMode.NoResize)
                {
                    ResizeMode = ResizeMode.CanResize;
                }
            };
        }
        /// <summary>
        /// A Windows Forms timer raises Tick on the thread that created it, here the window's UI
        /// thread, so TimerDealy can set Top and focus controls directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private void TimerDealy(object o, EventArgs e)
        {
            // If both boxes are visible, the signature box wins. Selecting all lets typing replace
            // the whole text, and each tick takes focus back while the box is visible and
            // unfocused.
            if (UserSignature.IsVisible && !UserSignature.IsFocused)
            {
                Keyboard.Focus(UserSignature);
                UserSignature.SelectAll();
            }
            else if (UserName.IsVisible && !UserName.IsFocused)
            {
                Keyboard.Focus(UserName);
                UserName.SelectAll();
            }
            // Docking applies only while Top is at most 3; any lower position ends the tick here.
            if (Top > 3)
            {
                return;
            }
            PresentationSource source = PresentationSource.FromVisual(this);
            // The window has no presentation source before it is shown or after it closes, so
            // there is nothing to measure against.
            if (source == null || source.CompositionTarget == null)
            {
                return;
            }
            // MousePosition is in device pixels, and TransformFromDevice turns it into the
            // device-independent units used by Left, Top and Width; at 150% scaling, device X 300
            // becomes 200.
            Point mPoint = source.CompositionTarget.TransformFromDevice.Transform(new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y));
            double mPointX = mPoint.X;
            double mPointY = mPoint.Y;
            // True when the mouse is below the window's bottom edge or outside its left or right
            // edge.
            bool markY = mPointY > Top + Height || mPointX < Left || mPointX > Left + Width;//小窗口在屏幕顶端，鼠标在窗口外面
            // True when the mouse is in the screen's top row (Y below 1) and within the window's
            // horizontal span.
            bool showY = mPointY < 1 && mPointX >= Left && mPointX <= Left + Width;//小窗口已经伸出来了，鼠标进入了窗口
            // Hide: after a 300 ms pause, Top drops by 70 every 20 ms and is clamped at
            // -ActualHeight + 1. With ActualHeight 500 and Top 2, it goes 2, -68, ..., -488, then
            // -558 is clamped to -499, leaving a 1-unit strip.
            if (Top < 3 && Top >= 0 && markY)
            {
                Thread.Sleep(300);
                // The window stays topmost while hidden so the strip remains above other windows.
                Topmost = true;
                int visibleStrip = 1;
                while (Top > -ActualHeight + visibleStrip)
                {
                    Thread.Sleep(20);
                    Top -= 70;
                    if (Top < -ActualHeight + visibleStrip)
                    {
                        Top = -ActualHeight + visibleStrip;
                    }
                }
            }
            else if (Top < 0 && showY)
            {
                Topmost = false;
                while (Top < 1)
                {
                    Thread.Sleep(20);
                    Top += 70;
                    if (Top > 1)
                    {
                        Top = 1;
                    }
                }
            }
        }

        private void OnMinApp(object sender, RoutedEventArgs e)
        {
            // The minimize button hides the window instead of minimizing it.
            this.Hide();
        }

        private void OnExitApp(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public void LeftMouseDoubleClick()
        {
        }

        public void RoomWindowMaximization()
        {
            if (WindowState == WindowState.Maximized)
            {
                WindowState = WindowState.Normal;
            }
            else
            {
                WindowState = WindowState.Maximized;
            }
        }

        /// <summary>
        /// DragMove returns only after the button is released, so the Left and Top stored afterward
        /// are the dropped position, saved as strings.
        /// </summary>
        public void DragMoveSettingWindow(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
                CoreValue.Instance.UserSettings.SetStringValue(UserConstant.HALL_MOVE_LEFT, this.Left.ToString());
                CoreValue.Instance.UserSettings.SetStringValue(UserConstant.HALL_MOVE_TOP, this.Top.ToString());
            }
            XuNiBox.Focus();
        }

        private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            XuNiBox.Focus(); //点击时 获取焦点
        }

        /// <summary>
        /// A room row's head shows its hover card; leaving it starts the card's close.
        /// </summary>
        private void RoomHead_MouseEnter(object sender, MouseEventArgs e)
        {
            ((MainPanelViewModel)DataContext).HeadMouseEnter(sender);
        }

        private void RoomHead_MouseLeave(object sender, MouseEventArgs e)
        {
            ((MainPanelViewModel)DataContext).MyHeadLeave();
        }

        /// <summary>
        /// A click on a category selects it: it opens or closes, and refreshes when it opens.
        /// </summary>
        private void TreeItem_Selected(object sender, RoutedEventArgs e)
        {
            ((MainPanelViewModel)DataContext).HeaderClicked(sender, e);
        }

        private void Treeview1_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
        }

        private void ModifSignature(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Swaps the read-only signature text for the editable box; the next timer tick focuses
        /// that box and selects its text.
        /// </summary>
        private void TextBlockUserSignature_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBlockUserSignature.Visibility = Visibility.Hidden;
            UserSignature.Visibility = Visibility.Visible;
        }

        private void Label_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RoomWindowMaximization();
        }

        public string tmpstr { get; set; }

        /// <summary>
        /// Distance from the screen's left edge below which the head-name popup opens to the right
        /// instead of the left.
        /// </summary>
        private const double PopupHeadNameWidth = 300;

        /// <summary>
        /// Measures the window's corner with PointToScreen, in screen pixels. A corner at X 120
        /// picks Right with offset -9; a corner at X 800 picks Left with offset -15.
        /// </summary>
        private void MainPanelView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            Point mainpoint = new Point(0, 0);
            mainpoint = this.PointToScreen(mainpoint);
            if (mainpoint.X < PopupHeadNameWidth)
            {
                PopupHeadName.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
                PopupHeadName.HorizontalOffset = OffsetRight;
            }
            else
            {
                PopupHeadName.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
                PopupHeadName.HorizontalOffset = OffsetLeft;
            }
        }
        private const double OffsetRight = -9;
        private const double OffsetLeft = -15;
        /// <summary>
        /// Applies the same side rule on every move, but uses Left directly and includes exactly
        /// 300 on the right side; any exception is written to the console.
        /// </summary>
        private void MainPanelView_OnLocationChanged(object sender, EventArgs e)
        {
            try
            {
                Point mainpoint = new Point(Left, Top);
                if (mainpoint.X <= PopupHeadNameWidth)
                {
                    PopupHeadName.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
                    PopupHeadName.HorizontalOffset = OffsetRight;
                }
                else
                {
                    PopupHeadName.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
                    PopupHeadName.HorizontalOffset = OffsetLeft;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
