using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.BillModule
{
    /// <summary>
    /// The view of BillUserSettingViewModel (shown in a window by the window manager).
    /// </summary>
    public partial class BillUserSettingView : UserControl
    {
        public BillUserSettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A picture's delete button (its DataContext is the PictureInfo) is handed to the view
        /// model, which reads the picture from it.
        /// </summary>
        private void DeleteFile_Click(object sender, RoutedEventArgs e)
        {
            ((BillUserSettingViewModel)DataContext).DeleteFile(sender, e);
        }
    }
}
