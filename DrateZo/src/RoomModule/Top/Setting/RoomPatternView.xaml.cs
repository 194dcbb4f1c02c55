/*
 * Code-behind for the room pattern settings panel, whose constructor loads its XAML markup.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Top.Setting {
    /// <summary>
    /// RoomPatternView.xaml 的交互逻辑
    /// </summary>
    public partial class RoomPatternView  {
        public RoomPatternView()
        {
            InitializeComponent();
        }
    }
}
