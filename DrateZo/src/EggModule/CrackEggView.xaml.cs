/*
 * Code-behind of the egg-cracking window; its constructor only loads the XAML layout.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.EggModule
{
    /// <summary>
    /// 砸金蛋窗口
    /// </summary>
    public partial class CrackEggView : FenlemexWindow
    {
        public CrackEggView()
        {
            InitializeComponent();
        }
    }
}
