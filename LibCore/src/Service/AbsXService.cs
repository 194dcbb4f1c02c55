/*
 * Base class for services that ServiceMgr manages. It holds the lookup key that ServiceLoader
 * sets, a started flag that ServiceMgr sets and clears, and a dependency count. The lifecycle
 * hooks are empty virtuals for subclasses to override.
 */
using System;

namespace LibCore.Service {
    /// <summary>
    /// <p>registerService 后 会缓存到<code>ServiceLoader.mServicesMap</code>这个Map中</p>
    /// <p>可以通过getService()去初始化服务</p>
    /// </summary>
    public abstract class AbsXService : IXService {
        protected AbsXService() {
        }

        protected int INVALID_INT = -1;

        /// <summary>
        /// retain adds one and release subtracts one. ServiceMgr stops the service once a stop
        /// leaves the count at zero or below. For example, two starts give 2, so it takes two
        /// stops.
        /// </summary>
        private int mDependCount = 0;

        private Type mKey = null;

        private bool mStart = false;

        public Type getKey() {
            return this.mKey;
        }

        public void setKey(Type key) {
            this.mKey = key;
        }

        public bool isStarted() {
            return this.mStart;
        }

        public void setStarted(bool started) {
            this.mStart = started;
        }

        public virtual void onStart() { }

        public virtual void onStop() { }

        /// <summary>
        /// Virtual, so when a call goes through AbsXService a subclass override with the same
        /// name is reached.
        /// </summary>
        public virtual void onForeground() { }

        public virtual void onBackground() { }

        public virtual void onLogin() { }

        public virtual void onReLogin() { }

        public virtual void onLogout() { }

        public void retain() {
            mDependCount++;
            Log.L.debug(this, "retain %d", mDependCount);

        }

        public void release() {
            mDependCount--;
            Log.L.debug(this, "release %d", mDependCount);
        }

        public int getDependCount() {
            return this.mDependCount;
        }
    }
}
