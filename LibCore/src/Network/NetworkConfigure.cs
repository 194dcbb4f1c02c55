/*
 * Process-wide connection settings that callers set before any request; the short host and port
 * feed HTTP URLs, and the long ones feed Mars.
 */
using System;

namespace LibCore.Network
{
    public class NetworkConfigure
    {
        public static string LongHost { get; set; }
        public static UInt16 LongPort { get; set; }
        public static string ShortHost { get; set; }
        public static UInt16 ShortPort { get; set; }
        public static bool IsOpenTLS { get; set; }
        public static string CDN { get; set; }
        public static string HostScheme
        {
            get
            {
                return IsOpenTLS ? "https://" : "http://";
            }
        }
        public static string BaseShortUri
        {
            get
            {
                return HostScheme + ShortHost + ":" + ShortPort;
            }
        }

        public static int Timeout
        {
            get
            {
                return 10000;
            }
        }
    }
}
