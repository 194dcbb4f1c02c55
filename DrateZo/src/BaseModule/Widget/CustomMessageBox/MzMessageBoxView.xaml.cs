/*
 * Code-behind for the custom message box window, which takes its chrome and system commands from
 * FenlemexWindow.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.BaseModule.Widget.CustomMessageBox
{
    /// <summary>
    /// MzMessageBoxView.xaml 的交互逻辑
    /// </summary>
    public partial class MzMessageBoxView : FenlemexWindow
    {
        public MzMessageBoxView()
        {
            InitializeComponent();
        }
    }
}
