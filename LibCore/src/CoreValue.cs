using LibCoreUtils.Utils;
using Log;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Stylet;
using LibCoreUtils;

namespace LibCore {
    public class SettingLoadFailed : Exception {
        string _path = null;

        public SettingLoadFailed(string path) {
            _path = path;
        }
    }

    /// <summary>
    /// 常量类
    /// </summary>
    public class CoreValue {

        #region Setting define

        //设置存储
        const string APP_STORAGE_PATH = "DrateZo";

        // 域名设置:默认启动环境，用户可以修改配置文件
        const string SET_KEY_RUNENV = "LibCore.RunEnv";

        //〖O(∩_∩)O哈哈~每个设备都有一个的ID号〗
        const string SET_KEY_DEVICE_ID = "LibCore.DeviceId";

        #endregion
        #region 构造&单例
        private static readonly CoreValue instance = new CoreValue();

        private CoreSettings coreSettings = null;

        private CoreSettings _userSettings = null;

        private string _userSettingsUserId = null;

        private string mDeviceId;

        private CoreValue() {
            if (!Directory.Exists(AppStoragePath)) {
                Directory.CreateDirectory(AppStoragePath);
            }
            if (!CoreSettings.Load(AppStoragePath)) {
                throw new SettingLoadFailed(AppStoragePath);
            }
            coreSettings = CoreSettings.Create("");
            GenDeviceId();
            ChannelName = GetChannelName();
        }

        public static CoreValue Instance { get { return instance; } }

        #endregion

        #region 类属性
        public Assembly BootAssembly { get; set; }

        public bool IsDebuggable {
            get {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }

        public CoreSettings CoreSettings {
            get { return coreSettings; }
        }
        public CoreSettings UserSettings {
            get {
                var userId = UserID;
                if (string.IsNullOrEmpty(userId)) {
                    return coreSettings;
                }
                if (_userSettings == null || _userSettingsUserId != userId) {
                    _userSettings = CoreSettings.Create(userId);
                    _userSettingsUserId = userId;
                }
                return _userSettings;
            }
        }
        public RunEnv RunEnv {
            get {
                if (IsTestEnv()) {
                    //可修改
                    return (RunEnv)coreSettings.GetIntValue(SET_KEY_RUNENV, 0);
                } else {
                    return RunEnv.Product;
                }
            }
            set { coreSettings.SetIntValue(SET_KEY_RUNENV, (int)value); }
        }
        public string ProductName {
            get { return _ProductName; }
        }
        public string Version {
            get { return _version; }
            set {
                _version = value;
                try {
                    var ver = _version.Split('.');
                    VersionName = string.Format("{0}.{1}.{2}", ver[0], ver[1], ver[2]);
                    VersionCode = int.Parse(ver[3]);
                } catch (Exception e) {
                    //Debug下抛异常
                    CoreUtils.crashIfDebug(e, "Init Version Error");
                }
            }
        }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }

        /// <summary>
        /// 对外发布渠道
        /// </summary>
        public string ChannelName { get; }

        public Stylet.IEventAggregator EventAggregator { get; set; }
        #endregion

        #region 类方法
        public bool IsTestEnv() {
            return IsSnapshot || IsDebuggable;
        }

        public bool IsSnapshot { get; set; } = false;

        /// <summary>
        /// 设备Id
        /// </summary>
        public string DeviceId {
            get {
                return mDeviceId;
            }
        }

        private void GenDeviceId() {
            string deviceId = coreSettings.GetStringValue(SET_KEY_DEVICE_ID, "");
            if (string.IsNullOrEmpty(deviceId)) {
                deviceId = DeviceUtils.GetMacAddress();
                if (string.IsNullOrEmpty(deviceId)) {
                    deviceId = Guid.NewGuid().ToString();
                }
                coreSettings.SetStringValue(SET_KEY_DEVICE_ID, deviceId);
            }

            mDeviceId = deviceId;
        }

        const string _ChannelNameFileName = "PubChannel.txt";

        private string GetChannelNameFilePath() {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), _ChannelNameFileName);
        }

        private string GetChannelName() {
            try {
                return new StreamReader(GetChannelNameFilePath(), Encoding.UTF8).ReadToEnd().Replace("\r\n", "").Replace(" ", "");
            } catch (Exception ex) {
                L.error(string.Format("GetChannelName failed. Ex={0}", ex));
            }
            return "";
        }

        public string ClientDesc {
            get {
                return String.Concat("dratezo;", Environment.OSVersion, ";pc:pc;", VersionName, ";", VersionCode, ";");
            }
        }

        private string _version;
        private const string _ProductName = "氧气";
        public string UserID { get; set; }

        /// <summary>
        /// 程序存储目录
        /// </summary>
        public string AppStoragePath {
            get {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_STORAGE_PATH);
            }
        }

        /// <summary>
        /// 日志记录目录
        /// </summary>
        public string AppLogPath {
            get {
                return Path.Combine(AppStoragePath, "log");
            }
        }

        /// <summary>
        /// IM配置文件存储目录
        /// </summary>
        public string AppIMConfigPath {
            get {
                return Path.Combine(AppStoragePath, "IMConfig");
            }
        }

        public string AppTempVoicePath {
            get {
                return Path.Combine(AppStoragePath, "tempvoice");
            }
        }
        #endregion
    }
}
