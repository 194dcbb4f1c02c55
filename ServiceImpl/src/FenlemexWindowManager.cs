/*
 * Tracks open windows in a static dictionary keyed by any object the caller picks. Each entry
 * holds a view and its view model, so every instance of the service shares one registry. Entries
 * come only from AddWindow and leave through RemoveWindow. ShowWindow, SetWindowPosition and
 * ActiveWindow act on a registered view when its key is present; otherwise ShowWindow falls back
 * to WindowManager.ShowWindow with the given view model. The lookup methods return null for a null
 * or unknown key.
 */
using Log;
using LibCore;
using LibCore.Service;
using static LibCore.WindowMgr;
using ServiceApi.Utils;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Point = System.Drawing.Point;

namespace ServiceImpl
{
    class FenlemexWindowManager : AbsXService, IFenlemexWindowManager
    {
        /// <summary>
        /// Static, so entries outlive any one service instance. A key needs a stable Equals and
        /// GetHashCode, such as the string "RoomViewModel" that GetRoomWindow uses.
        /// </summary>
        static Dictionary<object, WindowData> WindowDic = new Dictionary<object, WindowData>();

        /// <summary>
        /// Returns a view model only when windowSymbol has a registered view after the show step. A
        /// null windowSymbol, or a key that is still unregistered, shows the window but returns
        /// null.
        /// </summary>
        public object ShowWindow(object viewModel, object windowSymbol, WindowState? windowState = null, Point? pt = null)
        {
            object modelObject = new object();


            if (windowSymbol == null)
            {
                if (viewModel == null)
                {
                    return null;
                }

                WindowManager.ShowWindow(viewModel);
                modelObject = viewModel;
            }
            else
            {
                // A registered window is reused: it is brought forward and its stored view model
                // is returned instead of the one passed in, which may then be null.
                if (WindowDic.ContainsKey(windowSymbol) && WindowDic[windowSymbol] != null && WindowDic[windowSymbol].View != null)
                {
                    WindowDic[windowSymbol].View.Activate();

                    if (windowState != null)
                    {
                        WindowDic[windowSymbol].View.WindowState = (WindowState)windowState;
                    }

                    modelObject = WindowDic[windowSymbol].ViewModel;
                }
                else
                {
                    if (viewModel == null)
                    {
                        return null;
                    }

                    WindowManager.ShowWindow(viewModel);

                    modelObject = viewModel;
                }
            }

            // Position and state below need a registered view. Nothing in this method adds an
            // entry, so a window shown through WindowManager is positioned here only if its key is
            // already in the dictionary.
            if ((windowSymbol == null) ||
                (WindowDic.ContainsKey(windowSymbol) && WindowDic[windowSymbol].View == null) ||
                !WindowDic.ContainsKey(windowSymbol))
            {
                return null;
            }

            if (pt != null)
            {
                // Point.IsEmpty is true when X and Y are both 0, so pt (0, 0) counts as no
                // position and leaves the window where it is, while (0, 5) is applied.
                if (!((Point)pt).IsEmpty)
                {
                    WindowDic[windowSymbol].View.Left = ((Point)pt).X;
                    WindowDic[windowSymbol].View.Top = ((Point)pt).Y;
                }
            }
            if (windowState != null)
            {
                WindowDic[windowSymbol].View.WindowState = (WindowState)windowState;
            }

            return modelObject;
        }

        public void SetWindowPosition(object windowSymbol, Point pt)
        {
            if (windowSymbol != null)
            {
                if (WindowDic.ContainsKey(windowSymbol) && WindowDic[windowSymbol].View != null)
                {
                    WindowDic[windowSymbol].View.Left = pt.X;
                    WindowDic[windowSymbol].View.Top = pt.Y;
                }
            }
        }

        /// <summary>
        /// Replaces any entry with the same key, so registering a key twice keeps the latest
        /// WindowData. A null key is ignored, and the ref parameters are not reassigned.
        /// </summary>
        public void AddWindow(ref object windowSymbol, ref WindowData windowdata)
        {
            if (windowSymbol == null)
            {
                return;
            }

            if (WindowDic.ContainsKey(windowSymbol))
            {
                WindowDic.Remove(windowSymbol);
            }
            WindowDic.Add(windowSymbol, windowdata);
        }

        public void RemoveWindow(object windowSymbol)
        {
            if (windowSymbol == null)
            {
                return;
            }

            if (WindowDic.ContainsKey(windowSymbol))
            {
                WindowDic.Remove(windowSymbol);
            }
        }

        public object FindWindow(object windowSymbol)
        {
            if ((windowSymbol == null) ||
                   (WindowDic.Count <= 0))
            {
                return null;
            }

            if (!WindowDic.ContainsKey(windowSymbol))
            {
                return null;
            }

            return WindowDic[windowSymbol].View;
        }

        public object GetWindowViewModel(object windowSymbol)
        {
            if ((windowSymbol == null) ||
             (WindowDic.Count <= 0))
            {
                return null;
            }
            if (!WindowDic.ContainsKey(windowSymbol))
            {
                return null;
            }

            return WindowDic[windowSymbol].ViewModel;
        }

        /// <summary>
        /// Without an entry under "RoomViewModel" this returns a new plain object, not null, so a
        /// caller cannot detect the missing window with a null check.
        /// </summary>
        public object GetRoomWindow()
        {
            object roomView = new object();
            if (WindowDic.ContainsKey("RoomViewModel"))
            {
                roomView = WindowDic["RoomViewModel"].View;
            }
            return roomView;
        }

        /// <summary>
        /// Because the default is Normal, a call without a state restores a minimized or maximized
        /// window after activating it.
        /// </summary>
        public void ActiveWindow(object windowSymbol, WindowState windowState = WindowState.Normal)
        {
            if (windowSymbol != null)
            {
                if (WindowDic.ContainsKey(windowSymbol) && WindowDic[windowSymbol] != null && WindowDic[windowSymbol].View != null)
                {
                    WindowDic[windowSymbol].View.Activate();
                    WindowDic[windowSymbol].View.WindowState = windowState;
                }
            }
        }

        /// <summary>
        /// Returns the stored entry itself, so changes a caller makes to it are seen by later
        /// lookups.
        /// </summary>
        public WindowData GetWindowData(object windowSymbol)
        {
            if ((windowSymbol == null) ||
                (WindowDic.Count <= 0))
            {
                return null;
            }

            if (!WindowDic.ContainsKey(windowSymbol))
            {
                return null;
            }

            return WindowDic[windowSymbol];
        }
    }
}
