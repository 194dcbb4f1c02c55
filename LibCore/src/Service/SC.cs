/*
 * Static shortcuts to the ServiceCenter singleton, for getting a service by type and starting one
 * by key.
 */
using System;

namespace LibCore.Service {
    /// <summary>
    /// 服务更改管理
    /// 类似Android 7.0 上的服务化框架
    /// </summary>
    public class SC {
        public static T Get<T>() {
            return ServiceCenter.Instance.getService<T>();
        }

        public static bool Start(Type key) {
            return ServiceCenter.Instance.startService(key);
        }
    }
}
