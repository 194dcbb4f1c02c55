/*
 * Both calls fill a FLASHWINFO with the window's handle and pass it to the Win32 FlashWindowEx;
 * only the flags differ.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace DrateZo.Pages.BaseModule.Utils
{
    /// <summary>
    /// Flashes a window's taskbar button until Stop (or until the window comes to the front).
    /// </summary>
    public static class FlashWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            /// <summary>
            /// This must hold the struct's own size, which Flash sets after the struct is built.
            /// </summary>
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_STOP = 0;
        private const uint FLASHW_ALL = 3;
        /// <summary>
        /// Combined with FLASHW_ALL, the caption and taskbar button flash until the window reaches
        /// the foreground.
        /// </summary>
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        public static bool Start(Window window)
        {
            return Flash(window, FLASHW_ALL | FLASHW_TIMERNOFG);
        }

        public static bool Stop(Window window)
        {
            return Flash(window, FLASHW_STOP);
        }

        private static bool Flash(Window window, uint flags)
        {
            // uCount is the largest value, and a dwTimeout of 0 uses the default cursor blink
            // rate.
            var info = new FLASHWINFO
            {
                hwnd = new WindowInteropHelper(window).Handle,
                dwFlags = flags,
                uCount = uint.MaxValue,
                dwTimeout = 0
            };
            info.cbSize = (uint)Marshal.SizeOf(info);
            return FlashWindowEx(ref info);
        }
    }
}
