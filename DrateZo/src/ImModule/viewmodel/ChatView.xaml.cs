/*
 * Chat window code-behind: a mouse handler drags the window, and pressing Enter in the input box
 * triggers the send button's Click handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.ImModule.viewmodel
{
    /// <summary>
    /// Interaction logic for ChatView.xaml
    /// </summary>
    public partial class ChatView : FenlemexWindow
    {
        public ChatView()
        {
            Focus();
            InitializeComponent();
        }

        /// <summary>
        /// WPF's DragMove needs the left mouse button held down, so this suits a left-button-down
        /// handler.
        /// </summary>
        public void DragMoveSettingWindow(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Input_TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsDown && e.Key == Key.Enter)
            {
                // Raising ClickEvent runs the button's Click handlers, so Enter reuses the send
                // path.
                Send_Button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            }
        }

    }
}
