/*
 * Code-behind of the order record window; it only loads its XAML.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.BillModule
{
    public partial class BillRecordView : FenlemexWindow
    {
        public BillRecordView()
        {
            InitializeComponent();
        }
    }
}
