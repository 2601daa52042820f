using System.Drawing;

namespace DalroTor.Properties
{
    /// <summary>
    /// The images of Resources that the code calls as methods (see Resources), as blank bitmaps.
    /// </summary>
    internal class ResourceMethods
    {
        protected ResourceMethods()
        {
        }

        internal static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Bitmap ai1HMJTCj1() => Blank(16, 16);
        internal static Bitmap amrSdOI8wX() => Blank(16, 16);
        internal static Bitmap ArrowDown() => Blank(16, 16);
        internal static Bitmap ArrowUp() => Blank(16, 16);
        internal static Bitmap BDh1snTDhr() => Blank(48, 48);
        internal static Bitmap BrowseImage() => Blank(16, 16);
        internal static Bitmap CheckAllIcon() => Blank(16, 16);
        internal static Bitmap QuestionIcon() => Blank(32, 32);
        internal static Bitmap CollapsePanel() => Blank(16, 16);
        internal static Bitmap CuU12uIGCe() => Blank(48, 48);
        internal static Bitmap D8DHetYLaE() => Blank(16, 16);
        internal static Bitmap d9C14dKSJn() => Blank(48, 48);
        internal static Bitmap DefaultColumnsIcon() => Blank(16, 16);
        internal static Bitmap DefaultPhoto() => Blank(128, 128);
        internal static Bitmap DeleteImage() => Blank(16, 16);
        internal static Bitmap diNSwT0dFw() => Blank(16, 16);
        internal static Bitmap EEQSTgkgDx() => Blank(16, 16);
        internal static Bitmap ExcelIcon() => Blank(16, 16);
        internal static Bitmap ExpandPanel() => Blank(16, 16);
        internal static Bitmap WarningIcon() => Blank(32, 32);
        internal static Bitmap Fs8H8Nk37h() => Blank(16, 16);
        internal static Bitmap GetLogo() => Blank(64, 64);
        internal static Bitmap GJEHci75Tw() => Blank(16, 16);
        internal static Bitmap StopIcon() => Blank(32, 32);
        internal static Bitmap AsteriskIcon() => Blank(32, 32);
        internal static Bitmap il2StsE9us() => Blank(16, 16);
        internal static Bitmap JS51EQ1Krx() => Blank(48, 48);
        internal static Icon KC2HGbMLHm() => Icon.FromHandle(Blank(32, 32).GetHicon());
        internal static Bitmap LviSsRUttN() => Blank(16, 16);
        internal static Bitmap moZSDlRvur() => Blank(16, 16);
        internal static Bitmap NgKHTsCNGB() => Blank(16, 16);
        internal static Bitmap nrvH79mX6J() => Blank(16, 16);
        internal static Bitmap nSgHtN6ffx() => Blank(48, 48);
        internal static Bitmap PrintA5Image() => Blank(48, 48);
        internal static Bitmap PageSetupIcon() => Blank(16, 16);
        internal static Bitmap PdfIcon() => Blank(16, 16);
        internal static Bitmap pg2S3DcpEW() => Blank(16, 16);
        internal static Bitmap PhotoImage() => Blank(128, 128);
        internal static Bitmap PickImage() => Blank(16, 16);
        internal static Bitmap PrintIcon() => Blank(16, 16);
        internal static Bitmap PrintPreviewIcon() => Blank(16, 16);
        internal static Bitmap PrintThermalImage() => Blank(48, 48);
        internal static Bitmap RCB1uqE3a3() => Blank(48, 48);
        internal static Bitmap ReportButtonIcon() => Blank(16, 16);
        internal static Bitmap rhh1vHTwhq() => Blank(48, 48);
        internal static Bitmap ExclamationIcon() => Blank(32, 32);
        internal static Bitmap SaveSettingsIcon() => Blank(16, 16);
        internal static Bitmap SearchImage() => Blank(16, 16);
        internal static Bitmap ShowReportIcon() => Blank(16, 16);
        internal static Bitmap STNSXPlMje() => Blank(16, 16);
        internal static Bitmap ErrorIcon() => Blank(32, 32);
        internal static Bitmap ujZFLHfueF() => Blank(16, 16);
        internal static Bitmap UncheckAllIcon() => Blank(16, 16);
        internal static Bitmap uQQSr1dCWn() => Blank(16, 16);
        internal static Bitmap uXI1jIeR9R() => Blank(48, 48);
        internal static Bitmap HandIcon() => Blank(32, 32);
        internal static Bitmap InformationIcon() => Blank(32, 32);
        internal static Bitmap xkiFHwpHYn() => Blank(16, 16);
        internal static Bitmap Xr5HdWrEGu() => Blank(48, 48);
        internal static Bitmap Y4b1VGKupY() => Blank(16, 16);
    }
}
