/*
 * A settable, process-wide Stylet window manager for static access.
 */
using Stylet;

namespace LibCore {
    public class WindowMgr {

        public static IWindowManager WindowManager  { set; get; }
    }
}
