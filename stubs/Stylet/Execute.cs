// Stand-in for Stylet's Execute helper (Stylet is not served by NuGet): only the members the project calls.
// Touches no WPF type: with no Dispatcher set (tests on Linux) every action runs inline.
using System;

namespace Stylet {
    /// <summary>A thread to hand actions to, e.g. the WPF UI thread (see ApplicationDispatcher).</summary>
    public interface IDispatcher {
        /// <summary>Queues the action and returns at once.</summary>
        void Post(Action action);

        /// <summary>Runs the action and waits for it.</summary>
        void Send(Action action);

        /// <summary>True when called on the dispatcher's own thread.</summary>
        bool IsCurrent { get; }
    }

    public static class Execute {
        /// <summary>The UI thread; set by the bootstrapper. Null: actions run inline.</summary>
        public static IDispatcher Dispatcher { get; set; }

        /// <summary>Runs the action on the UI thread: inline when already there, else queued.</summary>
        public static void OnUIThread(Action action) {
            IDispatcher dispatcher = Dispatcher;
            if (dispatcher == null || dispatcher.IsCurrent) {
                action();
            } else {
                dispatcher.Post(action);
            }
        }

        /// <summary>Runs the action on the UI thread and waits for it to finish.</summary>
        public static void OnUIThreadSync(Action action) {
            IDispatcher dispatcher = Dispatcher;
            if (dispatcher == null || dispatcher.IsCurrent) {
                action();
            } else {
                dispatcher.Send(action);
            }
        }

        /// <summary>Queues the action on the UI thread, even when called from it.</summary>
        public static void PostToUIThread(Action action) {
            IDispatcher dispatcher = Dispatcher;
            if (dispatcher == null) {
                action();
            } else {
                dispatcher.Post(action);
            }
        }
    }
}
