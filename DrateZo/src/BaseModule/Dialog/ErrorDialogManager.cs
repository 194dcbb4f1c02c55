/*
 * One shared instance shows an error text in the program's message box, titled with the product
 * name and with a single OK button.
 */
using System.Windows;
using DrateZo.Pages.BaseModule.Widget.CustomMessageBox;
using LibCore;
using Stylet;

namespace DrateZo.Pages.BaseModule.Dialog
{
    /// <summary>
    /// Shows error messages in the program's message box.
    /// </summary>
    public class ErrorDialogManager
    {
        private static readonly ErrorDialogManager instance = new ErrorDialogManager();

        public static ErrorDialogManager GetInstance()
        {
            return instance;
        }

        public void ShowCommonErrorDialog(string msg)
        {
            // This is posted to the UI thread, so callers on any thread may use it.
            Execute.OnUIThread(() =>
            {
                new MzMessageBoxViewModel.Builder(msg).Title(CoreValue.Instance.ProductName)
                    .ButtomType(MessageBoxButton.OK).build().ShowWindow();
            });
        }
    }
}
