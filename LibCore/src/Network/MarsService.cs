/*
 * Static lifecycle wrapper around the Mars runtime. Init must run first: it registers the
 * callback, starts the runtime in background mode, sets the long and short link addresses from
 * NetworkConfigure and opens a debug log. Connect and DisConnect switch the foreground state and
 * the long link. Deinit flushes and closes the log before destroying the runtime. IsLoginAuthed is
 * cleared on disconnect and deinit.
 */
using System;
using System.Windows;

namespace LibCore.Network
{
    public static class MarsService
    {
        public static bool IsLoginAuthed
        {
            get; set;
        }

        public static void Init()
        {
            mars.MarsRuntimeComponent.Init(new MarsCallback());
            mars.MarsRuntimeComponent.OnCreate();

            mars.MarsRuntimeComponent.OnForeground(false);

            mars.StnComponent.SetClientVersion(0);
            mars.StnComponent.SetLonglinkSvrAddr(NetworkConfigure.LongHost, new ushort[] { NetworkConfigure.LongPort });
            mars.StnComponent.SetShortlinkSvrAddr(NetworkConfigure.ShortPort);


            // Log
            string log_path = CoreValue.Instance.AppLogPath;
            Console.WriteLine("SetLogPath " + log_path);
            // The process id in the prefix keeps log files from concurrent processes apart.
            string log_prefix = string.Format("fenlemex_{0}", System.Diagnostics.Process.GetCurrentProcess().Id);
            mars.LogComponent.AppenderOpen(mars.TAppenderModeRuntime.kAppednerSync, log_path, log_prefix);
            mars.LogComponent.SetLogLevel(mars.TLogLevelRuntime.kLevelDebug);
            mars.LogComponent.LogWrite(mars.TLogLevelRuntime.kLevelDebug, "MarsService Init", "", "", 0, 0, 0, 0, "test log");
        }

        public static void Connect()
        {
            mars.MarsRuntimeComponent.OnForeground(true);
            mars.StnComponent.MakesureLonglinkConnected();
        }

        public static void DisConnect()
        {
            MarsService.IsLoginAuthed = false;
            mars.MarsRuntimeComponent.OnForeground(false);
            mars.StnComponent.Reset();
        }

        private static bool LongLinkIsConnected()
        {
            return mars.StnComponent.LongLinkIsConnected();
        }

        public static void Deinit()
        {
            MarsService.IsLoginAuthed = false;
            // Flushing before closing the appender writes out buffered log lines before the
            // runtime is destroyed.
            mars.LogComponent.AppenderFlushSync();
            mars.LogComponent.AppenderClose();
            mars.MarsRuntimeComponent.OnDestroy();
        }

    }
}
