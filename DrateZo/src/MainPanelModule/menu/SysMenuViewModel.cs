using DrateZo.Pages.BaseModule;
using DrateZo.Pages.UserModule;
using Stylet;
using System.Windows.Controls.Primitives;

namespace DrateZo.Pages.MainPanelModule.menu
{
    /// <summary>
    /// The system menu of the main panel (settings, switch account, exit), shown in the popup that
    /// OnShowMoreSettingsMenu hands over. Each entry closes the popup before it acts.
    /// </summary>
    public class SysMenuViewModel : PropertyChangedBase
    {
        private Popup m_MenuPop;

        public void SetMenuPop(Popup popUp)
        {
            m_MenuPop = popUp;
        }

        private void CloseMenu()
        {
            if (m_MenuPop != null)
            {
                m_MenuPop.IsOpen = false;
            }
        }

        public void ShowSettings()
        {
            CloseMenu();
            BaseMgr.WindowManager.ShowWindow(SettingViewModel.getInstance());
        }

        public void SwitchAccount()
        {
            CloseMenu();
            UserModule.UserModule.SwitchAccount();
        }

        /// <summary>
        /// Goes through the main panel's exit, which refuses while the dragon show runs.
        /// </summary>
        public void ExitApp()
        {
            CloseMenu();
            MainPanelViewModel.getInstance().OnExitApp();
        }
    }
}
