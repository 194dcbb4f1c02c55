/*
 * Drives one browser window: it holds the page address, which also serves as the window symbol the
 * window manager uses to find it, and an optional WebStyle that sets title, size and resizability.
 * Once the view loads, it subscribes to the embedded control's loading-state changes, forwards
 * them through PageLoadingStateChanged and applies any stored style. The first such event also
 * captures the control, and only after that can ExcuteJscriptAsync run script; before then the
 * method logs and returns an error text.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using CefSharp;
using LibCore;
using LibCoreUtils.Utils;
using DrateZo.CefBrowser;
using DrateZo.Pages.BaseModule.Browser.Binder;
using DrateZo.Utils;
using Stylet;

namespace DrateZo.Pages.BaseModule.Browser
{
    class BrowserViewModel : CommonFenlemexViewModel
    {
        private string _address;

        public string Address
        {
            get { return _address; }
            set
            {
                // The ordinal comparison means a change notification fires only when the text
                // actually differs, so setting the same address does nothing.
                if (string.Equals(_address, value, StringComparison.Ordinal))
                    return;
                _address = value;
                OnPropertyChanged(nameof(Address));
            }
        }

        private bool _showLoadingGif = true;
        public bool mShowLoadingGif
        {
            get { return _showLoadingGif; }
            set
            {
                if (_showLoadingGif == value)
                    return;
                _showLoadingGif = value;
                OnPropertyChanged(nameof(mShowLoadingGif));
            }
        }

        public event EventHandler<LoadingStateChangedEventArgs> PageLoadingStateChanged;
        private WebStyle _WebStyle;
        public WebStyle webStyle {
            get { return _WebStyle; }

            set
            {
                // WebStyle does not override Equals, so this is a reference check: any newly
                // decoded WebStyle counts as a change even when its values are identical.
                if (Equals(_WebStyle, value))
                {
                    return;
                }

                _WebStyle = value;
                OnPropertyChanged(nameof(webStyle));
            }
        }

        public BrowserViewModel(string address) {
            Address = address;
            // The address doubles as the window symbol, which BaseMod.createNewWebPage passes to
            // the window manager and resetWebPage later uses to find this window.
            WindowSymbol = address;
        }

        public BrowserViewModel(string address, string style)
        {
            Address = address;
            WindowSymbol = address;
            if (!string.IsNullOrEmpty(style))
            {
                webStyle = JsonUtils.DecodeObj<WebStyle>(style);
            }
        }

        public BrowserViewModel(string address, WebStyle style)
        {
            Address = address;
            WindowSymbol = address;
            webStyle = style;
        }

        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();
            if (View is BrowserView browserView)
            {
                browserView.cefbrowser.LoadingStateChanged += OnWebPageLoadingStateChanged;
            }
            SetWebStyle();
        }

        protected void OnWebPageLoadingStateChanged(object sender, LoadingStateChangedEventArgs args)
        {
            if (View is BrowserView browserView)
            {
                // _cefBrowserControl is assigned only here, so script execution stays unavailable
                // until the page reports its first loading-state change.
                _cefBrowserControl = browserView.cefbrowser;
            }

            PageLoadingStateChanged?.Invoke(sender, args);
        }

        /// <summary>
        /// 执行jscript.
        /// </summary>
        /// <param name="jsString"></param>
        /// <returns></returns>
        public async Task<string> ExcuteJscriptAsync(string jsString)
        {
            if (_cefBrowserControl == null)
            {
                Log.L.error($"{nameof(BrowserViewModel)}.{nameof(ExcuteJscriptAsync)} failed. cef control init failed.");
                return "Controls Init failed";
            }

            return await _cefBrowserControl.ExcuteJavascriptAsync(jsString);
        }

        protected BrowserControl _cefBrowserControl;
        /// <summary>
        /// A non-empty style string is decoded and replaces the current style, while a null or
        /// empty one just reapplies the stored style. Nothing is applied until the view exists,
        /// which is why OnViewLoaded calls this again. A Width or Height of 0 leaves that dimension
        /// unchanged, and CanChangeSize only ever turns resizing on, which also enables
        /// FenlemexWindow's maximize and restore commands.
        /// </summary>
        public void SetWebStyle(string style=null)
        {
            if (!string.IsNullOrEmpty(style))
            {
                webStyle = JsonUtils.DecodeObj<WebStyle>(style);
            }

            if (webStyle != null && View!=null)
            {
                var myview = View as BrowserView;
                if (myview == null)
                    return;
                if (!string.IsNullOrEmpty(webStyle.Title))
                    myview.Title = webStyle.Title;

                if (webStyle.Width!=0)
                    myview.Width = webStyle.Width;
                
                if (webStyle.Height != 0)
                    myview.Height = webStyle.Height;

                if (webStyle.CanChangeSize)
                    myview.ResizeMode = System.Windows.ResizeMode.CanResize;
            }
        }
    }
}
