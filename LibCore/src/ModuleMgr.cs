/*
 * Holds modules in a static list, in the order they were registered. Init calls OnStart on each
 * and DeInit calls OnStop. Get<T> returns the first module whose runtime type is exactly T, so
 * subclasses don't match; it returns default(T) if none does.
 */
using System.Collections;

namespace LibCore {
    public class ModuleMgr {
        /// <summary>
        /// 注册服务组件
        /// </summary>
        /// <param name="module"></param>
        public static void Register(IBaseModule module) {
            // No duplicate check is made, so a module added twice is started and stopped twice.
            sModuleList.Add(module);
        }

        static IList sModuleList = new ArrayList();

        /// <summary>
        /// 启动模块
        /// </summary>
        public static void Init() {
            foreach (IBaseModule module in sModuleList) {
                module.OnStart();
            }
        }

        /// <summary>
        /// 停止模块
        /// </summary>
        public static void DeInit() {
            foreach (IBaseModule module in sModuleList) {
                module.OnStop();
            }
        }

        public static T Get<T>() {
            foreach (IBaseModule module in sModuleList) {
                if (module.GetType() == typeof(T))
                    return (T)module;
            }
            return default(T);
        }
    }
}
