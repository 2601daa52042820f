// Stand-in for user32.dll's MapWindowPoints, which WinHelper imports and which Mono on Linux does
// not have (EntryPointNotFoundException: every mouse click while a ControlDropDown is open would
// end the program). On Windows the real function is called; elsewhere the point is mapped through
// the WinForms controls that own the two window handles (IntPtr.Zero = screen coordinates).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Classes
{
    public partial class WinHelper
    {
        /// <summary>
        /// Converts pt from the coordinates of window hWndFrom to those of hWndTo (cPoints must
        /// be 1). Returns the offset as MapWindowPoints does: x in the low word, y in the high.
        /// </summary>
        public static int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, ref Point pt, int cPoints)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return NativeMapWindowPoints(hWndFrom, hWndTo, ref pt, cPoints);
            }
            Point screen = ToScreen(hWndFrom, pt);
            Point mapped = screen;
            Control to = hWndTo == IntPtr.Zero ? null : Control.FromChildHandle(hWndTo);
            if (to != null)
            {
                mapped = to.PointToClient(screen);
            }
            int dx = mapped.X - pt.X;
            int dy = mapped.Y - pt.Y;
            pt = mapped;
            return (dx & 0xFFFF) | (dy << 16);
        }

        private static Point ToScreen(IntPtr hWnd, Point pt)
        {
            Control from = hWnd == IntPtr.Zero ? null : Control.FromChildHandle(hWnd);
            return from == null ? pt : from.PointToScreen(pt);
        }
    }
}
