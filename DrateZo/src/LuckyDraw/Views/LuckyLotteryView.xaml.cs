using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.LuckyDraw.Views
{
    /// <summary>
    /// The lucky-draw window of LuckyLotteryViewModel.
    /// </summary>
    public partial class LuckyLotteryView : FenlemexWindow
    {
        public LuckyLotteryView()
        {
            InitializeComponent();
        }
    }
}
