using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CefSharp;
using CefSharp.Wpf;
using DrateZo.Pages.BaseModule.Browser;

namespace DrateZo.CefBrowser
{
    /// <summary>
    /// The embedded browser of the program's web pages. It shows the Address of its DataContext,
    /// hands the bound object a page asks for from BindObjManager, and closes with its window.
    /// </summary>
    public class BrowserControl : UserControl
    {
        private readonly ChromiumWebBrowser _browser = new ChromiumWebBrowser();

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public BrowserControl()
        {
            _browser.JavascriptObjectRepository.ResolveObject += OnResolveObject;
            _browser.LoadingStateChanged += (sender, args) => LoadingStateChanged?.Invoke(sender, args);
            _browser.SetBinding(ChromiumWebBrowser.AddressProperty, new Binding("Address"));
            Content = _browser;
        }

        /// <summary>
        /// The browser lives as long as the window it is shown in.
        /// </summary>
        public void SetParent(Window parent)
        {
            parent.Closed += (sender, args) => _browser.Dispose();
        }

        public async Task<string> ExcuteJavascriptAsync(string jsString)
        {
            JavascriptResponse response = await _browser.EvaluateScriptAsync(jsString);
            return response.Success ? Convert.ToString(response.Result) : response.Message;
        }

        private void OnResolveObject(object sender, JavascriptBindingEventArgs e)
        {
            IBindObj obj = BindObjManager.Instance.GetObj(e.ObjectName);
            if (obj != null)
            {
                e.ObjectRepository.Register(e.ObjectName, obj, true);
            }
        }
    }
}
