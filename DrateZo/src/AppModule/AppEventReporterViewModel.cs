/*
 * Browser view model for the reporting page. Once its view has loaded, it hides the view and
 * forwards the embedded browser's load-state events to the inherited handler.
 */
using DrateZo.Pages.BaseModule;
using DrateZo.Pages.BaseModule.Browser;

namespace DrateZo.Pages.AppModule
{
    class AppEventReporterViewModel: BrowserViewModel
    {
        public AppEventReporterViewModel(string address) : base(address) {
            
        }

        protected override void OnViewLoaded() {
            base.OnViewLoaded();

            AppEventReporterView view = (View as AppEventReporterView);
            if (view != null) {
                view.Hide();
                // The view and its browser are reached through View, which is why the subscription
                // happens here.
                view.cefbrowser.LoadingStateChanged += _OnWebPageLoadingStateChanged;
            }
        }

        void _OnWebPageLoadingStateChanged(object sender, CefSharp.LoadingStateChangedEventArgs args) {
            AppEventReporterView view = (View as AppEventReporterView);
            if (view != null) {
                // On every load-state change, the view's browser is stored in the inherited field
                // before the event is forwarded.
                _cefBrowserControl = view.cefbrowser;
            }

            OnWebPageLoadingStateChanged(sender, args);
        }
    }
}
