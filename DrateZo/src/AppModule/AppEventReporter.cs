/*
 * Reports app lifecycle and login events through two channels: a service looked up in OnStart, and
 * a hidden web page whose clientEventStat script receives category, action and label. OnStart has
 * to run before the page loads, because it subscribes the handler that sends the start report when
 * a load finishes. The page itself is opened by ShowPage. The last logged-in uid is kept so that
 * AppStop can report its logout.
 */
using LibCore;
using ServiceApi.App;
using System;
using System.Threading.Tasks;

namespace DrateZo.Pages.AppModule
{
    class AppEventReporter : IBaseModule
    {
        /// <summary>
        /// Set when a page load finishes and cleared by OnStop.
        /// </summary>
        bool _browserInitSuccess = false;
        long _loginedUid = 0;
        IAppEventReporterService _reporterSvc;

        AppEventReporterViewModel _browserModel =
            new AppEventReporterViewModel(BaseModule.WebPageConst.AppEventReporte);

        public void OnStart() {
            Log.L.info("AppEventReporter OnStart");

            _browserModel.PageLoadingStateChanged += OnWebPageLoadingStateChanged;

            // The service may not be registered, so every later call checks it for null first.
            _reporterSvc = LibCore.Service.SC.Get<IAppEventReporterService>();
            if (_reporterSvc != null) {
                _reporterSvc.ReportChannelName(CoreValue.Instance.ChannelName);
            }
        }

        public void OnStop() {
            _browserInitSuccess = false;
            Log.L.info("AppEventReporter OnStop");
        }

        void OnWebPageLoadingStateChanged(object sender, CefSharp.LoadingStateChangedEventArgs args) {
            // Loading-state events fire at both the start and the end of a load. Only the end
            // counts, so each completed load, reloads included, sends one start report from a
            // thread-pool task.
            if (!args.IsLoading) {
                _browserInitSuccess = true;
                Task.Run(() =>
                {
                    AppStart();
                });
            }
        }

        async void doReport(string category, string action, string label = "") {
            // Builds a script call such as clientEventStat("APP", "Start", "") and logs the result
            // it returns. Callers don't wait for it.
            Log.L.info("AppEventReporter " + await _browserModel.ExcuteJscriptAsync("clientEventStat(\"" + category + "\", \"" + action + "\", \"" + label + "\")"));
        }

        /// <summary>
        /// Opens the hidden reporting page; each finished load of it reports an app start.
        /// </summary>
        public void ShowPage() {
            WindowMgr.WindowManager.ShowWindow(_browserModel);
        }

        public void AppStart() {
            doReport("APP", "Start");
        }

        public void AppStop() {
            doReport("APP", "Stop");
            // If no login happened, _loginedUid is still 0, and that 0 is passed on.
            UserLogout(_loginedUid);
        }

        public void UserLogined(long uid) {
            if (_reporterSvc != null) {
                _reporterSvc.UserLogined(uid);
            }
            // The uid is stored after the service has been notified, so that AppStop can log this
            // user out.
            _loginedUid = uid;
        }

        public void UserLogout(long uid) {
            if (_reporterSvc != null) {
                _reporterSvc.UserLogout(uid);
            }
        }
    }
}
