using System;
using System.Globalization;
using System.Windows.Data;

namespace DrateZo.Pages.RoomModule
{
    /// <summary>
    /// Shows MasterInfo.SelfRankIndex (0 for the first place, -1 when not queued) as the user's
    /// place in the mic queue counted from 1, and nothing when not queued.
    /// </summary>
    public class RankPlaceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int index && index >= 0 ? "我的排麦位置: " + (index + 1) : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
