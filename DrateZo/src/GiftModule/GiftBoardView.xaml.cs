using System.Windows.Controls;

namespace DrateZo.Pages.GiftModule
{
    /// <summary>
    /// 礼物面板 (the gift board popup of the room side panel)
    /// </summary>
    public partial class GiftBoardView : UserControl
    {
        public GiftBoardView()
        {
            InitializeComponent();
        }
    }
}
