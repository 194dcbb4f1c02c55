using DrateZo.Pages.BaseModule.NotifyIc;
using System;
using System.Windows;

namespace DrateZo.Pages.UserModule
{
    public partial class UserLoginView : Window
    {
        IcoContexMenuView pop;
        public bool True { get; private set; }
        public UserLoginView()
        {
            InitializeComponent();
            // TagWindow is set before Init and InitMenu, so the tray icon is set up against this
            // window.
            NotifyIconManager.TagWindow = this;
            NotifyIconManager.Instance.Init();
            NotifyIconManager.Instance.InitMenu();
        }

        public void DragMoveSettingWindow(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is no longer pressed; the error is ignored,
                // so a quick click does nothing.
                this.DragMove();
            }
            catch (System.Exception)
            {
            }
        }

        private void Lost_Focus(object sender, EventArgs e)
        {
            // Closes the tray menu when the window loses activation.
            if (pop != null)
            {
                pop.IsOpen = false;
            }
        }

        public void ShowMenu()
        {
            // The menu is created once and reused.
            if (pop == null)
            {
                pop = new IcoContexMenuView();
            }
            pop.IsOpen = true;
        }
    }
}
