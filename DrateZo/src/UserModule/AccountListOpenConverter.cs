using System;
using System.Globalization;
using System.Windows.Data;

namespace DrateZo.Pages.UserModule
{
    /// <summary>
    /// Binds the account drop-down's IsOpen to UserLoginViewModel.AccountListIsOpen: 1 is open.
    /// When the popup closes itself the close time (ticks) is stored, so OpenAccountList ignores
    /// the click that closed it (within 200 ms).
    /// </summary>
    public class AccountListOpenConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is long open && open == 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool open && open ? 1L : DateTime.Now.ToLocalTime().Ticks;
        }
    }
}
