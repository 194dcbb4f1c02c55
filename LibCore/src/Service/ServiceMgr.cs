/*
 * Owns the services that are running, keyed by type. It loads missing ones through ServiceLoader
 * and counts starts and stops as references. A start calls onStart synchronously and files the
 * service in the running map. It then posts the foreground/background and login hooks to the UI
 * thread, so a service started later still learns the current state. A stop releases one reference
 * and tears the service down only when the count reaches zero. It also fans app-wide foreground
 * and login changes out to every running service. The start and stop paths hold plock; the state
 * broadcasts don't.
 */
using Stylet;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace LibCore.Service {
    public class ServiceMgr {
        private ServiceLoader mServiceLoader;
        /// <summary>
        /// Becomes true after the first onLogin, so later onLogin calls turn into onReLogin until
        /// onLogout clears it.
        /// </summary>
        private volatile bool mIsLogin = false;
        /// <summary>
        /// Starts false, so a service started before any onForeground gets onBackground in its
        /// lifecycle call.
        /// </summary>
        private bool mIsForeground = false;

        /// <summary>
        /// 正在运行的服务
        /// </summary>
        private Dictionary<Type, IXService> mRunningServices = new Dictionary<Type, IXService>();

        private Dictionary<Type, Type> mServiceImplMap = new Dictionary<Type, Type>();

        private object plock = new object();
        /// <summary>
        /// Threshold in milliseconds; a slower onStart is logged as a warning.
        /// </summary>
        private static int MAX_SERVICE_ON_START_TIME = 200;
        private static int COLOR_GRAY = -1;
        private static int COLOR_BLACK = 1;

        public ServiceMgr(ServiceLoader serviceLoader) {
            mServiceLoader = serviceLoader;
        }

        #region 状态传回 ----- 前后台 登录登出
        public void onForeground() {
            // Repeated calls are ignored, so services get one onForeground per change.
            if (mIsForeground) {
                return;
            }
            mIsForeground = true;
            foreach (KeyValuePair<Type, IXService> entry in mRunningServices) {
                try {
                    entry.Value.onForeground();
                } catch (Exception e) {
                    // Each service is wrapped on its own, so one that throws doesn't skip the
                    // rest.
                    LibCoreUtils.CoreUtils.crashIfDebug(e, "onLogin Exception");
                }
            }
        }

        public void onBackground() {
            if (!mIsForeground) {
                return;
            }
            mIsForeground = false;
            foreach (KeyValuePair<Type, IXService> entry in mRunningServices) {
                try {
                    entry.Value.onBackground();
                } catch (Exception e) {
                    LibCoreUtils.CoreUtils.crashIfDebug(e, "onLogin Exception");
                }
            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        public void onLogin() {
            // Iterating a copy of the keys means a service started from a callback doesn't alter
            // the collection being walked, and that service isn't notified in this pass.
            var keys = new List<Type>(mRunningServices.Keys);
            for (int i = 0; i < keys.Count; i++) {
                IXService service = mRunningServices[keys[i]];
                try {
                    // For example, calling onLogin twice gives each service onLogin and then
                    // onReLogin; after onLogout, the next call is onLogin again.
                    if (mIsLogin) {
                        service.onReLogin();
                    } else {
                        service.onLogin();
                    }
                } catch (Exception e) {
                    LibCoreUtils.CoreUtils.crashIfDebug(e, "onLogin Exception");
                }
            }

            mIsLogin = true;
        }

        /// <summary>
        /// 退出
        /// </summary>
        public void onLogout() {
            // Cleared before the loop, so lifecycle calls that run after this point send no
            // onLogin.
            mIsLogin = false;
            foreach (KeyValuePair<Type, IXService> entry in mRunningServices) {
                try {
                    entry.Value.onLogout();
                } catch (Exception e) {
                    LibCoreUtils.CoreUtils.crashIfDebug(e, "onLogout Exception");
                }
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        public void StopAll() {
            // Only onStop is called here; started flags, counts and the running map stay as they
            // are.
            foreach (KeyValuePair<Type, IXService> entry in mRunningServices) {
                entry.Value.onStop();
            }
        }
        #endregion

        public IXService getService(Type key) {

            IXService service = rawGetService(key);

            // Fast path, without the lock, for a service that is already running.
            if (service != null && service.isStarted()) {
                return service;
            }

            bool start = false;
            lock (plock) {
                // Checked again under the lock, since another thread may have started the service
                // between the first check and the lock.
                service = rawGetService(key);
                if (null == service) {
                    // Loading creates a new, unstarted instance, or returns null if the key isn't
                    // registered.
                    service = mServiceLoader.loadService(key);
                }

                // start is always false here, so this branch always runs. It starts the service or
                // retains it, then release undoes that retain, so a lookup does not add a
                // reference. An unregistered key loads no service and ends as not started.
                if (!start) {
                    startService(service);
                    service?.release();
                }

                // For example, a registered key that isn't running is loaded, realStartService
                // retains it to 1 and files it, and release brings the count to 0. The service
                // stays running and is returned.
                start = service != null && service.isStarted();
            }

            if (!start) {
                Log.L.warn(this, "service (%s) hadn't started", key);
                return null;
            }

            return service;
        }

        /// <summary>
        /// 根据Key 开启服务
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool startService(Type key) {
            lock (plock) {
                IXService service = rawGetAndLoadService(key);//如果service没有start, 就会被load
                if (null == service) {
                    Log.L.warn(this, "start service (%s) fail:service is null", key);
                    return false;
                }

                // Taking plock again here is fine, because Monitor locks are reentrant on the same
                // thread.
                return startService(service);
            }
        }

        private bool startService(IXService service) {

            lock (plock) {
                if (null == service) {
                    Log.L.warn(this, "start service (%s) fail:service is null", service);
                    return false;
                }

                // A service that is already running just gains a reference; onStart isn't called
                // again.
                if (service.isStarted()) {
                    service.retain();
                    return true;
                }

                return realStartService(service);
            }
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool stopService(Type key) {
            lock (plock) {
                IXService service = rawGetService(key);
                if (null == service) {
                    Log.L.warn(this, "stop service (%s) fail:service is null", key);
                    return false;
                }

                // This drops one reference; the service keeps running while others still hold one.
                realStopService(service);
                return true;
            }
        }

        /// <summary>
        /// get and load if absent
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private IXService rawGetAndLoadService(Type key) {
            IXService service = rawGetService(key);
            if (null == service) {
                service = mServiceLoader.loadService(key);
            }

            return service;
        }

        /// <summary>
        /// get service only from the running service map
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private IXService rawGetService(Type key) {
            // Only running services are found here; a registered but unstarted service gives null.
            if (mRunningServices.ContainsKey(key)) {
                return mRunningServices[key];
            }

            return null;
        }

        private bool realStartService(IXService service) {

            // When reached through startService(IXService), which returns early for started
            // services, this check is always true.
            if (!service.isStarted()) {
                try {
                    Stopwatch watch = Stopwatch.StartNew();
                    service.onStart();
                    watch.Stop();
                    var cost = watch.ElapsedMilliseconds;
                    if (cost > MAX_SERVICE_ON_START_TIME) {
                        Log.L.warn(this, "service {0} onStart() takes long time( {1} ms)", service, cost);
                    }

                    // The hooks are posted, so onStart finishes and the service is filed before
                    // onForeground/onBackground or onLogin run.
                    callLifeCycle(service);
                } catch (Exception e) {
                    LibCoreUtils.CoreUtils.crashIfDebug(e, "[ServiceMgr]start service {0} catch exception:{1}", service, e);
                }

                // If onStart threw and crashIfDebug returned, the service is still marked started.
                service.setStarted(true);
            }

            service.retain();
            // The key is the one ServiceLoader stored, which is the requested type. Dictionary.Add
            // throws ArgumentException if that key is already present.
            mRunningServices.Add(service.getKey(), service);
            return true;
        }

        private void callLifeCycle(IXService service) {
            // This runs later on the UI thread, so it reads mIsForeground and mIsLogin as they are
            // at that time, not as they were at start.
            Execute.PostToUIThread(() => {
                doCallLifeCycle(service);
            });
        }

        private void doCallLifeCycle(IXService service) {
            Stopwatch watch = Stopwatch.StartNew();
            if (mIsForeground) {
                service.onForeground();
            } else {
                service.onBackground();
            }

            if (mIsLogin) {
                service.onLogin();
            }
            watch.Stop();
            var cost = watch.ElapsedMilliseconds;
            // Lifecycle work over 100 ms is logged as a warning; anything faster is logged at
            // debug level.
            if (cost > 100) {
                Log.L.warn(this, "doCallLifeCycle:{0} cost:{1} ms", service, cost);
            } else {
                Log.L.debug(this, "doCallLifeCycle:{0} cost:{1} ms", service, cost);
            }
        }

        private void realStopService(IXService service) {
            service.release();
            recycleService(service);
        }

        private void recycleService(IXService service) {
            // For example, two starts give 2. The first stop leaves 1 and the service keeps
            // running. The second reaches 0, so the service stops, its started flag is cleared and
            // it leaves the map, and the next lookup loads a new instance.
            if (0 >= service.getDependCount()) {
                service.onStop();
                service.setStarted(false);
                mRunningServices.Remove(service.getKey());
            }
        }
    }
}
