/*
 * Shows short toast messages that close themselves after three seconds. The static Show methods
 * skip blank text, create a new view model and call ShowToast. ShowToast sets the content, starts
 * the shared close timer, opens the window and, when given a parent window, centers the toast over
 * it. On each tick the toast closes, unless a modal dialog is running on the thread, in which case
 * it only hides and the timer keeps ticking.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using LibCore;
using Stylet;
using LibCoreUtils.Utils;

namespace DrateZo.Pages.BaseModule.Widget.CustomToast
{
    public class MzToastViewModel: Screen
    {
        /// <summary>
        /// Static, so every toast instance shares one timer; StopTimer discards it and StartTimer
        /// creates a new one when none exists.
        /// </summary>
        static DispatcherTimer _Timer;
        private const int DELAY_CLOSE = 3000;

        private string _content;

        public string Content
        {
            get { return _content; }
            set
            {
                if (string.Equals(_content, value, StringComparison.Ordinal))
                    return;
                _content = value;
                OnPropertyChanged(nameof(Content));
            }
        }

        public MzToastViewModel()
        {
        }

        public MzToastViewModel(string content)
        {
            Content = content;
        }

        public static MzToastViewModel GetInstance()
        {
            return Singleton<MzToastViewModel>.getInstance();
        }

        private void SetPosition(Window follow) {
            if (View != null) {
                var win = View as Window;
                if (win != null) {
                    var dw = SystemParameters.WorkArea.Width;
                    var dh = SystemParameters.WorkArea.Height;
                    // Centers the toast on the parent: a parent at Left 100 and Width 800 with a
                    // 300-wide toast gives left = 100 + (800 - 300) / 2 = 350.
                    var left = follow.Left + (follow.Width - win.Width) / 2;
                    var top = follow.Top + (follow.Height - win.Height) / 2;
                    // If the centered toast would extend past the work area's width or height, or
                    // would have a negative coordinate, it is centered on the work area instead.
                    if (left + win.Width > dw || left < 0 || top + win.Height > dh || top < 0) {
                        left = (dw - win.Width) / 2;
                        top = (dh - win.Height) / 2;
                    }
                    win.Left = left;
                    win.Top = top;
                }
            }
        }

        private void StartTimer()
        {
            if (_Timer == null)
            {
                _Timer = new DispatcherTimer();
            }

            _Timer.Interval = TimeSpan.FromMilliseconds(DELAY_CLOSE);
            _Timer.Start();
            _Timer.Tick += TimerStop;
        }

        private void StopTimer()
        {
            if (_Timer != null)
            {
                _Timer.Tick -= TimerStop;
                _Timer.Stop();
                _Timer = null;
            }
        }

        public void ShowToast(string content, Window follow = null)
        {
            Content = content;
            StartTimer();
            BaseMgr.WindowManager.ShowWindow(this);
            if (follow != null) {
                SetPosition(follow);
            }
        }

        private void TimerStop(object source, EventArgs e)
        {
            Log.L.debug($"{nameof(MzToastViewModel)} {nameof(TimerStop)}");
            // While a modal dialog runs, closing is deferred: the view is only hidden and the
            // timer stays active, so later ticks retry until the modal loop ends.
            if (ComponentDispatcher.IsThreadModal)
            {
                View.Visibility = Visibility.Hidden;
                return;
            }

            StopTimer();
            RequestClose();
        }

        public static void Show(string content)
        {
            if (string.IsNullOrEmpty(content) || string.IsNullOrWhiteSpace(content))
            {
                return;
            }

            var viewModel = new MzToastViewModel(content);
            viewModel.ShowToast(content);
        }

        public static async void Show(string content, object view)
        {
            if (string.IsNullOrEmpty(content) || string.IsNullOrWhiteSpace(content)) {
                return;
            }
            // A view that is not a Window gives null here, so the toast is shown without
            // positioning.
            var obj = view as Window;
            var viewModel = new MzToastViewModel();
            viewModel.ShowToast(content, obj);
        }
    }
}
