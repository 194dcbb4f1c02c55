// Stand-in for CefSharp's loading event arguments (a renderer, not rebuilt): only the members the project calls.
using System;

namespace CefSharp {
    public class LoadingStateChangedEventArgs : EventArgs {
        public LoadingStateChangedEventArgs(bool isLoading) {
            IsLoading = isLoading;
        }

        /// <summary>True while a page loads; false once it has finished.</summary>
        public bool IsLoading { get; }
    }

    /// <summary>The outcome of a script run in the page.</summary>
    public class JavascriptResponse {
        public bool Success { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }
}
