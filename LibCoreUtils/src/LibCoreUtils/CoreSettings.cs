/*
 * Wraps an MMKVComponent key-value store behind typed get and set methods. Load initializes MMKV
 * storage at the given directory and must run before Create builds any instance. Create is the
 * only way to get an instance because the constructor is private. Each instance holds its own
 * MMKVComponent, either the default store or one named by id, and every getter takes a fallback
 * value for keys that are absent.
 */
using MMKVWrapper;

namespace LibCoreUtils
{
    public class CoreSettings
    {
        private MMKVComponent _mmkv;

        private CoreSettings()
        {
        }

        /// <summary>
        /// Returns true unconditionally, so the result carries no success information.
        /// </summary>
        static public bool Load(string appStoragePath)
        {
            MMKVComponent.init(appStoragePath);
            return true;
        }

        static public CoreSettings Create(string id)
        {
            CoreSettings self = new CoreSettings();
            // A null or empty id selects MMKV's default store, and any other id opens a separate
            // named store, so values written under one id are not read back under another.
            if (string.IsNullOrEmpty(id))
            {
                self._mmkv = new MMKVComponent();
            }
            else
            {
                self._mmkv = new MMKVComponent(id);
            }
            return self;
        }

        public void SetIntValue(string key, int value)
        {
            _mmkv.set(value, key);
        }

        public int GetIntValue(string key, int defaultValue)
        {
            return _mmkv.getInt32(key, defaultValue);
        }

        public void SetStringValue(string key, string value)
        {
            _mmkv.set(value, key);
        }

        public string GetStringValue(string key, string defaultValue)
        {
            string val = _mmkv.getString(key);
            // An empty stored string is treated like a missing key: after setting "" for a key,
            // reading it back yields defaultValue rather than "".
            if (string.IsNullOrEmpty(val))
            {
                return defaultValue;
            }
            else
            {
                return val;
            }
        }

        public void SetBoolValue(string key, bool value)
        {
            _mmkv.set(value, key);
        }

        public bool GetBoolValue(string key, bool defaultValue)
        {
            return _mmkv.getBool(key, defaultValue);
        }

        public long GetLongValue(string key, long defaultValue)
        {
            return _mmkv.getInt64(key, defaultValue);
        }

        public void SetLongValue(string key, long value)
        {
            _mmkv.set(value, key);
        }
    }
}
