/*
 * Code-behind of the sound prompt settings page; the constructor loads its XAML.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class SoundPromptView : UserControl
    {
        public SoundPromptView()
        {
            InitializeComponent();
        }
    }
}
