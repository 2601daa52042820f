using System.Collections.Generic;

namespace DalroTor.Report.Local
{
    /// <summary>
    /// The texts of the product kardex report, by name.
    /// </summary>
    public static class LocalText
    {
        /// <summary>
        /// Every LocalTextName that is asked for needs an entry, because GetText uses the indexer
        /// and a missing name throws KeyNotFoundException. The Filter and Tafsili texts carry
        /// spaces because they are joined into one line, while the Label texts end at the colon.
        /// ExcelFileFilter follows the SaveFileDialog "text|pattern" form, and FontName is a font
        /// family, not display text.
        /// </summary>
        private static readonly Dictionary<LocalTextName, string> Texts = new Dictionary<LocalTextName, string>
        {
            { LocalTextName.Alert, "هشدار" },
            { LocalTextName.All, "همه" },
            { LocalTextName.ArticleFilter, "کالا: " },
            { LocalTextName.ArticleLabel, "کالا:" },
            { LocalTextName.Ascending, "صعودی" },
            { LocalTextName.CreateReport, "گزارش" },
            { LocalTextName.CreateReportToolTip, "ایجاد گزارش" },
            { LocalTextName.Descending, "نزولی" },
            { LocalTextName.EmptyColumns, "ستون‌های پیش‌فرض" },
            { LocalTextName.ExcelFileFilter, "Excel (*.xlsx)|*.xlsx" },
            { LocalTextName.ExcelFileName, "کاردکس کالا" },
            { LocalTextName.FontName, "Tahoma" },
            { LocalTextName.FromDate, "از تاریخ:" },
            { LocalTextName.FromDateFilter, "  از تاریخ: " },
            { LocalTextName.LastFilterAll, "همه" },
            { LocalTextName.LastFilterLabel, "مانده:" },
            { LocalTextName.LastFilterNegative, "منفی" },
            { LocalTextName.LastFilterNegativeAndZero, "منفی و صفر" },
            { LocalTextName.LastFilterPositive, "مثبت" },
            { LocalTextName.LastFilterPositiveAndZero, "مثبت و صفر" },
            { LocalTextName.LastFilterZero, "صفر" },
            { LocalTextName.MessageCreateExcel, "ابتدا گزارش را ایجاد کنید، سپس آن را در اکسل ذخیره کنید." },
            { LocalTextName.MessageCreatePDF, "ابتدا گزارش را ایجاد کنید، سپس آن را در PDF ذخیره کنید." },
            { LocalTextName.Order, "مرتب‌سازی" },
            { LocalTextName.OrderColumnTitle, "ستون" },
            { LocalTextName.OrderDirectionTitle, "جهت" },
            { LocalTextName.PageSetup, "تنظیم صفحه" },
            { LocalTextName.PaperSize1, "A4" },
            { LocalTextName.PaperSize2, "A5" },
            { LocalTextName.Period, "دوره:" },
            { LocalTextName.PeriodItem1, "دلخواه" },
            { LocalTextName.PeriodItem2, "امروز" },
            { LocalTextName.PeriodItem3, "دیروز" },
            { LocalTextName.PeriodItem4, "این هفته" },
            { LocalTextName.PeriodItem5, "هفته گذشته" },
            { LocalTextName.PeriodItem6, "این ماه" },
            { LocalTextName.PeriodItem7, "ماه گذشته" },
            { LocalTextName.PeriodItem8, "امسال" },
            { LocalTextName.Print, "چاپ" },
            { LocalTextName.PrintPreview, "پیش‌نمایش" },
            { LocalTextName.PrintPreviewToolTip, "پیش‌نمایش چاپ" },
            { LocalTextName.PrintToolTip, "چاپ گزارش" },
            { LocalTextName.ProductBarCode, "بارکد کالا" },
            { LocalTextName.ProductECKardeksReportTitle, "گزارش کاردکس کالا" },
            { LocalTextName.ProductName, "نام کالا" },
            { LocalTextName.SaveExcel, "اکسل" },
            { LocalTextName.SaveExcelToolTip, "ذخیره در اکسل" },
            { LocalTextName.SaveOrderAndColumns, "ذخیره ترتیب و ستون‌ها" },
            { LocalTextName.SaveOrderAndColumnsMessageDescription, "ترتیب و ستون‌های گزارش ذخیره شد." },
            { LocalTextName.SavePdf, "PDF" },
            { LocalTextName.SavePdfToolTip, "ذخیره در PDF" },
            { LocalTextName.SelectAll, "انتخاب همه" },
            { LocalTextName.SelectColumnAlertDescription, "دست کم یک ستون را انتخاب کنید." },
            { LocalTextName.SelectNone, "برداشتن همه" },
            { LocalTextName.ShowReport, "نمایش گزارش" },
            { LocalTextName.Tafsili, "  تفصیلی: " },
            { LocalTextName.TafsiliLabel, "تفصیلی:" },
            { LocalTextName.ToDate, "تا تاریخ:" },
            { LocalTextName.ToDateFilter, "  تا تاریخ: " },
        };

        /// <summary>
        /// This throws KeyNotFoundException for a name that has no entry, and never returns null.
        /// </summary>
        public static string GetText(LocalTextName name)
        {
            return Texts[name];
        }
    }
}
