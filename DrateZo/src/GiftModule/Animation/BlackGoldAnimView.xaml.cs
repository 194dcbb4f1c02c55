using System.Windows.Controls;

namespace DrateZo.Pages.GiftModule.Animation
{
    /// <summary>
    /// 黑金跑道动画: the animation playing now (sender, receiver, gift and count), shown while it plays.
    /// </summary>
    public partial class BlackGoldAnimView : UserControl
    {
        public BlackGoldAnimView()
        {
            InitializeComponent();
        }
    }
}
