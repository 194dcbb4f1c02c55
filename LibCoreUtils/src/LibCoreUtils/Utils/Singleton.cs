using System;

namespace LibCoreUtils.Utils
{
    /// <summary>
    /// One shared instance of T per process, made on first use (T may keep its constructor private).
    /// </summary>
    public static class Singleton<T> where T : class
    {
        private static readonly Lazy<T> instance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T getInstance()
        {
            return instance.Value;
        }
    }
}
