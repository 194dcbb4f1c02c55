/*
 * Code-behind for the browser window, which attaches its embedded cefbrowser control to the window
 * once the XAML has loaded.
 */
using System.Windows;

namespace DrateZo.Pages.BaseModule.Browser
{
    /// <summary>
    /// BrowserView.xaml 的交互逻辑
    /// </summary>
    public partial class BrowserView : Widget.FenlemexWindow
    {
        public BrowserView()
        {
            InitializeComponent();
            cefbrowser.SetParent(this);
        }
    }
}
