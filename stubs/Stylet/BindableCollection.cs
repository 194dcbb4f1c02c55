// Stand-in for Stylet's BindableCollection (Stylet is not served by NuGet): only the members the project calls.
// Touches no WPF type: change notices go through Execute (inline when no dispatcher is set).
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Stylet {
    /// <summary>An ObservableCollection whose change notices are raised on the UI thread.</summary>
    public class BindableCollection<T> : ObservableCollection<T> {
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
            Execute.OnUIThreadSync(() => base.OnCollectionChanged(e));
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
            Execute.OnUIThreadSync(() => base.OnPropertyChanged(e));
        }
    }
}
