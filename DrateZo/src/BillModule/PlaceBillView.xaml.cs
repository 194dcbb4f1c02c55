/*
 * Code-behind whose constructor only loads the paired XAML markup.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace DrateZo.Pages.BillModule
{
    /// <summary>
    ///     PlaceBillView.xaml 的交互逻辑
    /// </summary>
    public partial class PlaceBillView
    {
        public PlaceBillView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
