/*
 * Code-behind for a tabbed chat window. It stops the window's flashing when the window is
 * activated, forwards tab selection changes to the view model, and reports the hovered tab
 * header's Tag on mouse enter and leave. Every handler casts DataContext to ChatControlViewModel,
 * so that cast throws if another type is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DrateZo.Pages.BaseModule.Utils;
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.ImModule.view
{
    public partial class ChatControlView : FenlemexWindow
    {
        public ChatControlView()
        {
            InitializeComponent();
        }

        private void Window_Activated(object s, EventArgs e)
        {
            // Activation means the user has the window in front, so any flashing is stopped here.
            FlashWindow.Stop(this);
        }

        private void Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a bubbling routed event, so selectors nested inside a tab also
            // raise it here. Only the TabControl's own change reaches SelectChanged.
            if (e.OriginalSource.GetType() != typeof (TabControl))
            {
                // Marking nested selection events handled stops them from bubbling further up.
                e.Handled = true;
                return;
            }
            ((ChatControlViewModel) DataContext).SelectChanged();
        }

        /// <summary>
        /// Hovering a tab shows its close button (the header's Tag); leaving hides it.
        /// </summary>
        private void TabHeader_MouseEnter(object sender, MouseEventArgs e)
        {
            ((ChatControlViewModel) DataContext).MouseEnterItem(((FrameworkElement) sender).Tag);
        }

        private void TabHeader_MouseLeave(object sender, MouseEventArgs e)
        {
            ((ChatControlViewModel) DataContext).MouseLeaveItem(((FrameworkElement) sender).Tag);
        }
    }
}
