using System.Threading.Tasks;
using LibCore.Service;
using Pb;
using ServiceApi.LuckyDraw;
using ServiceApi.Utils;

namespace DrateZo.Pages.LuckyDraw
{
    /// <summary>
    /// The room's entry to the lucky draw: whether this user may launch one, and the draw window.
    /// </summary>
    public class LuckyDrawModule
    {
        /// <summary>
        /// True when the server allows this user to launch a draw; false when it does not or the
        /// query fails.
        /// </summary>
        public static async Task<bool> GetLuckyDrawStageAsync()
        {
            LuckyDrawStageRes res = await SC.Get<ILuckyDrawService>().GetLuckyDrawStageAsync();
            return res != null && res.IsAuth;
        }

        /// <summary>
        /// Opens the draw window, or brings the open one to the front.
        /// </summary>
        public static void LaunchLuckDraw()
        {
            var viewModel = new LuckyLotteryViewModel { WindowSymbol = nameof(LuckyLotteryViewModel) };
            SC.Get<IFenlemexWindowManager>().ShowWindow(viewModel, viewModel.WindowSymbol);
        }
    }
}
