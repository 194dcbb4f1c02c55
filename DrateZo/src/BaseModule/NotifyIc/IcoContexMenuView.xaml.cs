using System.Windows;
using System.Windows.Controls.Primitives;

namespace DrateZo.Pages.BaseModule.NotifyIc
{
    /// <summary>
    /// The tray menu: bring the window back, or quit the program.
    /// </summary>
    public partial class IcoContexMenuView : Popup
    {
        public IcoContexMenuView()
        {
            InitializeComponent();
        }

        private void ShowButton_Click(object sender, RoutedEventArgs e)
        {
            IsOpen = false;
            NotifyIconManager.Instance.ShowTagWindow();
        }

        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            IsOpen = false;
            Application.Current.Shutdown();
        }
    }
}
