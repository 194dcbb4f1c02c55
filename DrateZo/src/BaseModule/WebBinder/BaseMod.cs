/*
 * Exposes window and routing actions under the bind name "BaseMod". It opens a browser window for
 * a URL, creates one with a JSON style, restyles an open one found by its URL, returns the client
 * version and hands banner links to RoutingPro.
 */
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BaseModule.Utils;
using LibCore;
using Stylet;
using ServiceApi.Utils;
using LibCore.Service;

namespace DrateZo.Pages.BaseModule.WebBinder
{
	class BaseMod : IBindObj
	{

		public void OpenPage(string url)
		{
			Execute.OnUIThread(() =>
			{
				var browser = new BrowserViewModel(url);
				BaseMgr.WindowManager.ShowWindow(browser);
			});
		}

		public void ClosePopupPage()
		{
		}

		public string GetClientVersion()
		{
			return CoreValue.Instance.Version;
		}

		public void openBannerLink(string tranUrl, string name, string bannerUrl)
		{
			BannerLink(tranUrl, name, bannerUrl);
		}

		public void BannerLink(string tranUrl, string name, string bannerUrl)
        {
			RoutingPro.onRouting(tranUrl);
        }

		public string GetName()
		{
			return "BaseMod";
		}

		public void createNewWebPage(string tranUrl, string style)
		{
			// The view model, including its style decoding, is built on the calling thread. Only
			// showing the window moves to the UI thread, keyed by the URL through WindowSymbol.
			var browser = new BrowserViewModel(tranUrl, style);
			Execute.OnUIThread(() =>
			{
				SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
			});
		}

		public void resetWebPage(string tranUrl, string style)
		{
			var browser = SC.Get<IFenlemexWindowManager>().GetWindowViewModel(tranUrl) as BrowserViewModel;
			// If no window is open under this URL, or the window found is not a browser window,
			// there is nothing to restyle.
			if (browser == null)
                return;

			Execute.OnUIThread(() =>
			{
				browser.SetWebStyle(style);
			});
		}
	}
}
