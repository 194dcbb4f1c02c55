/*
 * Acts on in-app links with the mizhua scheme by reading the dyaction query value and opening the
 * matching view. That view is a web page in a shared browser window, a room, a user's home page,
 * the weekly ranking page, or a chat window. Each action runs synchronously on the WPF UI thread
 * through the dispatcher, so onRouting can be called from any thread. Links with another scheme,
 * or with an unknown dyaction, do nothing.
 */
using System;
using System.Windows;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.ImModule;
using DrateZo.Pages.RoomModule;
using DrateZo.Pages.UserModule;
using ServiceApi.Room;
using ServiceApi.Utils;
using LibCore.Service;
using System.Web;

namespace DrateZo.Pages.BaseModule.Utils
{
    class RoutingPro
    {
        /// <summary>
        /// True only for absolute http or https URLs, so relative paths and schemes such as file
        /// are never opened in the browser.
        /// </summary>
        private static bool IsWebAddress(string url)
        {
            Uri webUri;
            return Uri.TryCreate(url, UriKind.Absolute, out webUri)
                && (webUri.Scheme == Uri.UriSchemeHttp || webUri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Null or empty input is ignored, but any other string that is not an absolute URI makes
        /// the Uri constructor throw.
        /// </summary>
        public static void onRouting(string tranUrl)
        {
            if (string.IsNullOrEmpty(tranUrl))
                return;

            var uri = new Uri(tranUrl);
            
            if (uri.Scheme == "mizhua")
            {
                var query = uri.Query;
                // Query values come back decoded. A missing key yields null, and a repeated key
                // yields its values joined by commas, so roomid=1&roomid=2 gives "1,2".
                var dyaction = HttpUtility.ParseQueryString(query).Get("dyaction");
                if (dyaction == "web")
                {
                    var weburl = HttpUtility.ParseQueryString(query).Get("url");
                    if (!string.IsNullOrEmpty(weburl) && IsWebAddress(weburl))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // One browser window is kept under the symbol banner_web: an existing
                            // one is pointed at the new address, otherwise a new one is created
                            // with that symbol.
                            var browser = SC.Get<IFenlemexWindowManager>().GetWindowViewModel("banner_web") as BrowserViewModel;
                            if (browser == null)
                            {
                                browser = new BrowserViewModel(weburl)
                                   {
                                       WindowSymbol = "banner_web",
                                   };
                            }
                            else
                            {
                                browser.Address = weburl;
                            }
                            SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
                        });
                    }
                }
                else if (dyaction == "room")
                {
                    var roomid = HttpUtility.ParseQueryString(query).Get("roomid");
                    if (!string.IsNullOrEmpty(roomid))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // long.Parse throws for non-numeric ids such as the joined "1,2", and
                            // the exception surfaces from the Invoke call.
                            SC.Get<IRoomModuleService>().EnterRoom(long.Parse(roomid));
                        });
                    }
                }
                else if (dyaction == "velvevik")
                {
                    var playid = HttpUtility.ParseQueryString(query).Get("playid");
                    if (!string.IsNullOrEmpty(playid))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            UserModule.UserModule.ShowHomePage(long.Parse(playid));
                        });
                    }
                }
                else if (dyaction == "weekstar")
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // A new view model is built on each call rather than looked up, unlike the
                        // web case.
                        var browser = new BrowserViewModel(WebPageConst.RankWeek);
                        SC.Get<IFenlemexWindowManager>().ShowWindow(browser, browser.WindowSymbol);
                    });
                }
                else if(dyaction == "conversation")
                {
                    var Playid = HttpUtility.ParseQueryString(query).Get("playerid");
                    if(!string.IsNullOrEmpty(Playid))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Only positive ids open a chat; zero or negative ids are silently
                            // ignored.
                            if (long.Parse(Playid) > 0)
                            {
                                ImModule.ImModule.ShowChatWindow(long.Parse(Playid));
                            }
                        });
                    }
                }
            }
        }
    }
}
