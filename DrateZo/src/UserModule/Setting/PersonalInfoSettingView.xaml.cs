/*
 * WPF user control whose constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class PersonalInfoSettingView : UserControl
    {
        public PersonalInfoSettingView()
        {
            InitializeComponent();
        }
    }
}
