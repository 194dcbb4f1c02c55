using System;
using System.Windows.Controls;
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
            // Focus ends the taskbar flash.
            FlashWindow.Stop(this);
        }

        private void Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles from selectors inside tabs; only an exact TabControl source
            // reaches the view model, others stop here.
            if (e.OriginalSource.GetType() != typeof (TabControl))
            {
                e.Handled = true;
                return;
            }
            ((ChatControlViewModel) DataContext).SelectChanged();
        }
    }
}
