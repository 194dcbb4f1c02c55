/*
 * Code-behind for the ChannelInfoView window, a FenlemexWindow whose constructor loads its XAML
 * markup.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.RoomModule.Top {
    /// <summary>
    /// ChannelInfoView class
    /// </summary>
    public partial class ChannelInfoView : FenlemexWindow {
        public ChannelInfoView() {
            InitializeComponent();
        }
    }
}
