/*
 * Keeps a map from a service key type to an implementation path, and creates instances from it by
 * reflection. RegisterServices takes a whole register object under a lock and picks its normal or
 * its test map. RegisterService and UnregisterService change the map directly, without that lock.
 * ServiceMgr calls loadService for keys that aren't running, and each call creates a new instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;


namespace LibCore.Service {
    /// <summary>
    /// <pre>
    /// loader service for runtime.
    ///
    /// this is for url registry service register map
    /// </pre>
    /// </summary>
    public class ServiceLoader {
        /// <summary>
        /// test and debug
        /// </summary>
        private bool mEnableTestMode = false;

        /// <summary>
        /// key is class Name which is the way getService
        /// value is class package Path which is the way to Load
        /// </summary>
        private Dictionary<Type, string> mServicesMap = new Dictionary<Type, string>();

        /// <summary>
        /// Only RegisterServices takes this lock.
        /// </summary>
        private readonly object syncLock = new object();

        public ServiceLoader(bool enableTestMode) {
            mEnableTestMode = enableTestMode;
        }

        /// <summary>
        /// 注册服务---服务的入口
        /// </summary>
        /// <param name="register"></param>
        public void RegisterServices(AbsServiceRegister register) {
            lock (syncLock) {
                var services = register.getServicesMap();
                // A null normal map ends registration, even in test mode where the test map would
                // have been used.
                if (null == services) {
                    return;
                }

                // The map is copied, so the loop below doesn't walk the register's own dictionary.
                var inJectServices = new Dictionary<Type, string>(services);
                if (mEnableTestMode) {    //使用测试服务注入
                    var map = register.getTestServicesMap();
                    if (map != null) {
                        // The test map replaces the normal one entirely; keys found only in the
                        // normal map are not registered.
                        inJectServices = map;
                    }
                }

                //注册开启服务
                if (inJectServices.Count > 0) {
                    foreach (var service in inJectServices) {
                        // Each entry is reported on its own, so a duplicate key fails only that
                        // entry.
                        if (RegisterService(service.Key, service.Value)) {
                            register.onRegisterSuccess(service.Key);
                        } else {
                            register.onRegisterFail(service.Key);
                        }
                    }
                }
            }

        }

        public bool RegisterService(Type key, string servicePath) {
            // A key can be registered only once; to register it again, call UnregisterService
            // first.
            if (mServicesMap.ContainsKey(key)) {
                Log.L.error(this, "registerService fail: %s had register before", key);
                return false;
            }

            try {
                mServicesMap.Add(key, servicePath);
            } catch (Exception e) {
                // If crashIfDebug returns, the entry is reported as failed.
                LibCoreUtils.CoreUtils.crashIfDebug(e, "registerService fail");
                return false;
            }

            return true;
        }

        public bool UnregisterService(Type key) {
            if (!mServicesMap.ContainsKey(key)) {
                Log.L.error(this, "unregisterService fail: %s hadn't register before", key);
                return false;
            }

            mServicesMap.Remove(key);
            return true;
        }

        /// <summary>
        /// 加载服务
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IXService loadService(Type name) {
            Log.L.info(this, "loadService %s", name);
            IXService service = null;

            //加载类名
            string servicePath = getServicePath(name);
            if (null != servicePath) {
                // The assembly name is the path up to its first dot, and the type is found by the
                // full path, case-sensitive. For example, "Foo.Services.Bar" loads assembly "Foo"
                // and creates Foo.Services.Bar with a public parameterless constructor. The path
                // must contain a dot.
                service = Assembly.Load(servicePath.Substring(0, servicePath.IndexOf("."))).CreateInstance(servicePath, false) as IXService;
                // The key is stored so ServiceMgr files the running instance under the type that
                // was requested.
                service.setKey(name);
            } else {
                // For an unregistered key, the method returns null.
                LibCoreUtils.CoreUtils.crashIfDebug("load %s service fail:Not Register ", name);
            }
            return service;
        }

        private string getServicePath(Type key) {
            string servicePath;
            return mServicesMap.TryGetValue(key, out servicePath) ? servicePath : null;
        }
    }
}
