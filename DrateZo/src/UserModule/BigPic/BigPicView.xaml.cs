/*
 * Window for a big picture; it only loads its XAML.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.RoomModule.Talk
{
    public partial class BigPicView : FenlemexWindow
    {
        public BigPicView()
        {
            InitializeComponent();
        }
    }
}
