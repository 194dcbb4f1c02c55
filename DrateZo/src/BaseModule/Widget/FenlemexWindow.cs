/*
 * Base window class for the module's custom windows, such as the browser, message box and toast
 * windows. It looks up its style by its own type and wires the standard system commands to
 * handlers, so templated title-bar buttons can close, maximize, minimize, restore and open the
 * system menu. It also lets the user drag the window with any left-button press that reaches it.
 * Whether maximize, restore and minimize are enabled follows ResizeMode.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace DrateZo.Pages.BaseModule.Widget
{
    public class FenlemexWindow : Window
    {
        public FenlemexWindow() {
            // Makes WPF look up the style keyed by FenlemexWindow instead of the plain Window
            // style.
            DefaultStyleKey = typeof(FenlemexWindow);

            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, this.CloseWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, this.MaximizeWindow, CanResizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, this.MinimizeWindow, CanMinimizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, this.RestoreWindow, CanResizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.ShowSystemMenuCommand, this.ShowSystemMenu));
        }

        public static readonly DependencyProperty HideCloseButtonProperty =
            DependencyProperty.Register("HideCloseButton", typeof(bool), typeof(FenlemexWindow), new PropertyMetadata(false));

        public bool HideCloseButton
        {
            get { return (bool)GetValue(HideCloseButtonProperty); }
            set { SetValue(HideCloseButtonProperty, value); }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // DragMove throws InvalidOperationException unless the left button is down, hence the
            // check.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            // When the window sizes to its content, measuring again after the first render lets
            // its size follow the rendered content.
            if (SizeToContent == SizeToContent.WidthAndHeight)
                InvalidateMeasure();
        }

        private void CanResizeWindow(object sender, CanExecuteRoutedEventArgs e)
        {
            // Maximize and restore run only under CanResize and CanResizeWithGrip, while minimize
            // below is allowed in every mode except NoResize, so CanMinimize permits only
            // minimizing.
            e.CanExecute = ResizeMode == ResizeMode.CanResize || ResizeMode == ResizeMode.CanResizeWithGrip;
        }

        private void CanMinimizeWindow(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ResizeMode != ResizeMode.NoResize;
        }

        private void CloseWindow(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void MaximizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MaximizeWindow(this);
        }

        private void MinimizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MinimizeWindow(this);
        }

        private void RestoreWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.RestoreWindow(this);
        }

        private void ShowSystemMenu(object sender, ExecutedRoutedEventArgs e)
        {
            var element = e.OriginalSource as FrameworkElement;
            if (element == null)
            {
                return;
            }

            // When the window is maximized, the point sits just below the source element;
            // otherwise the window's Left and Top and its border are added. The point is then
            // mapped from the element into window coordinates before the menu opens there.
            Point point = WindowState == WindowState.Maximized ? new Point(0, element.ActualHeight) : new Point(Left + BorderThickness.Left, element.ActualHeight + Top + BorderThickness.Top);
            point = element.TransformToAncestor(this).Transform(point);
            SystemCommands.ShowSystemMenu(this, point);
        }
    }
}
