using System.Windows;
using DrateZo.Pages.BaseModule.Widget;
using ServiceApi.Room.Bean;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// 房间窗口
    /// </summary>
    public partial class RoomView : FenlemexWindow
    {
        public RoomView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A chair's button carries its chair in Tag: clicking sits on it.
        /// </summary>
        private void Chair_Click(object sender, RoutedEventArgs e)
        {
            ((RoomViewModel)DataContext).SitChair(((FrameworkElement)sender).Tag as ChairBean);
        }

        /// <summary>
        /// The lock button beside a chair carries the same chair: clicking locks or opens it.
        /// </summary>
        private void LockChair_Click(object sender, RoutedEventArgs e)
        {
            ((RoomViewModel)DataContext).LockChair(((FrameworkElement)sender).Tag as ChairBean);
        }

        private void JoinChairQueue_Click(object sender, RoutedEventArgs e)
        {
            ((RoomViewModel)DataContext).ChairQueueOnOff(true);
        }

        private void LeaveChairQueue_Click(object sender, RoutedEventArgs e)
        {
            ((RoomViewModel)DataContext).ChairQueueOnOff(false);
        }
    }
}
