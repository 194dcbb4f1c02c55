using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Bottom
{
    /// <summary>
    /// The sound console: speak mode, speak key and mouse button.
    /// </summary>
    public partial class SoundConsoleView : UserControl
    {
        public SoundConsoleView()
        {
            InitializeComponent();
        }
    }
}
