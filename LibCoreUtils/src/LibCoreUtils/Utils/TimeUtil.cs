using System;

namespace LibCoreUtils.Utils
{
    public class TimeUtil
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC by this machine's clock.
        /// </summary>
        public static long GetLocalUnixTime()
        {
            return DateTimeOffset.Now.ToUnixTimeSeconds();
        }

        /// <summary>
        /// The same count of seconds since 1970 (UTC), for callers that name it so.
        /// </summary>
        public static long GetCurrentTimeUnix()
        {
            return GetLocalUnixTime();
        }

        /// <summary>
        /// The local date and time that many seconds after 1970-01-01 UTC.
        /// </summary>
        public static DateTime GetDateTimeFrom1970Ticks(long seconds)
        {
            return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
        }

        /// <summary>
        /// Whole days in a duration of seconds.
        /// </summary>
        public static long SecondsToDays(long seconds)
        {
            return seconds / 86400;
        }

        /// <summary>
        /// A duration under a day in hours and minutes, e.g. 3720 seconds gives "1小时2分钟".
        /// </summary>
        public static string formatDeleteDuring(long seconds)
        {
            long hours = seconds / 3600;
            long minutes = seconds % 3600 / 60;
            return hours > 0 ? hours + "小时" + minutes + "分钟" : minutes + "分钟";
        }
    }
}
