/*
 * Routes crashIfDebug messages to L at INFO level under the "Crash" tag; neither overload throws
 * or ends the process.
 */
using System;

namespace LibCoreUtils
{
    public class CoreUtils
    {
        public static void crashIfDebug(string format, params object[] args)
        {
            Log.L.info("Crash", "crashIfDebug,msg " + format);
        }

        public static void crashIfDebug(Exception cause, string format, params object[] args)
        {
            Log.L.info("Crash", "crashIfDebug,e({0}),msg: {1}", cause.Message, format);
        }
    }
}
