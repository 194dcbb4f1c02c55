/*
 * Code-behind of the system settings page; the constructor loads its XAML layout.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class SystemSettingView : UserControl
    {
        public SystemSettingView()
        {
            InitializeComponent();
        }
    }
}
