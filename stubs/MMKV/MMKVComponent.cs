// Stand-in for the MMKV key-value store (MMKVWrapper.MMKVComponent): a small working store, one
// file per id under the root given to init, holding typed values (int, long, bool, string).
// Each set rewrites the file, so values are read back by any instance opened later.
using System;
using System.Collections.Generic;
using System.IO;

namespace MMKVWrapper
{
    public class MMKVComponent
    {
        private const string DefaultId = "mmkv.default";
        private static string sRoot;

        private readonly string mPath;
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        /// <summary>Sets the storage root; must run before an instance is opened.</summary>
        public static void init(string rootDir)
        {
            sRoot = Path.Combine(rootDir, "mmkv");
            Directory.CreateDirectory(sRoot);
        }

        public MMKVComponent() : this(DefaultId)
        {
        }

        public MMKVComponent(string mmapID)
        {
            if (sRoot == null)
            {
                throw new InvalidOperationException("MMKVComponent.init has not been called");
            }
            mPath = Path.Combine(sRoot, mmapID);
            if (File.Exists(mPath))
            {
                Load();
            }
        }

        public bool set(int value, string key) { return Put(key, value); }
        public bool set(long value, string key) { return Put(key, value); }
        public bool set(bool value, string key) { return Put(key, value); }
        public bool set(string value, string key) { return Put(key, value); }

        public int getInt32(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public long getInt64(string key, long defaultValue = 0) { return Get(key, defaultValue); }
        public bool getBool(string key, bool defaultValue = false) { return Get(key, defaultValue); }
        public string getString(string key, string defaultValue = null) { return Get(key, defaultValue); }

        private T Get<T>(string key, T defaultValue)
        {
            lock (mValues)
            {
                object value;
                return mValues.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
            }
        }

        private bool Put(string key, object value)
        {
            lock (mValues)
            {
                if (value == null)
                {
                    mValues.Remove(key);
                }
                else
                {
                    mValues[key] = value;
                }
                Save();
            }
            return true;
        }

        // File: entry count, then per entry the key, a type tag and the value.
        private void Load()
        {
            using (var reader = new BinaryReader(File.OpenRead(mPath)))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = reader.ReadString();
                    switch (reader.ReadByte())
                    {
                        case 0: mValues[key] = reader.ReadInt32(); break;
                        case 1: mValues[key] = reader.ReadInt64(); break;
                        case 2: mValues[key] = reader.ReadBoolean(); break;
                        default: mValues[key] = reader.ReadString(); break;
                    }
                }
            }
        }

        /// <summary>
        /// Each set rewrites the whole file through a temporary file that is then moved over it,
        /// unlike MMKV, which appends each change to a memory-mapped file.
        /// </summary>
        private void Save()
        {
            string tmp = mPath + ".tmp";
            using (var writer = new BinaryWriter(File.Create(tmp)))
            {
                writer.Write(mValues.Count);
                foreach (var kv in mValues)
                {
                    writer.Write(kv.Key);
                    if (kv.Value is int) { writer.Write((byte)0); writer.Write((int)kv.Value); }
                    else if (kv.Value is long) { writer.Write((byte)1); writer.Write((long)kv.Value); }
                    else if (kv.Value is bool) { writer.Write((byte)2); writer.Write((bool)kv.Value); }
                    else { writer.Write((byte)3); writer.Write((string)kv.Value); }
                }
            }
            File.Move(tmp, mPath, true);
        }
    }
}
