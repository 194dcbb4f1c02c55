// Stand-in for Stylet's Screen (Stylet is not served by NuGet): only the members the project calls.
// Its non-view members touch no WPF type; the view is kept as object and cast only in View's getter.
using System;
using System.Windows;

namespace Stylet {
    /// <summary>
    /// A view model with a view (set by WindowManager or View.Model) and a close lifecycle:
    /// OnViewLoaded when the view has loaded, OnClose once when its window closes or RequestClose is called.
    /// </summary>
    public class Screen : PropertyChangedBase {
        private object view;
        private bool closed;

        /// <summary>Closes the window that shows this screen; set by WindowManager.</summary>
        internal Action<bool?> CloseHandler { get; set; }

        /// <summary>The view attached to this screen, or null.</summary>
        public UIElement View => (UIElement)view;

        internal void AttachView(object newView) {
            view = newView;
            closed = false;
        }

        internal void ViewLoaded() {
            OnViewLoaded();
        }

        /// <summary>Runs the close lifecycle once; called when the window closes.</summary>
        internal void CloseScreen() {
            if (closed) {
                return;
            }
            closed = true;
            CloseHandler = null;
            OnClose();
        }

        /// <summary>Called when the view has loaded.</summary>
        protected virtual void OnViewLoaded() {
        }

        /// <summary>Called once when the screen closes.</summary>
        protected virtual void OnClose() {
        }

        /// <summary>
        /// Closes the window that shows this screen (with the dialog result when it is a dialog);
        /// a screen shown in no window is closed at once.
        /// </summary>
        public virtual void RequestClose(bool? dialogResult = null) {
            Action<bool?> handler = CloseHandler;
            if (handler != null) {
                handler(dialogResult);
            } else {
                CloseScreen();
            }
        }
    }
}
