using System.Drawing;

namespace ValdaLor.Properties
{
    /// <summary>
    /// The small toolbar images ControlTools.SetToolStripImage puts on list toolbars. The image
    /// files are not in the repository: each loader returns a blank (transparent) 32x32 image.
    /// </summary>
    internal static class ImageResources
    {
        /// <summary>
        /// A new bitmap on each call; every caller gets its own instance and disposes it.
        /// </summary>
        private static Bitmap Blank()
        {
            // 32x32 with no pixel set, so every pixel is fully transparent.
            return new Bitmap(32, 32);
        }

        internal static Bitmap LoadImage01() => Blank();
        internal static Bitmap LoadImage02() => Blank();
        internal static Bitmap LoadImage03() => Blank();
        internal static Bitmap LoadImage04() => Blank();
        internal static Bitmap LoadImage05() => Blank();
        internal static Bitmap LoadImage06() => Blank();
        internal static Bitmap LoadImage07() => Blank();
        internal static Bitmap LoadImage08() => Blank();
        internal static Bitmap LoadImage09() => Blank();
        internal static Bitmap LoadImage10() => Blank();
        internal static Bitmap LoadImage11() => Blank();
        internal static Bitmap LoadImage12() => Blank();
        internal static Bitmap LoadImage13() => Blank();
        internal static Bitmap LoadImage14() => Blank();
        internal static Bitmap LoadImage15() => Blank();
        internal static Bitmap LoadImage16() => Blank();
        internal static Bitmap LoadImage17() => Blank();
        internal static Bitmap LoadImage18() => Blank();
        internal static Bitmap LoadImage19() => Blank();
        /// <summary>
        /// There is no LoadImage20 and no LoadImage29; the numbering skips them.
        /// </summary>
        internal static Bitmap LoadImage21() => Blank();
        internal static Bitmap LoadImage22() => Blank();
        internal static Bitmap LoadImage23() => Blank();
        internal static Bitmap LoadImage24() => Blank();
        internal static Bitmap LoadImage25() => Blank();
        internal static Bitmap LoadImage26() => Blank();
        internal static Bitmap LoadImage27() => Blank();
        internal static Bitmap LoadImage28() => Blank();
        internal static Bitmap LoadImage30() => Blank();
        internal static Bitmap LoadImage31() => Blank();
        internal static Bitmap LoadImage32() => Blank();
        internal static Bitmap LoadImage33() => Blank();
        internal static Bitmap LoadImage34() => Blank();
        internal static Bitmap LoadImage35() => Blank();
        internal static Bitmap LoadImage36() => Blank();
        internal static Bitmap LoadImage37() => Blank();
        internal static Bitmap LoadImage38() => Blank();
        internal static Bitmap LoadImage39() => Blank();
    }
}
