/*
 * Starts and stops the library. Init runs in a set order: config from the provider, the mars
 * service, log hooks, a non-test ServiceCenter, then it stores the loader. Start must follow Init,
 * because it uses that loader to register services and modules before starting the modules. Deinit
 * stops mars, the modules and the running services.
 */
using LibCore.Network;
using Log;
using LibCore.Service;
using System;
using mars;

namespace LibCore {
    /// <summary>
    /// 外部调用
    /// </summary>
    public class Core {
        private static ICoreLoader mLoader = null;

        public static void Init(IConfigProvider configProvider, ICoreLoader loader) {
            // This first reads CoreValue.Instance. Building it creates the storage folder and
            // loads settings, and it throws SettingLoadFailed if the load fails.
            CoreConfigure.Init(configProvider);
            MarsService.Init();
            InitLog();
            // With false, the test map of each register is ignored.
            ServiceCenter.Instance.Init(false);
            mLoader = loader;
            L.info("Core", "App init, {0}", CoreValue.Instance.Version);
        }

        public static void Start() {
            mLoader.RegisterService();
            mLoader.RegisterModule();
            // Modules start in the order RegisterModule added them, so registration has to come
            // first.
            ModuleMgr.Init();
        }

        public static void Deinit() {
            MarsService.Deinit();
            ModuleMgr.DeInit();
            ServiceCenter.Instance.DeInit();
        }

        #region 日志
        private static void InitLog() {
            Log.L.sWriteLog += LogByLevel;
            Log.L.sSyncFlushLog += SyncFlushLogToFile;
            // The test environment is a snapshot build or a DEBUG build.
            if (CoreValue.Instance.IsTestEnv()) {
                Log.L.setLogLevel(LogLevel.DEBUG);
            }
        }

        private static void LogByLevel(LogLevel logLevel, string msg) {
            // DEBUG and any level not listed below map to kLevelDebug.
            TLogLevelRuntime status = TLogLevelRuntime.kLevelDebug;
            switch (logLevel) {
                case LogLevel.INFO:
                    status = TLogLevelRuntime.kLevelInfo;
                    break;
                case LogLevel.VERBOSE:
                    status = TLogLevelRuntime.kLevelVerbose;
                    break;
                case LogLevel.WARN:
                    status = TLogLevelRuntime.kLevelWarn;
                    break;
                case LogLevel.ERROR:
                    status = TLogLevelRuntime.kLevelError;
                    break;
            }

            LogComponent.LogWrite(status, "LibCore", "", "", 0, 0, 0, 0, msg);
        }

        private static void SyncFlushLogToFile() {
            LogComponent.AppenderFlushSync();
        }
        #endregion

    }
}
