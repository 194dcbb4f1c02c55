/*
 * Code-behind for the login window: the constructor makes it the tray icon's target window and
 * initializes the tray icon and its menu. Two handlers copy the password between the box and
 * UserLoginViewModel in both directions; others pass account picks to the view model, drag the
 * window and show or hide the tray popup.
 */
using DrateZo.Pages.BaseModule.NotifyIc;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DrateZo.Pages.UserModule
{
    public partial class UserLoginView : Window
    {
        IcoContexMenuView pop;
        public bool True { get; private set; }
        public UserLoginView()
        {
            InitializeComponent();
            NotifyIconManager.TagWindow = this;
            NotifyIconManager.Instance.Init();
            NotifyIconManager.Instance.InitMenu();
            DataContextChanged += (s, e) =>
            {
                // A PasswordBox can't be bound, so a remembered password is copied in here.
                if (e.NewValue is UserLoginViewModel model)
                {
                    Password_box.Password = model.Password ?? "";
                    model.PropertyChanged += Model_PropertyChanged;
                }
            };
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var model = (UserLoginViewModel)sender;
            // The inequality check skips the write when the change came from the box itself, so
            // the two handlers don't feed each other.
            if (e.PropertyName == "Password" && Password_box.Password != (model.Password ?? ""))
            {
                Password_box.Password = model.Password ?? "";
            }
        }

        private void Password_box_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is UserLoginViewModel model)
            {
                model.Password = Password_box.Password;
            }
        }

        private void Account_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Account_List.SelectedItem != null && DataContext is UserLoginViewModel model)
            {
                model.ChooseAccount(Account_List.SelectedItem);
                // Cleared so picking the same account again raises SelectionChanged; the clear
                // fires this handler with null, which the check above ignores.
                Account_List.SelectedItem = null;
            }
        }

        public void DragMoveSettingWindow(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left mouse button isn't pressed; the empty catch
                // ignores that.
                this.DragMove();
            }
            catch (System.Exception)
            {
            }
        }

        private void Lost_Focus(object sender, EventArgs e)
        {
            if (pop != null)
            {
                pop.IsOpen = false;
            }
        }

        public void ShowMenu()
        {
            // The popup is created on first use and reused; Lost_Focus only hides it.
            if (pop == null)
            {
                pop = new IcoContexMenuView();
            }
            pop.IsOpen = true;
        }
    }
}
