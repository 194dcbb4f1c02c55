using System.Windows.Controls.Primitives;

namespace DrateZo.Pages.RoomModule {
    /// <summary>
    /// LiveView.xaml 的交互逻辑
    /// </summary>
    public partial class LiveView
    {
        /// <summary>
        /// Constructor for the live view partial class; loads the XAML markup.
        /// </summary>
        public LiveView()
        {
            InitializeComponent();
        }
    }
}
