/*
 * Turns a Unix timestamp in seconds into the time left until that moment, formatted as minutes and
 * seconds, or an empty string once the moment has passed.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DrateZo.Pages.LuckyDraw.Conver
{
    class EndTimeConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime DtEndTime = DateTime.MinValue;

            var start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 01, 01));

            // value must be a boxed long for this cast.
            DtEndTime = start.AddSeconds((System.Int64)value);

            //当前时间
            DateTime NowTime = DateTime.Now.ToLocalTime();

            TimeSpan ts = DtEndTime.Subtract(NowTime);

            if (ts.TotalMilliseconds > 0)
            {
                // Only the Minutes and Seconds components are shown; for example, 125 seconds
                // remaining gives 02:05.
                return String.Format("{0:D2}:{1:D2}", ts.Minutes, ts.Seconds);
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
