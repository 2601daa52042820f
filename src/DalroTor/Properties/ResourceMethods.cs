using System.Drawing;

namespace DalroTor.Properties
{
    /// <summary>
    /// The images of Resources that the code calls as methods (see Resources), as blank bitmaps.
    /// </summary>
    internal class ResourceMethods
    {
        /// <summary>
        /// This class has only static members. The protected constructor allows no instances except
        /// through a subclass.
        /// </summary>
        protected ResourceMethods()
        {
        }

        /// <summary>
        /// Each call returns a new Bitmap of the given size, and the caller owns and disposes it. A
        /// new Bitmap's pixels are transparent.
        /// </summary>
        internal static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        /// <summary>
        /// The sizes follow the use: 16 for toolbar images, 32 for message-box icons, 48 for large
        /// buttons, 64 for the logo and 128 for photos. Code that lays out around these images
        /// relies on the sizes.
        /// </summary>
        internal static Bitmap PdfImage() => Blank(16, 16);
        internal static Bitmap ShowReportImage() => Blank(16, 16);
        internal static Bitmap ArrowDown() => Blank(16, 16);
        internal static Bitmap ArrowUp() => Blank(16, 16);
        internal static Bitmap BDh1snTDhr() => Blank(48, 48);
        internal static Bitmap BrowseImage() => Blank(16, 16);
        internal static Bitmap CheckAllIcon() => Blank(16, 16);
        internal static Bitmap QuestionIcon() => Blank(32, 32);
        internal static Bitmap CollapsePanel() => Blank(16, 16);
        internal static Bitmap CuU12uIGCe() => Blank(48, 48);
        internal static Bitmap PrintPreviewImage() => Blank(16, 16);
        internal static Bitmap NewRecordImage() => Blank(48, 48);
        internal static Bitmap DefaultColumnsIcon() => Blank(16, 16);
        internal static Bitmap DefaultPhoto() => Blank(128, 128);
        internal static Bitmap DeleteImage() => Blank(16, 16);
        internal static Bitmap diNSwT0dFw() => Blank(16, 16);
        internal static Bitmap SelectAllImage() => Blank(16, 16);
        internal static Bitmap ExcelIcon() => Blank(16, 16);
        internal static Bitmap ExpandPanel() => Blank(16, 16);
        internal static Bitmap WarningIcon() => Blank(32, 32);
        internal static Bitmap PrintSetupImage() => Blank(16, 16);
        internal static Bitmap GetLogo() => Blank(64, 64);
        internal static Bitmap PrintImage() => Blank(16, 16);
        internal static Bitmap StopIcon() => Blank(32, 32);
        internal static Bitmap AsteriskIcon() => Blank(32, 32);
        internal static Bitmap ApplyChangesImage() => Blank(16, 16);
        internal static Bitmap EditRecordImage() => Blank(48, 48);
        /// <summary>
        /// Icon.FromHandle does not take ownership of the HICON from GetHicon. Disposing the Icon
        /// leaves the handle in place, and the 32×32 Bitmap is not kept.
        /// </summary>
        internal static Icon MessageBoxFormIcon() => Icon.FromHandle(Blank(32, 32).GetHicon());
        internal static Bitmap ColumnSizeImage() => Blank(16, 16);
        internal static Bitmap InvertSelectionImage() => Blank(16, 16);
        internal static Bitmap NgKHTsCNGB() => Blank(16, 16);
        internal static Bitmap RefreshListImage() => Blank(16, 16);
        internal static Bitmap nSgHtN6ffx() => Blank(48, 48);
        internal static Bitmap PrintA5Image() => Blank(48, 48);
        internal static Bitmap PageSetupIcon() => Blank(16, 16);
        internal static Bitmap PdfIcon() => Blank(16, 16);
        internal static Bitmap UpArrowImage() => Blank(16, 16);
        internal static Bitmap PhotoImage() => Blank(128, 128);
        internal static Bitmap PickImage() => Blank(16, 16);
        internal static Bitmap PrintIcon() => Blank(16, 16);
        internal static Bitmap PrintPreviewIcon() => Blank(16, 16);
        internal static Bitmap PrintThermalImage() => Blank(48, 48);
        internal static Bitmap DeleteRecordImage() => Blank(48, 48);
        internal static Bitmap ReportButtonIcon() => Blank(16, 16);
        internal static Bitmap rhh1vHTwhq() => Blank(48, 48);
        internal static Bitmap ExclamationIcon() => Blank(32, 32);
        internal static Bitmap SaveSettingsIcon() => Blank(16, 16);
        internal static Bitmap SearchImage() => Blank(16, 16);
        internal static Bitmap ShowReportIcon() => Blank(16, 16);
        internal static Bitmap STNSXPlMje() => Blank(16, 16);
        internal static Bitmap ErrorIcon() => Blank(32, 32);
        internal static Bitmap DownArrowImage() => Blank(16, 16);
        internal static Bitmap UncheckAllIcon() => Blank(16, 16);
        internal static Bitmap MoreImage() => Blank(16, 16);
        internal static Bitmap uXI1jIeR9R() => Blank(48, 48);
        internal static Bitmap HandIcon() => Blank(32, 32);
        internal static Bitmap InformationIcon() => Blank(32, 32);
        internal static Bitmap ClearAllImage() => Blank(16, 16);
        internal static Bitmap SendSmsImage() => Blank(48, 48);
        internal static Bitmap ExportExcelImage() => Blank(16, 16);
    }
}
