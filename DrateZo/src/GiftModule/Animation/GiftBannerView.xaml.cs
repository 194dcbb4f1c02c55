using System.Windows.Controls;

namespace DrateZo.Pages.GiftModule.Animation
{
    /// <summary>
    /// 房间礼物横幅: the animation playing now (sender, receiver, gift and count), shown while it plays.
    /// </summary>
    public partial class GiftBannerView : UserControl
    {
        public GiftBannerView()
        {
            InitializeComponent();
        }
    }
}
