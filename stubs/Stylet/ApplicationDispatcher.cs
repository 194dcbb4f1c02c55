// Stand-in for Stylet's WPF dispatcher hook (Stylet is not served by NuGet). WPF path only:
// the bootstrapper sets Execute.Dispatcher = new ApplicationDispatcher(Application.Current.Dispatcher).
using System;
using System.Windows.Threading;

namespace Stylet {
    public class ApplicationDispatcher : IDispatcher {
        private readonly Dispatcher dispatcher;

        public ApplicationDispatcher(Dispatcher dispatcher) {
            this.dispatcher = dispatcher ?? throw new ArgumentNullException(nameof(dispatcher));
        }

        public void Post(Action action) => dispatcher.BeginInvoke(action);

        public void Send(Action action) => dispatcher.Invoke(action);

        public bool IsCurrent => dispatcher.CheckAccess();
    }
}
