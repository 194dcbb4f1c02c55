/*
 * Code-behind for the settings window; it only loads its XAML as a FenlemexWindow.
 */
using DrateZo.Pages.BaseModule.Widget;
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule
{
    /// <summary>
    /// SettingView.xaml 的交互逻辑
    /// </summary>
    public partial class SettingView : FenlemexWindow
    {
        public SettingView()
        {
            InitializeComponent();
        }
    }
}
