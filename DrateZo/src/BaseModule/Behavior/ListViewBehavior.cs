/*
 * Setting ScrollOnNewItem to true attaches a handler to the ListView's Items and keeps that
 * handler in a private attached property. Setting it to false detaches the stored handler and
 * clears it.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.BaseModule.Behavior
{
    /// <summary>
    /// ScrollOnNewItem: a ListView with it set scrolls to each item added to its list.
    /// </summary>
    public static class ListViewBehavior
    {
        public static readonly DependencyProperty ScrollOnNewItemProperty =
            DependencyProperty.RegisterAttached("ScrollOnNewItem", typeof(bool), typeof(ListViewBehavior), new PropertyMetadata(false, OnScrollOnNewItemChanged));

        public static bool GetScrollOnNewItem(ListView listView)
        {
            return (bool)listView.GetValue(ScrollOnNewItemProperty);
        }

        public static void SetScrollOnNewItem(ListView listView, bool value)
        {
            listView.SetValue(ScrollOnNewItemProperty, value);
        }

        private static void OnScrollOnNewItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListView listView = d as ListView;
            if (listView == null) return;
            // Items raises CollectionChanged whether the list is filled directly or through
            // ItemsSource.
            INotifyCollectionChanged items = listView.Items;
            NotifyCollectionChangedEventHandler handler = (s, args) =>
            {
                if (args.Action == NotifyCollectionChangedAction.Add && args.NewItems != null && args.NewItems.Count > 0)
                {
                    // When several items arrive in one change, only the last one is scrolled into
                    // view; Reset, Remove and other actions are ignored.
                    listView.ScrollIntoView(args.NewItems[args.NewItems.Count - 1]);
                }
            };
            if ((bool)e.NewValue)
            {
                // The handler is a new closure on each change, so it must be stored to be removed
                // later.
                listView.SetValue(HandlerProperty, handler);
                items.CollectionChanged += handler;
            }
            else if (listView.GetValue(HandlerProperty) is NotifyCollectionChangedEventHandler old)
            {
                // This removes the stored instance, not the closure just built, which was never
                // attached.
                items.CollectionChanged -= old;
                listView.ClearValue(HandlerProperty);
            }
        }

        private static readonly DependencyProperty HandlerProperty =
            DependencyProperty.RegisterAttached("Handler", typeof(NotifyCollectionChangedEventHandler), typeof(ListViewBehavior));
    }
}
