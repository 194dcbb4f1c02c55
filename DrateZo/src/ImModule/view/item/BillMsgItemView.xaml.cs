using System.Windows.Controls;

namespace DrateZo.Pages.ImModule.view.item
{
    /// <summary>
    /// An order row of the IM page; its DataContext is a BillMsgBean (the hall order list).
    /// </summary>
    public partial class BillMsgItemView : UserControl
    {
        public BillMsgItemView()
        {
            InitializeComponent();
        }
    }
}
