using System;
using System.Globalization;
using System.Windows.Data;

namespace DrateZo.Pages.MainPanelModule.menu
{
    /// <summary>
    /// Binds a popup's IsOpen to MainPanelViewModel.MenuPopup_isOpen: 1 means open; closing
    /// writes back the closing time in ticks, so the click that closed the menu on its button
    /// does not open it again within 200 ms.
    /// </summary>
    public class MenuPopupOpenConverter : IValueConverter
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
