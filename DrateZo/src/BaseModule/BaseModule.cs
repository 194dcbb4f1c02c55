/*
 * Sets up the embedded Chromium runtime when the module starts and tears it down when it stops.
 * OnStart configures and initializes CefSharp, registers two bound objects with BindObjManager,
 * then passes the IReportService type to SC.Start.
 */
using LibCore.Service;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BaseModule.WebBinder;
using ServiceApi.Report;
using System;
using System.IO;
using CefBrowserSetting = CefSharp.Wpf.CefSettings;

namespace DrateZo.Pages.BaseModule
{
    class BaseModule : LibCore.IBaseModule
    {
        public void OnStart()
        {
            InitCef();
            InitCefBinder();
            SC.Start(typeof(IReportService));
        }

        private void InitCef()
        {
            CefBrowserSetting setting = new CefBrowserSetting();
            // Keeps the browser cache under the user's local application data folder.
            setting.CachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"CefSharp\Cache");
            setting.Locale = "zh-CN";
            // Appends the app's version name to a fixed Chrome user-agent string.
            setting.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/50.0.2661.102 Safari/537.36 PCFenlemex/" + LibCore.CoreValue.Instance.VersionName;
            CefSharp.Cef.Initialize(setting);
        }

        private void InitCefBinder()
        {
            BindObjManager.Instance.RegisterObj(new Browser.Binder.BoundObject());
            BindObjManager.Instance.RegisterObj(new WebBinder.BaseMod());
        }

        public void OnStop()
        {
            // Releases the Cef runtime started in InitCef.
            CefSharp.Cef.Shutdown();
        }
    }
}
