/*
 * Code-behind for a topmost report window that the user drags with the left mouse button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// ReportView.xaml 的交互逻辑
    /// </summary>
    public partial class ReportView : Window
    {
        public ReportView()
        {
            InitializeComponent();

            //置顶窗体
            this.Topmost = true;
        }

        private void ReportView_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // DragMove runs only while the button is still down, which it requires.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
