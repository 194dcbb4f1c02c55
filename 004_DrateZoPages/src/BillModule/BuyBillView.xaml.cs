using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.BillModule
{
	public partial class BuyBillView : FenlemexWindow
	{
		public BuyBillView ()
		{
			// Loads the XAML; im_item_Head and InPutHammerNum are null until this call.
			InitializeComponent();
		}
	}
}
