/*
 * Code-behind for the radio-friend window: a left-button press drags the window with DragMove, and
 * the gift view's Loaded handler does nothing.
 */
using LibCore.Service;
using DrateZo.CefBrowser;
using ServiceApi.Hall;
using ServiceApi.Hall.bean;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace DrateZo.Pages.MainPanelModule.RadioFriend
{
    /// <summary>
    /// /RadioFriendView.xaml 的交互逻辑
    /// </summary>
    public partial class RadioFriendView : Window
    {
        public RadioFriendView()
        {
            this.InitializeComponent();
        }
        public void DragMoveSettingWindow(object sender, System.Windows.Input.MouseButtonEventArgs e)//移动窗口位置
        {
            // The check is needed because DragMove throws InvalidOperationException unless the
            // left button is down.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void RadioGiftView_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
