using System.Windows.Controls.Primitives;

namespace DrateZo.Pages.RoomModule {
    /// <summary>
    /// LiveView.xaml 的交互逻辑
    /// </summary>
    public partial class LiveView
    {
        /// <summary>
        /// Empty constructor for the live view partial class; no setup runs here.
        /// </summary>
        public LiveView()
        {
        }
    }
}
