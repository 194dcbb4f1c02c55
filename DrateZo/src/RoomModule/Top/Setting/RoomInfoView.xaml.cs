/*
 * Code-behind for the room info settings panel, whose constructor loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Top.Setting
{
    /// <summary>
    /// RoomInfoView.xaml 的交互逻辑
    /// </summary>
    public partial class RoomInfoView
    {
        public RoomInfoView()
        {
            InitializeComponent();
        }
    }
}
