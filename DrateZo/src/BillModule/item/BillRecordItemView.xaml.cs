/*
 * Code-behind whose constructor only builds the element tree from its paired XAML.
 */
namespace DrateZo.Pages.BillModule.item
{
    /// <summary>
    ///     BillRecordItemView.xaml 的交互逻辑
    /// </summary>
    public partial class BillRecordItemView
    {
        public BillRecordItemView()
        {
            InitializeComponent();
        }
    }
}
