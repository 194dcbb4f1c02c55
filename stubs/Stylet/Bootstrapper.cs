// Stand-in for Stylet's Bootstrapper (Stylet is not served by NuGet): a plain base for the program's App. WPF path only.
using System;
using System.Windows;

namespace Stylet {
    /// <summary>
    /// Starts the program: Setup(app) hooks the App's Startup and Exit. Start sets the UI dispatcher
    /// for Execute, makes the EventAggregator and WindowManager, then calls OnStart, Configure,
    /// shows RootViewModel's window (Launch) and calls OnLaunch. OnExit runs when the App exits.
    /// </summary>
    public abstract class Bootstrapper<TRootViewModel> where TRootViewModel : class {
        private TRootViewModel rootViewModel;

        protected Application Application { get; private set; }

        /// <summary>The command-line arguments given to Start.</summary>
        public string[] Args { get; private set; }

        public IEventAggregator EventAggregator { get; protected set; }

        public IWindowManager WindowManager { get; protected set; }

        /// <summary>The first screen; built on first use.</summary>
        protected virtual TRootViewModel RootViewModel =>
            rootViewModel ?? (rootViewModel = (TRootViewModel)Activator.CreateInstance(typeof(TRootViewModel), true));

        public void Setup(Application application) {
            Application = application ?? throw new ArgumentNullException(nameof(application));
            application.Startup += (s, e) => Start(e.Args);
            application.Exit += (s, e) => OnExit(e);
        }

        public virtual void Start(string[] args) {
            Args = args ?? new string[0];
            if (Application == null) {
                Application = Application.Current;
            }
            Execute.Dispatcher = new ApplicationDispatcher(Application.Dispatcher);
            EventAggregator = EventAggregator ?? new EventAggregator();
            WindowManager = WindowManager ?? new WindowManager();
            OnStart();
            Configure();
            Launch();
            OnLaunch();
        }

        /// <summary>First hook of Start, before Configure.</summary>
        protected virtual void OnStart() {
        }

        /// <summary>Sets the program up before the first window opens.</summary>
        protected virtual void Configure() {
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
