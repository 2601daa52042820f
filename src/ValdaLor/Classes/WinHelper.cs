/*
 * Declares a private binding to the Windows MapWindowPoints function, which converts a point,
 * passed by reference, between two windows' coordinate spaces.
 */
using System;
using System.Runtime.InteropServices;

namespace ValdaLor.Classes
{
    public partial class WinHelper
    {
        [DllImport("user32.dll", EntryPoint = "MapWindowPoints", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern int NativeMapWindowPoints(
            IntPtr hWndFrom, IntPtr hWndTo, [In, Out] ref System.Drawing.Point pt, int cPoints);

    }
}
