using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Top.Setting {
    /// <summary>
    /// AdminManageView.xaml 的交互逻辑
    /// </summary>
    public partial class RoomAdminView  {
        /// <summary>
        /// The constructor only loads the admin panel's XAML content.
        /// </summary>
        public RoomAdminView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The row's button carries its admin in Tag, which DeleteAdmin takes as sender.
        /// </summary>
        private void DeleteAdmin_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ((RoomAdminViewModel)DataContext).DeleteAdmin(((System.Windows.FrameworkElement)sender).Tag);
        }
    }
}
