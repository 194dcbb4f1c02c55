/*
 * Bound phone panel view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class BindPhoneView : UserControl
    {
        public BindPhoneView()
        {
            InitializeComponent();
        }
    }
}
