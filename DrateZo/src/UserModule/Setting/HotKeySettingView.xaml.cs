/*
 * Hot key settings panel view; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class HotKeySettingView : UserControl
    {
        public HotKeySettingView()
        {
            InitializeComponent();
        }
    }
}
