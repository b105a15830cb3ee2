/*
 * Toggles the close command of a WPF window's system menu through user32, greying it out and
 * enabling it again. SourceInitialized and Close are meant to be called as a pair on the same
 * window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace RegistModule.Helper
{
    /// <summary>
    /// Greys out the close (×) item of a window's system menu, and enables it again on close.
    /// </summary>
    public class Win32API
    {
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_BYCOMMAND = 0x0;
        private const uint MF_GRAYED = 0x1;
        private const uint MF_ENABLED = 0x0;

        private readonly Window _window;

        public Win32API(Window window)
        {
            _window = window;
        }

        public void SourceInitialized()
        {
            // Needs the window's native handle, so it must run once the source is initialized.
            // Before that, WindowInteropHelper reports a zero handle.
            EnableMenuItem(GetSystemMenu(new WindowInteropHelper(_window).Handle, false), SC_CLOSE, MF_BYCOMMAND | MF_GRAYED);
        }

        public void Close()
        {
            // Passing false to GetSystemMenu returns the window's current menu rather than
            // resetting it to the default one.
            EnableMenuItem(GetSystemMenu(new WindowInteropHelper(_window).Handle, false), SC_CLOSE, MF_BYCOMMAND | MF_ENABLED);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
    }
}
