using System.Windows.Controls;
using System.Windows.Media;

namespace DrateZo.Pages.UserModule.Setting
{
    public partial class SayHelloSettingView : UserControl
    {
        public SayHelloSettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Highlights the title button of the list shown; index is a QuickWordSetting value.
        /// </summary>
        public void ChangeTitleBtnColor(int index)
        {
            BtnSysQuickWord.Foreground = index == (int)QuickWordSetting.SystemQuickWord ? Brushes.DodgerBlue : Brushes.Gray;
            BtnUserQuickWord.Foreground = index == (int)QuickWordSetting.UserSettingQuickWord ? Brushes.DodgerBlue : Brushes.Gray;
        }
    }
}
