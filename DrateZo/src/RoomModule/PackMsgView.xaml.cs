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

        /// <summary>
        /// The room panel's egg animation reports its end to the view model ({s:Action} takes
        /// plain events, not this attached one).
        /// </summary>
        private void EggAnim_AnimationCompleted(object sender, System.Windows.RoutedEventArgs e)
        {
            ((PackMsgViewModel)DataContext).EggAnimCompleted(sender, e);
        }
    }
}
