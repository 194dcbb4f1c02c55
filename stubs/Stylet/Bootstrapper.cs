// Stand-in for Stylet's Bootstrapper (Stylet is not served by NuGet): a plain base for the program's App. WPF path only.
using System;
using System.Windows;

namespace Stylet {
    /// <summary>
    /// Starts the program: Setup(app) hooks the App's Startup and Exit. Start sets the UI dispatcher
    /// for Execute, makes the EventAggregator and WindowManager, then calls OnStart,
    /// shows RootViewModel's window (Launch) and calls OnLaunch. OnExit runs when the App exits.
    /// </summary>
    public abstract class Bootstrapper<TRootViewModel> where TRootViewModel : class {
        private TRootViewModel rootViewModel;

        protected Application Application { get; private set; }

        public IEventAggregator EventAggregator { get; protected set; }

        public IWindowManager WindowManager { get; protected set; }

        /// <summary>The first screen; built on first use.</summary>
        protected virtual TRootViewModel RootViewModel =>
            rootViewModel ?? (rootViewModel = (TRootViewModel)Activator.CreateInstance(typeof(TRootViewModel), true));

        public void Setup(Application application) {
            Application = application;
            application.Startup += (s, e) => Start(e.Args);
            application.Exit += (s, e) => OnExit(e);
        }

        public virtual void Start(string[] args) {
            Execute.Dispatcher = new ApplicationDispatcher(Application.Dispatcher);
            EventAggregator = EventAggregator ?? new EventAggregator();
            WindowManager = WindowManager ?? new WindowManager();
            OnStart();
            Launch();
            OnLaunch();
        }

        /// <summary>First hook of Start, before the first window opens.</summary>
        protected virtual void OnStart() {
        }

        /// <summary>Shows the root view model's window.</summary>
        protected virtual void Launch() {
            WindowManager.ShowWindow(RootViewModel);
        }

        /// <summary>Called after the first window is shown.</summary>
        protected virtual void OnLaunch() {
        }

        /// <summary>Called when the App exits.</summary>
        protected virtual void OnExit(ExitEventArgs e) {
        }
    }
}
