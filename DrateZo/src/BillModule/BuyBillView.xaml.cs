using System.Windows.Input;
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

		/// <summary>
		/// A skill's row (a Grid whose DataContext is its BillSkill) is handed to the window's
		/// view model, which reads the skill from it.
		/// </summary>
		private void SkillItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			((BuyBillViewModel)DataContext).onSelecItem(sender, e);
		}
	}
}
