using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.GiftModule
{
    /// <summary>
    /// 礼物说明窗口
    /// </summary>
    public partial class GiftDetailView : FenlemexWindow
    {
        public GiftDetailView()
        {
            InitializeComponent();
        }
    }
}
