using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule {
    /// <summary>
    /// 榜单
    /// </summary>
    public partial class RankingView : UserControl {
        /// <summary>
        /// Ranking board view; the constructor does no setup of its own.
        /// </summary>
        public RankingView() {
        }
    }
}
