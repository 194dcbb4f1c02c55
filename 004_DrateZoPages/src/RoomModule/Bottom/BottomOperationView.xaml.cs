using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.RoomModule.Bottom {
    public partial class BottomOperationView {
        /// <summary>
        /// Bottom toolbar view; the constructor only loads its XAML content.
        /// </summary>
        public BottomOperationView() {
            InitializeComponent();
        }
    }
}
