// Stand-in for CefSharp's process-wide Cef entry point (a renderer, not rebuilt): only the members the project calls.
using System;

namespace CefSharp {
    /// <summary>Settings handed to Cef.Initialize.</summary>
    public abstract class CefSettingsBase {
        public string CachePath { get; set; }
        public string Locale { get; set; }
        public string UserAgent { get; set; }
    }

    public static class Cef {
        /// <summary>True between Initialize and Shutdown.</summary>
        public static bool IsInitialized { get; private set; }

        /// <summary>The settings of the running instance.</summary>
        public static CefSettingsBase Settings { get; private set; }

        /// <summary>Starts the browser process once; a second call while running returns false.</summary>
        public static bool Initialize(CefSettingsBase settings) {
            if (settings == null) {
                throw new ArgumentNullException(nameof(settings));
            }
            if (IsInitialized) {
                return false;
            }
            Settings = settings;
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
