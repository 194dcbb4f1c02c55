using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Stylet;

/// <summary>
/// ObservableCollection that services fill from their own threads while views bind to it: change
/// notices are raised on the UI thread (inline where there is no UI dispatcher).
/// </summary>
public class AsyncObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>, IObservableCollection<T>
{
    public AsyncObservableCollection()
    {
    }

    public AsyncObservableCollection(IEnumerable<T> items) : base(items)
    {
    }

    public void AddRange(IEnumerable<T> items)
    {
        foreach (T item in items)
        {
            Add(item);
        }
    }

    public void RemoveRange(IEnumerable<T> items)
    {
        foreach (T item in items)
        {
            Remove(item);
        }
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        // Sync, so the view sees each change before the next one is made.
        Execute.OnUIThreadSync(() => base.OnCollectionChanged(e));
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        Execute.OnUIThreadSync(() => base.OnPropertyChanged(e));
    }
}
