using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.RoomModule.Talk
{
    /// <summary>
    /// 大图窗口
    /// </summary>
    public partial class BigPicView : FenlemexWindow
    {
        public BigPicView()
        {
            InitializeComponent();
        }
    }
}
