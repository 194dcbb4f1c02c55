/*
 * Friend settings panel view; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class FriendSettingView : UserControl
    {
        public FriendSettingView()
        {
            InitializeComponent();
        }
    }
}
