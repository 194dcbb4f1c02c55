/*
 * Static logging front end. Each public level method checks isLogLevelEnabled, then doLog captures
 * the caller's file and line from the stack and builds the message text on the calling thread. It
 * then posts a delegate to SingleThreadPool.Default that raises sWriteLog with the level and text,
 * and output goes wherever handlers subscribed to sWriteLog send it. SyncFlush raises
 * sSyncFlushLog on the calling thread. The level, enable flag, tag and paths are plain static
 * fields that any code may change without locking.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.IO;
using LibCoreUtils.Thread;

namespace Log
{
    /// <summary>
    /// Declared from least to most severe, so numeric comparisons rank ERROR highest.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// VERBOSE is 0 and ERROR is 4; isLogLevelEnabled compares these numeric values.
        /// </summary>
        VERBOSE,
        DEBUG,
        INFO,
        WARN,
        ERROR
    };

    public delegate void WriteLog(LogLevel logLevel, string msg);
    public delegate void SyncFlushLog();

    public class L
    {
        /// <summary>
        /// INFO by default, so VERBOSE and DEBUG calls return early until setLogLevel lowers it.
        /// </summary>
        private static LogLevel LOG_LEVEL = LogLevel.INFO;
        public static String TAG = "ark";
        public static String sLogDir = "/";
        public static String sLogPath = "/";
        public static String sLogCacheDir = "/log";
        public static bool isStoreExist = true;
        public static bool mLogEnable = true;

        /// <summary>
        /// Has no default handler, so SyncFlush does nothing unless something has subscribed.
        /// </summary>
        public static event SyncFlushLog sSyncFlushLog;

        //logThread里面执行的内容
        public static event WriteLog sWriteLog = new WriteLog(logByLevel);

        public static void setIsStorageExist(bool exist)
        {
            isStoreExist = exist;
        }

        public static void setTag(String tag)
        {
            TAG = tag;
        }

        public static bool isLogEnable()
        {
            return mLogEnable;
        }

        public static void setLogEnable(bool enable)
        {
            mLogEnable = enable;
        }

        public static void setLogLevel(LogLevel logLevel)
        {
            LOG_LEVEL = logLevel;
        }

        public static LogLevel getLogLevel()
        {
            return LOG_LEVEL;
        }


        /// <summary>
        /// Concatenates the directory and path with no separator added, so any slash must come from
        /// the values themselves; the defaults give "//".
        /// </summary>
        public static String getAbsLogPath()
        {
            return sLogDir + sLogPath;
        }

        public static String getCurrentLogAbsPath()
        {
            return "";
        }



        /// <summary>
        /// A message passes when its level is at or above LOG_LEVEL and logging is enabled. With
        /// LOG_LEVEL at WARN (3), INFO (2) fails and ERROR (4) passes, and setLogEnable(false)
        /// mutes every level.
        /// </summary>
        public static bool isLogLevelEnabled(LogLevel logLevel)
        {
            return (int)LOG_LEVEL <= (int)logLevel && isLogEnable();
        }

        /// <summary>
        /// Messages without a tag are labelled Global in the output.
        /// </summary>
        public static void verbose(String msg)
        {
            if (!isLogLevelEnabled(LogLevel.VERBOSE))
            {
                return;
            }
            doLog(LogLevel.VERBOSE, null, msg, null, true);
        }


        public static void verbose(object tag, String format)
        {
            if (!isLogLevelEnabled(LogLevel.VERBOSE))
            {
                return;
            }
            doLog(LogLevel.VERBOSE, tag, format, null, true);
        }


        /// <summary>
        /// String.Format runs only after the level check, so disabled levels skip formatting. A
        /// format whose placeholders do not match args throws FormatException to the caller.
        /// </summary>
        public static void verbose(object tag, String format, params Object[] args)
        {
            if (!isLogLevelEnabled(LogLevel.VERBOSE))
            {
                return;
            }
            doLog(LogLevel.VERBOSE, tag, String.Format(format, args), null, true);
        }


        /// <summary>
        /// The exception's stack trace is appended on a new line, but its Message text is not
        /// included, so callers who need it must put it in message.
        /// </summary>
        public static void verbose(object tag, String message, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.VERBOSE))
            {
                return;
            }
            doLog(LogLevel.VERBOSE, tag, message, t, true);
        }

        public static void verbose(object tag, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.VERBOSE))
            {
                return;
            }
            doLog(LogLevel.VERBOSE, tag, "Exception occurs at", t, true);
        }

        public static void debug(String msg)
        {
            if (!isLogLevelEnabled(LogLevel.DEBUG))
            {
                return;
            }
            doLog(LogLevel.DEBUG, null, msg, null, true);
        }

        public static void debug(object tag, String message)
        {
            if (!isLogLevelEnabled(LogLevel.DEBUG))
            {
                return;
            }
            doLog(LogLevel.DEBUG, tag, message, null, true);
        }


        public static void debug(object tag, String format, params Object[] args)
        {
            if (!isLogLevelEnabled(LogLevel.DEBUG))
            {
                return;
            }
            doLog(LogLevel.DEBUG, tag, String.Format(format, args), null, true);
        }


        public static void debug(object tag, String message, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.DEBUG))
            {
                return;
            }
            doLog(LogLevel.DEBUG, tag, message, t, true);
        }


        public static void debug(object tag, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.DEBUG))
            {
                return;
            }
            doLog(LogLevel.DEBUG, tag, "Exception occurs at", t, true);
        }


        public static void info(String msg)
        {
            if (!isLogLevelEnabled(LogLevel.INFO))
            {
                return;
            }
            doLog(LogLevel.INFO, null, msg, null, true);
        }


        public static void info(object tag, String format)
        {
            if (!isLogLevelEnabled(LogLevel.INFO))
            {
                return;
            }
            doLog(LogLevel.INFO, tag, format, null, true);
        }


        public static void info(object tag, String format, params Object[] args)
        {
            if (!isLogLevelEnabled(LogLevel.INFO))
            {
                return;
            }
            doLog(LogLevel.INFO, tag, String.Format(format, args), null, true);
        }


        public static void info(object tag, String message, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.INFO))
            {
                return;
            }
            doLog(LogLevel.INFO, tag, message, t, true);
        }

        public static void info(object tag, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.INFO))
            {
                return;
            }
            doLog(LogLevel.INFO, tag, "Exception occurs at", t, true);
        }

        public static void warn(String msg)
        {
            if (!isLogLevelEnabled(LogLevel.WARN))
            {
                return;
            }
            doLog(LogLevel.WARN, null, msg, null, true);
        }

        public static void warn(object tag, String message)
        {
            if (!isLogLevelEnabled(LogLevel.WARN))
            {
                return;
            }
            doLog(LogLevel.WARN, tag, message, null, true);
        }

        public static void warn(object tag, String format, params Object[] args)
        {
            if (!isLogLevelEnabled(LogLevel.WARN))
            {
                return;
            }
            doLog(LogLevel.WARN, tag, String.Format(format, args), null, true);
        }


        public static void warn(object tag, String message, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.WARN))
            {
                return;
            }
            doLog(LogLevel.WARN, tag, message, t, true);
        }

        public static void warn(object tag, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.WARN))
            {
                return;
            }
            doLog(LogLevel.WARN, tag, "Exception occurs at", t, true);
        }

        public static void error(String msg)
        {
            if (!isLogLevelEnabled(LogLevel.ERROR))
            {
                return;
            }
            doLog(LogLevel.ERROR, null, msg, null, true);
        }

        public static void error(object tag, String message)
        {
            if (!isLogLevelEnabled(LogLevel.ERROR))
            {
                return;
            }
            doLog(LogLevel.ERROR, tag, message, null, true);
        }

        public static void error(object tag, String format, params Object[] args)
        {
            if (!isLogLevelEnabled(LogLevel.ERROR))
            {
                return;
            }
            doLog(LogLevel.ERROR, tag, String.Format(format, args), null, true);
        }


        public static void error(object tag, String message, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.ERROR))
            {
                return;
            }
            doLog(LogLevel.ERROR, tag, message, t, true);
        }

        public static void error(object tag, Exception t)
        {
            if (!isLogLevelEnabled(LogLevel.ERROR))
            {
                return;
            }
            doLog(LogLevel.ERROR, tag, "Exception occurs at", t, true);
        }




        /// <summary>
        /// Lets the caller choose the level and whether to decorate the message. With
        /// needStackTrace false, the text is passed through bare, with no thread id, tag, caller
        /// location or exception stack trace.
        /// </summary>
        public static void log(LogLevel logLevel, object tag, string message, Exception t, bool needStackTrace)
        {
            if (!isLogLevelEnabled(logLevel))
            {
                return;
            }
            doLog(logLevel, tag, message, t, needStackTrace);
        }


        private static  void doLog(LogLevel logLevel, object tag, string message, Exception t, bool needStackTrace)
        {
            string callerClassFileName = "";
            int callerLine = 0;
            if (needStackTrace)
            {
                //Normal:1, we don't care about this method; 2, we don't care about its caller.
                StackTrace stackTrace = new StackTrace(2, true);
                // File names and line numbers come from debug symbols; without them GetFileName
                // returns null and the line is 0. Skipping two frames lands on the right caller
                // because every public member reaches doLog through exactly one method.
                StackFrame callerFrame = stackTrace?.GetFrame(0);
                if (callerFrame != null)
                {
                    callerClassFileName = Path.GetFileName(callerFrame.GetFileName());
                    callerLine = callerFrame.GetFileLineNumber();
                }
            }

            //log object
            String msg = msgForTextLog(tag, callerClassFileName, callerLine, message, t, needStackTrace);

            // The text, including the thread id, is built before posting so it describes the
            // calling thread; only the sWriteLog call runs through SingleThreadPool.Default.
            SingleThreadPool.Default.Post(() => { sWriteLog(logLevel, msg); });

        }


        private static  void logByLevel(LogLevel logLevel, String msg)
        {
        }

        private static string msgForTextLog(object tag, string filename, int line, string msg, Exception t,
            bool needStackTrace)
        {
            var sb = new StringBuilder();
             sb.Append(msg);
            if (needStackTrace)
            {
                sb.Append('(').Append("T:").Append(System.Threading.Thread.CurrentThread.ManagedThreadId).Append(')')
                    .Append('(').Append("C:").Append(objClassName(tag)).Append(')');
                sb.Append("at (");
                sb.Append(filename);
                sb.Append(':');
                sb.Append(line);
                sb.Append(")");
                if (t != null)
                {
                    sb.Append('\n');
                    sb.Append(t.StackTrace);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// A string tag prints as itself, and any other object prints its ToString, which for most
        /// classes is the type's full name.
        /// </summary>
        private static String objClassName(Object obj)
        {
            if (obj == null)
            {
                return "Global";
            }
            return obj.ToString();
        }


        public static void uncaughtException(Exception t)
        {
            if (isStoreExist)
            {
            }
        }


        /// <summary>
        /// Subscribers run synchronously on the calling thread, not through
        /// SingleThreadPool.Default like ordinary writes.
        /// </summary>
        public static void SyncFlush()
        {
            sSyncFlushLog?.Invoke();
        }
    }
}
