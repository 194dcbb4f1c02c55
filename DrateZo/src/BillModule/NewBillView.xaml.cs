/*
 * Code-behind with no logic of its own; the constructor only builds the markup-declared window.
 */
using DrateZo.Pages.BaseModule.Widget;

namespace DrateZo.Pages.BillModule
{
	public partial class NewBillView : FenlemexWindow
	{
		public NewBillView ()
		{
			InitializeComponent();
		}
	}
}
