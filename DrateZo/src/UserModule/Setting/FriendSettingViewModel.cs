/*
 * Each action opens one web page in a new browser window, through a shared helper.
 */
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Browser;
using LibCore.Service;
using ServiceApi.Utils;
using Stylet;

namespace DrateZo.Pages.UserModule.Setting
{
    /// <summary>
    /// Friend settings: opens the intimate-friend (挚友) pages.
    /// </summary>
    class FriendSettingViewModel : Screen
    {
        public void ShowBestFriend()
        {
            ShowPage(WebPageConst.BestFriend);
        }

        public void ShowFriendBypast()
        {
            ShowPage(WebPageConst.FriendBypast);
        }

        private void ShowPage(string url)
        {
            BrowserViewModel browser = new BrowserViewModel(url);
            // The browser model's own WindowSymbol is passed as the key that the window manager
            // shows it under.
            SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
        }
    }
}
