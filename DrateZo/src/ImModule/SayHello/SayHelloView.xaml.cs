/*
 * Code-behind of the greeting window; it only loads its XAML layout.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.ImModule.SayHello
{
    public partial class SayHelloView : FenlemexWindow
    {
        public SayHelloView()
        {
            InitializeComponent();
        }
    }
}
