/*
 * User control for the hover data card; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule
{
    public partial class HoverDisplayDataCardView : UserControl
    {
        public HoverDisplayDataCardView()
        {
            InitializeComponent();
        }
    }
}
