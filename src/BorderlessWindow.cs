/*
 * Removes the title bar, sizing border and caption buttons from the window behind a handle and
 * stretches it over the monitor that holds it. It reads the window's style through user32, clears
 * the frame bits, then repositions the window with a frame-change flag so the new style takes
 * effect.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Crysis_Wars_Launcher
{
    static class BorderlessWindow
    {
        /// <summary>
        /// Index that makes GetWindowLong and SetWindowLong read and write the window's style bits.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_CAPTION = 0x00C00000;
        private const int WS_THICKFRAME = 0x00040000;
        private const int WS_SYSMENU = 0x00080000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_FRAMECHANGED = 0x0020;
        private const uint SWP_SHOWWINDOW = 0x0040;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        // Strips the caption and frame of a window and sizes it to the screen it is on
        public static void MakeWindowBorderless(IntPtr handle)
        {
            // the game has no main window yet
            if (handle == IntPtr.Zero)
            {
                return;
            }

            int frame = WS_CAPTION | WS_THICKFRAME | WS_SYSMENU | WS_MINIMIZEBOX | WS_MAXIMIZEBOX;
            int style = GetWindowLong(handle, GWL_STYLE);
            // A window that already lacks every frame bit is left alone, so calling this again
            // after a success neither restyles nor resizes it.
            if ((style & frame) == 0)
            {
                return;
            }

            SetWindowLong(handle, GWL_STYLE, style & ~frame);
            Rectangle bounds = Screen.FromHandle(handle).Bounds;
            // SWP_FRAMECHANGED makes Windows recompute the non-client area for the new style, and
            // with SWP_NOZORDER the zero insert-after handle is ignored.
            SetWindowPos(handle, IntPtr.Zero, bounds.X, bounds.Y, bounds.Width, bounds.Height, SWP_NOZORDER | SWP_FRAMECHANGED | SWP_SHOWWINDOW);
        }
    }
}
