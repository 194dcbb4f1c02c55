/*
 * Code-behind of the hammer purchase window; it only loads its XAML layout.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.EggModule
{
    /// <summary>
    /// 购买锤子窗口
    /// </summary>
    public partial class BuyHammerView : FenlemexWindow
    {
        public BuyHammerView()
        {
            InitializeComponent();
        }
    }
}
