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
    }
}
