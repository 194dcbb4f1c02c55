// Stand-in for CefSharp's WPF browser control (a renderer, not rebuilt): it draws nothing and runs no
// script. Setting Address "loads" it: as a real page loads after its control is shown, LoadingStateChanged
// is raised later on the control's thread, with IsLoading true, then false.
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace CefSharp.Wpf {
    public class ChromiumWebBrowser : Control, IDisposable {
        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.Register("Address", typeof(string), typeof(ChromiumWebBrowser),
                new PropertyMetadata(null, (o, e) => ((ChromiumWebBrowser)o).Load((string)e.NewValue)));

        public string Address {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public bool IsDisposed { get; private set; }

        public void Load(string url) {
            if (IsDisposed || string.IsNullOrEmpty(url)) {
                return;
            }
            if (Address != url) {
                Address = url;
                return;
            }
            Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => {
                LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
                LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
            }));
        }

        /// <summary>No script engine here: the response tells so.</summary>
        public Task<JavascriptResponse> EvaluateScriptAsync(string script) {
            return Task.FromResult(new JavascriptResponse {
                Success = false,
                Message = IsDisposed ? "Browser disposed" : "No script engine in the browser stand-in"
            });
        }

        public void Dispose() {
            IsDisposed = true;
        }
    }
}
