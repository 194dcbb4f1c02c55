using LibCore;
using Stylet;

namespace DrateZo.Pages.BaseModule
{
    /// <summary>
    /// The pages' short name for the window manager that the start hands to WindowMgr.
    /// </summary>
    public class BaseMgr
    {
        public static IWindowManager WindowManager
        {
            get { return WindowMgr.WindowManager; }
        }
    }
}
