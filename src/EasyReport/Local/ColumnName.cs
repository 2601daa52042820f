namespace EasyReport.Local
{
    /// <summary>
    /// The product card report's result columns (EasyReport.BL.Reports.SqlProductECReport),
    /// by the title each column has in the report; used in its ORDER BY.
    /// </summary>
    public static class ColumnName
    {
        public const string TarikhEN = "CardDate";
        public const string FishShomarehEn = "Number";
        public const string KalaNoeEn = "Category";
        public const string MoshakhasatAnbarFroshandehEn = "Shoper";
        public const string BarCodeEN = "Bar_Code";
        public const string BedeEn = "BedeAmerican";
        public const string BestankarEN = "BestanamkarAmerican";
        public const string MandeEN = "MandeAmerican";
        public const string MandeDesiEN = "NotAmerican";
    }
}
