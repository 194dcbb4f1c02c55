using System.Windows.Controls;

namespace DrateZo.Pages.GiftModule.Animation
{
    /// <summary>
    /// 全服礼物动画: the animation playing now (sender, receiver, gift and count), shown while it plays.
    /// </summary>
    public partial class GiftGlobalAnimView : UserControl
    {
        public GiftGlobalAnimView()
        {
            InitializeComponent();
        }
    }
}
