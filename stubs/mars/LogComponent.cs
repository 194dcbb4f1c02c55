// Stand-in for the Tencent Mars log (xlog): appends plain text lines to <dir>/<prefix>.log.
using System;
using System.IO;

namespace mars
{
    public enum TLogLevelRuntime
    {
        kLevelVerbose = 0,
        kLevelDebug,
        kLevelInfo,
        kLevelWarn,
        kLevelError,
        kLevelFatal,
        kLevelNone,
    }

    public enum TAppenderModeRuntime
    {
        kAppednerAsync,
        kAppednerSync,
    }

    public static class LogComponent
    {
        private static readonly object sLock = new object();
        private static StreamWriter sWriter;
        private static TLogLevelRuntime sLevel = TLogLevelRuntime.kLevelInfo;

        public static void AppenderOpen(TAppenderModeRuntime mode, string dir, string prefix)
        {
            lock (sLock)
            {
                sWriter?.Dispose();
                Directory.CreateDirectory(dir);
                sWriter = new StreamWriter(Path.Combine(dir, prefix + ".log"), true);
                sWriter.AutoFlush = mode == TAppenderModeRuntime.kAppednerSync;
            }
        }

        public static void SetLogLevel(TLogLevelRuntime level) { sLevel = level; }

        public static void LogWrite(TLogLevelRuntime level, string tag, string file, string func, int line, int pid, long tid, long maintid, string msg)
        {
            if (level < sLevel)
            {
                return;
            }
            lock (sLock)
            {
                // file, func, line and the ids are dropped here. xlog writes them into each line.
                sWriter?.WriteLine("[{0}][{1:yyyy-MM-dd HH:mm:ss.fff}][{2}] {3}", level, DateTime.Now, tag, msg);
            }
        }

        public static void AppenderFlushSync()
        {
            lock (sLock)
            {
                sWriter?.Flush();
            }
        }

        public static void AppenderClose()
        {
            lock (sLock)
            {
                sWriter?.Dispose();
                sWriter = null;
            }
        }
    }
}
