/*
 * A WPF window that loads its XAML, adds a hover effect to the enter-room button and lets the user
 * drag the window.
 */
using System.Windows;
using System.Windows.Input;
using DrateZo.UIExtention;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    ///     VisitingCardView.xaml 的交互逻辑
    /// </summary>
    public partial class VisitingCardView : Window
    {
        public VisitingCardView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because btnEnterMasterRoom exists only once the
            // XAML has loaded.
            ElementForeground.GetHover(btnEnterMasterRoom);
        }

        public void DragMoveSettingWindow(object sender, MouseButtonEventArgs e)
        {
            // WPF's DragMove throws unless the left mouse button is pressed, so this handler suits
            // a left-button press event.
            DragMove();
        }
    }
}
