/*
 * Code-behind of the voice settings page; the constructor loads its XAML layout.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class VoiceSettingView : UserControl
    {
        public VoiceSettingView()
        {
            InitializeComponent();
        }
    }
}
