using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.GiftModule
{
    /// <summary>
    /// 礼物明细窗口: the gift bills, received and given
    /// </summary>
    public partial class GiftDetailView : FenlemexWindow
    {
        public GiftDetailView()
        {
            InitializeComponent();
        }
    }
}
