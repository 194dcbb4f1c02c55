using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

/// <summary>
/// ObservableCollection that services fill from their own threads while views bind to it. Change
/// notices are raised on the synchronization context the collection was created on (the UI
/// thread when created there); where there is none, or when already on it, they are raised inline.
/// </summary>
public class AsyncObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>, IObservableCollection<T>
{
    private readonly SynchronizationContext context = SynchronizationContext.Current;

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
        if (context == null || SynchronizationContext.Current == context)
        {
            base.OnCollectionChanged(e);
        }
        else
        {
            // Send, not Post: the view sees each change before the next one is made.
            context.Send(_ => base.OnCollectionChanged(e), null);
        }
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        if (context == null || SynchronizationContext.Current == context)
        {
            base.OnPropertyChanged(e);
        }
        else
        {
            context.Send(_ => base.OnPropertyChanged(e), null);
        }
    }
}
