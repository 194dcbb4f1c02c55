using System.Windows;
using System.Windows.Controls;
using ServiceApi.IM.bean;
using DrateZo.Pages.RoomModule.Top;
using DrateZo.Pages.RoomModule.Top.Setting;

namespace DrateZo.Pages.RoomModule.Top.Setting
{
    /// <summary>
    /// RoomBlacklistView.xaml 的交互逻辑
    /// </summary>
    public partial class RoomBlacklistView
    {
        public RoomBlacklistView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The row's button carries its friend item in Tag, which DeleteBlack takes as sender.
        /// </summary>
        private void DeleteBlack_Click(object sender, RoutedEventArgs e)
        {
            ((RoomBlacklistViewModel)DataContext).DeleteBlack(((FrameworkElement)sender).Tag);
        }

        /// <summary>
        /// Selection changes in the list need no action; the handler does nothing.
        /// </summary>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }
    }
}
