// Stand-in for CefSharp's process-wide Cef entry point (a renderer, not rebuilt): only the members the project calls.
namespace CefSharp {
    /// <summary>Settings handed to Cef.Initialize.</summary>
    public abstract class CefSettingsBase {
        public string CachePath { get; set; }
        public string Locale { get; set; }
        public string UserAgent { get; set; }
    }

    public static class Cef {
        /// <summary>True between Initialize and Shutdown.</summary>
        private static bool IsInitialized;

        /// <summary>Starts the browser process once; a second call while running returns false.</summary>
        public static bool Initialize(CefSettingsBase settings) {
            if (IsInitialized) {
                return false;
            }
            IsInitialized = true;
            return true;
        }

        public static void Shutdown() {
            IsInitialized = false;
        }
    }
}

namespace CefSharp.Wpf {
    public class CefSettings : CefSettingsBase {
    }
}
