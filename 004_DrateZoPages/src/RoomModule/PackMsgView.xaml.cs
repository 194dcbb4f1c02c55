using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    ///     PackMsgView.xaml 的交互逻辑
    /// </summary>
    public partial class PackMsgView : UserControl
    {
        public PackMsgView()
        {
            // Loads the XAML; the named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
