/*
 * Window for a player's home page; the constructor only loads its XAML.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.UserModule.HomePage
{
    public partial class HomePageView : FenlemexWindow
    {
        public HomePageView()
        {
            InitializeComponent();
        }
    }
}
