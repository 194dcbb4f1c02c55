/*
 * Code-behind for the toast window, which is made topmost before its XAML loads so the toast stays
 * above other windows.
 */
using System.Windows;

namespace DrateZo.Pages.BaseModule.Widget.CustomToast
{
    /// <summary>
    /// MzToastView.xaml 的交互逻辑
    /// </summary>
    public partial class MzToastView : FenlemexWindow
    {
        public MzToastView()
        {
            Topmost = true;
            InitializeComponent();
        }
    }
}
