/*
 * Process-wide front end over one ServiceLoader, which holds registrations, and one ServiceMgr,
 * which loads, starts and tracks running services. Init must run before any other call, because
 * both objects are created there. Calling Init again replaces them, dropping the earlier
 * registrations and running set. Registration calls go to the loader; lookups, start and stop go
 * to the manager.
 */
using Log;
using Stylet;
using System;

namespace LibCore.Service {
    /// <summary>
    /// 解耦Usage
    ///
    /// //服务注册
    /// ServiceCenter.Instance.RegisterService(typeof(xx), "service name");
    ///
    /// //获取服务
    /// ServiceCenter.Instance.getService&lt;xx&gt;();
    ///
    /// //开启服务
    /// ServiceCenter.Instance.startService(typeof(xx));
    ///
    /// //关闭服务
    /// ServiceCenter.Instance.stopService(typeof(xx));
    ///
    /// 测试环境Usage
    /// 继承AbsServiceRegister,实现不同环境下服务依赖的不同
    /// ServiceCenter.Instance.RegisterService(new TestServiceRegister());
    ///
    /// </summary>
    public class ServiceCenter {
        private static readonly ServiceCenter instance = new ServiceCenter();

        private ServiceMgr mServiceMsg;

        private ServiceLoader mServiceLoader;

        static ServiceCenter() {
        }

        private ServiceCenter() {
        }

        public static ServiceCenter Instance {
            get {
                return instance;
            }
        }
                
        /// <summary>
        /// App启动时需要Init(),退出时需要DeInit
        /// </summary>
        /// <param name="enableTestMode">true 使用测试服务 DebugMode</param>
        public void Init(bool enableTestMode) {
            // The manager gets this loader so that a lookup for a service that isn't running can
            // load it from these registrations.
            mServiceLoader = new ServiceLoader(enableTestMode);
            mServiceMsg = new ServiceMgr(mServiceLoader);
        }

        public void DeInit() {
            // This only calls onStop on running services; registrations are kept.
            mServiceMsg.StopAll();
        }

        private void initWorker(string name) {
        }

        public void RegisterService(AbsServiceRegister register) {
            this.mServiceLoader.RegisterServices(register);
        }

        /// <summary>
        /// 可以在Service开始之前动态注册服务
        ///
        /// 注意现在伴随着已经注册的服务的开启
        /// </summary>
        /// <param name="key"></param>
        /// <param name="servicePath"></param>
        /// <returns></returns>
        public bool RegisterService(Type key, string servicePath) {
            return this.mServiceLoader.RegisterService(key, servicePath);
        }

        public bool UnregisterService(Type key) {
            return this.mServiceLoader.UnregisterService(key);
        }

        public T getService<T>() {
            // Returns null when the manager has no started service for T.
            return (T)this.mServiceMsg.getService(typeof(T));
        }

        public bool startService(Type key) {
            return this.mServiceMsg.startService(key);
        }

        public bool stopService(Type key) {
            return this.mServiceMsg.stopService(key);
        }

        public void onForeground() {
            // Runs synchronously on the caller's thread, unlike onLogin and onLogout.
            this.mServiceMsg.onForeground();
        }

        public void onBackground() {
            this.mServiceMsg.onBackground();
        }

        public void onLogin() {
            // The work is posted, not invoked, so this returns before services are notified. The
            // callbacks run on the UI thread.
            Execute.PostToUIThread(() => {
                L.info("OnLogin");
                mServiceMsg.onLogin();
            });
        }

        public void onLogout() {
            Execute.PostToUIThread(() => {
                L.info("onLogout");
                mServiceMsg.onLogout();
            });
        }

    }
}
