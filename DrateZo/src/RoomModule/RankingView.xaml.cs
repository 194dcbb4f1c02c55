using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule {
    /// <summary>
    /// 榜单
    /// </summary>
    public partial class RankingView : UserControl {
        /// <summary>
        /// Ranking board view: shows the room window's day, week and total rankings.
        /// </summary>
        public RankingView() {
            InitializeComponent();
        }
    }
}
