// Stand-in for Stylet's View.Model attached property (Stylet is not served by NuGet). WPF path only.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Stylet {
    /// <summary>
    /// s:View.Model="{Binding X}" on a ContentControl: builds the view of X (XViewModel → XView),
    /// sets its DataContext to X and shows it as the control's content.
    /// </summary>
    public static class View {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.RegisterAttached(
            "Model", typeof(object), typeof(View), new PropertyMetadata(null, OnModelChanged));

        public static object GetModel(DependencyObject obj) => obj.GetValue(ModelProperty);

        public static void SetModel(DependencyObject obj, object value) => obj.SetValue(ModelProperty, value);

        private static void OnModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if (ReferenceEquals(e.OldValue, e.NewValue)) {
                return;
            }
            if (!(d is ContentControl host)) {
                throw new InvalidOperationException("View.Model can only be set on a ContentControl");
            }
            host.Content = e.NewValue == null ? null : ViewLocator.CreateViewFor(e.NewValue);
        }
    }
}
