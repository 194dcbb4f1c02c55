/*
 * Locates four desktop music players by combining a registry lookup of each player's install path
 * with a scan of running processes by its executable name. Each GetApp_ method runs FindApp and
 * the matching GetAppInstalledInfo_ method, then ChooseAppInstance merges the two, preferring a
 * running process whose module path equals the installed path. Registry reads go through
 * FindAppFromReg and GetValueOfRegistryKey_String, which turn every failure into null. Processes
 * that cannot be inspected are logged and dropped.
 */
using Log;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace LibCoreUtils.Utils
{
    /// <summary>
    /// Describes one found application. The setters are internal so only this assembly fills it in,
    /// and an instance built from the registry alone keeps ProcessID 0 and Process null.
    /// </summary>
    public class AppInstance
    {
        public bool IsInstalled { get; internal set; }
        public int ProcessID { get; internal set; }
        public Process Process { get; internal set; }
        public string ExeFilePath { get; internal set; }

        public string AppName { get; }

        public AppInstance(string name = "")
        {
            this.AppName = name;
            this.ProcessID = 0;
            this.Process = null;
            this.IsInstalled = false;

        }
    }

    public static class ApplicationUtils
    {
        private const string QQMusic_Command_key_URI = @"SOFTWARE\Classes\Directory\shell\QQMusic.1.Play\Command";
        private const string KUGOU_SUBKEY_URI = @"kugou";
        private const string NeteastCloudMusic_SUBKEY_URI = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\cloudmusic.exe";

        private const string XiaMiMusic_SUBKEY_URI = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\Xiami\path";

        private const string EXE_NAME_XiaMi = "XiamiPC.exe";
        private const string EXE_NAME_QQMusic = "QQMusic.exe";
        private const string EXE_NAME_NeteastCloudMusic = "cloudmusic.exe";
        private const string EXE_NAME_KuGou = "KuGou.exe";

        private const string APP_NAME_XiaMi = "虾米音乐";
        private const string APP_NAME_QQMusic = "QQ音乐";
        private const string APP_NAME_NeteastCloudMusic = "网易云音乐";
        private const string APP_NAME_KuGou = "酷狗音乐";

        public static AppInstance GetApp_QQMusic()
        {
            var runningAppInstances = FindApp(EXE_NAME_QQMusic, APP_NAME_QQMusic);
            return ChooseAppInstance(GetAppInstalledInfo_QQMusic(),
                runningAppInstances);
        }
        public static AppInstance GetApp_KuGou()
        {
            var runningAppInstances = FindApp(EXE_NAME_KuGou, APP_NAME_KuGou);
            return ChooseAppInstance(GetAppInstalledInfo_KuGou(),
                runningAppInstances);
        }
        public static AppInstance GetApp_XiaMi()
        {
            var runningAppInstances = FindApp(EXE_NAME_XiaMi,
                APP_NAME_XiaMi);
            return ChooseAppInstance(GetAppInstalledInfo_XiaMiMusic(),
                runningAppInstances);

        }
        public static AppInstance GetApp_NeteaseCloudMusic()
        {
            var runningAppInstances = FindApp(EXE_NAME_NeteastCloudMusic,
                APP_NAME_NeteastCloudMusic);
            return ChooseAppInstance(GetAppInstalledInfo_NeteastCloudMusic(),
                runningAppInstances);
        }

        /// <summary>
        /// There are four outcomes. With nothing installed and nothing running it returns null, and
        /// with nothing installed it returns the first running process. Installed but not running
        /// gives the registry record. Otherwise a running process with the same path, compared
        /// case-insensitively via ToLower, replaces that record. For example, installed
        /// C:\App\Player.exe and running c:\app\player.exe yields the running instance with its
        /// ProcessID, while a running copy elsewhere leaves the registry record. If several running
        /// instances match, the last in enumeration order wins because the loop keeps overwriting
        /// app.
        /// </summary>
        public static AppInstance ChooseAppInstance(AppInstance appInstall,
            IEnumerable<AppInstance> appsRunning)
        {
            if (appInstall == null)
            {
                if (appsRunning is null || appsRunning.Count() <= 0)
                {
                    return null;
                }

                return appsRunning.ElementAt(0);
            }
            else
            {
                if (appsRunning is null || appsRunning.Count() <= 0)
                {
                    return appInstall;
                }

                AppInstance app = appInstall;
                foreach (AppInstance a in appsRunning)
                {
                    if (a.ExeFilePath.ToLower() == appInstall.ExeFilePath.ToLower())
                    {
                        app = a;
                    }
                }
                return app;
            }

        }

        /// <summary>
        /// Process.GetProcessesByName expects a name without the .exe extension, so the extension
        /// is stripped here before EnumeProcess.
        /// </summary>
        public static IEnumerable<AppInstance> FindApp(string appExeName, string appName)
        {
            return EnumeProcess(Path.GetFileNameWithoutExtension(appExeName),
                appName);
        }

        public static IEnumerable<AppInstance> EnumeProcess(string appExeName, string appName)
        {
            List<AppInstance> appList = new List<AppInstance>();
            Process[] processes = Process.GetProcessesByName(appExeName);
            foreach (Process process in processes)
            {
                // Reading MainModule can throw for processes this one cannot inspect, such as
                // those with a different bitness or higher privileges. Those are logged and left
                // out, so the result may be shorter than the matching process list.
                try
                {
                    AppInstance app = new AppInstance(appName);
                    app.IsInstalled = true;
                    app.ProcessID = process.Id;
                    app.Process = process;
                    app.ExeFilePath = process.MainModule.FileName;
                    appList.Add(app);
                }
                catch (Exception ex)
                {
                    L.error("Open process get MainModuleFailed." + "ProcessName=" + process.ProcessName + " Error=" + ex.Message);
                }
            }
            return appList;
        }

        /// <summary>
        /// Opens the key read-only and returns its value only when it is stored as a string kind
        /// (REG_SZ). A missing key or a value of another kind gives null, and an empty valName
        /// addresses the key's default value. A missing value makes GetValueKind throw, which the
        /// catch logs and also turns into null.
        /// </summary>
        public static string GetValueOfRegistryKey_String(RegistryKey root, string regKey, string valName)
        {
            try
            {
                RegistryKey key = root.OpenSubKey(regKey, false);
                if (key == null)
                {
                    return null;
                }
                if (key.GetValueKind(valName) != RegistryValueKind.String)
                {
                    return null;
                }
                return (key.GetValue(valName) as string);
            }
            catch (Exception ex)
            {
                L.error("Get Reg key value failed." + "key=" + regKey + " value=" + valName + " Ex=" + ex.GetType().ToString());
                return null;
            }
        }


        /// <summary>
        /// Null or empty registry data means not installed and returns null. Otherwise the raw
        /// registry string becomes ExeFilePath unchanged, so callers that read a command line or a
        /// folder must still trim it.
        /// </summary>
        public static AppInstance FindAppFromReg(string appName, RegistryKey root, string subkey,
            string valueName)
        {
            string regLoc = GetValueOfRegistryKey_String(
                root, subkey,
                valueName);
            if (string.IsNullOrEmpty(regLoc))
            {
                return null;
            }
            else
            {
                return new AppInstance(appName) { ExeFilePath = regLoc, IsInstalled = true };
            }
        }

        /// <summary>
        /// Removes every occurrence of c one at a time by repeated IndexOf and Remove. For example,
        /// "C:\P\a.exe" with its surrounding quote marks and c set to '"' becomes C:\P\a.exe. A
        /// string without c comes back unchanged.
        /// </summary>
        public static string StringRemoveAll(string src, char c)
        {
            while (true)
            {
                int nIndex = src.IndexOf(c);
                if (nIndex >= 0 && nIndex < src.Length)
                {
                    src = src.Remove(nIndex, 1);
                }
                else
                    break;
            }
            return src;
        }

        /// <summary>
        /// Reads the default value of a shell command key under HKEY_LOCAL_MACHINE, which holds a
        /// full command line rather than a bare path.
        /// </summary>
        public static AppInstance GetAppInstalledInfo_QQMusic()
        {
            AppInstance app = FindAppFromReg(APP_NAME_QQMusic, Registry.LocalMachine,
            QQMusic_Command_key_URI, "");
            if (app == null || string.IsNullOrEmpty(app.ExeFilePath))
            {
                return null;
            }
            // Cuts the command line just after the executable name, then strips quotes. For a
            // command "C:\P\Name.exe" /arg "%1", where Name.exe is EXE_NAME_QQMusic, the substring
            // ends right after Name.exe with only its leading quote left, and StringRemoveAll then
            // drops that quote to give C:\P\Name.exe.
            int indexOfEXEName = app.ExeFilePath.IndexOf(EXE_NAME_QQMusic);
            app.ExeFilePath = app.ExeFilePath.Substring(0, indexOfEXEName + EXE_NAME_QQMusic.Length);
            app.ExeFilePath = StringRemoveAll(app.ExeFilePath, '"');
            return app;
        }

        /// <summary>
        /// Takes the "URL Protocol" value of a protocol key under HKEY_CLASSES_ROOT as the
        /// executable path, with no trimming applied.
        /// </summary>
        public static AppInstance GetAppInstalledInfo_KuGou()
        {
            return FindAppFromReg("酷狗", Registry.ClassesRoot,
            KUGOU_SUBKEY_URI, "URL Protocol");
        }

        /// <summary>
        /// Uses the App Paths convention, where the key's default value is the executable's full
        /// path, so no trimming is needed.
        /// </summary>
        public static AppInstance GetAppInstalledInfo_NeteastCloudMusic()
        {
            return FindAppFromReg(APP_NAME_NeteastCloudMusic, Registry.LocalMachine,
            NeteastCloudMusic_SUBKEY_URI, "");
        }

        /// <summary>
        /// The InstallPath value names a folder, so EXE_NAME_XiaMi is appended with Path.Combine.
        /// Quotes are removed first so they do not end up inside the combined path.
        /// </summary>
        public static AppInstance GetAppInstalledInfo_XiaMiMusic()
        {
            AppInstance app = FindAppFromReg("虾米", Registry.LocalMachine,
            XiaMiMusic_SUBKEY_URI, "InstallPath");

            if (app == null || string.IsNullOrEmpty(app.ExeFilePath))
            {
                return null;
            }

            app.ExeFilePath = StringRemoveAll(app.ExeFilePath, '"');
            app.ExeFilePath = System.IO.Path.Combine(app.ExeFilePath, EXE_NAME_XiaMi);

            return app;
        }
    }
}
