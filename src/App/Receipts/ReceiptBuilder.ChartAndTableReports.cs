/*
 * Builds two printable reports as strings: a chart-only one and a table one that may also carry a
 * chart. Both are assembled by joining fragments fetched from StringTable by number with values
 * from Utils.DisplayData and the caller's data. Each starts with BuildPageHeader2, which picks a
 * font set, logo size and size texts from isTwo and hands the fonts and a size text back through
 * out parameters. After the body, each calls display.Read(), may add a phone/address block, then
 * appends BuildPageFooter(sizeText) and a closing fragment. Shown values pass through
 * DateFormatter.ConvertDigitsByLanguage before insertion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using ValdaLor.Classes;
using static ValdaLor.Classes.Chart;
using ValdaLor.Code;
using ReceiptPrinting;
using PersianDateUtilities;
using SwaeoA7x5FVaEiLqbf;

namespace App.Receipts
{
    internal partial class ReceiptBuilder : PrintTemplates
    {

        /// <summary>
        /// Returns one fixed fragment, which BuildPageHeader2 places between fragments 380736 and
        /// 380858.
        /// </summary>
        private static string GetStyleBlock()
        {
            return StringTable.StringTable.GetText(223178);
        }

        /// <summary>
        /// The out fontAll is used by callers as: [1] phone text, [2] address text, [3] title,
        /// heading and extra-row cells, [4] passed to DescribeFont. The out sizeText goes unchanged
        /// to BuildPageFooter, so header and footer always come from the same isTwo choice.
        /// </summary>
        public static string BuildPageHeader2(bool isTwo, out Font[] fontAll, out string sizeText)
        {
            DisplayInfo display = Utils.DisplayData;
            // Fonts[0..4] are read on every call, even when isTwo is false and this array is
            // replaced, so display.Fonts needs at least five entries always and ten when isTwo is
            // false.
            fontAll = new Font[5]{
               display.Fonts[0],
               display.Fonts[1],
               display.Fonts[2],
               display.Fonts[3],
               display.Fonts[4],
            };
            // Text 3234 is sizeText1 here but becomes sizeText in the false branch, so the same
            // fragment fills a different slot depending on isTwo.
            string sizeText1 = StringTable.StringTable.GetText(3234);
            sizeText = StringTable.StringTable.GetText(3198);
            string aSize = display.LogoSizeA4;
            string sizeText2 = StringTable.StringTable.GetText(27986);
            // The false branch replaces all four choices at once: Fonts[5..9], LogoSizeA5 and
            // texts 3252, 3234 and 21218 instead of 3234, 3198 and 27986.
            if (isTwo == false)
            {
                fontAll = new Font[5]{
                    display.Fonts[5],
                    display.Fonts[6],
                    display.Fonts[7],
                    display.Fonts[8],
                    display.Fonts[9],
                    };
                sizeText1 = StringTable.StringTable.GetText(3252);
                sizeText = StringTable.StringTable.GetText(3234);
                aSize = display.LogoSizeA5;
                sizeText2 = StringTable.StringTable.GetText(21218);
            }
            // Built after the branch so the header content reflects the chosen font set and logo
            // size.
            string fonts = PrintTemplates.BuildHeaderContent(fontAll, aSize);
            StringBuilder sb = new StringBuilder();
            sb.Append(StringTable.StringTable.GetText(28060));

            sb.Append(StringTable.StringTable.GetText(28244));
            // Display colours are wrapped between fixed fragments; the first three close with
            // 28344, the later ones with 28706.
            sb.Append(StringTable.StringTable.GetText(28264) + display.BackColorEven + StringTable.StringTable.GetText(28344));
            sb.Append(StringTable.StringTable.GetText(28354) + display.BackColorOdd + StringTable.StringTable.GetText(28344));
            sb.Append(StringTable.StringTable.GetText(28432) + display.Line + StringTable.StringTable.GetText(28344));
            sb.Append(StringTable.StringTable.GetText(219362));
            sb.Append(StringTable.StringTable.GetText(219440));
            sb.Append(StringTable.StringTable.GetText(220088));
            sb.Append(StringTable.StringTable.GetText(31496));
            sb.Append(StringTable.StringTable.GetText(28614) + display.BackColorHeader + StringTable.StringTable.GetText(28706));
            sb.Append(StringTable.StringTable.GetText(219716) + display.BackColorHeader + StringTable.StringTable.GetText(28706));

            sb.Append(StringTable.StringTable.GetText(28718) + display.BackColorTitle + StringTable.StringTable.GetText(28706));
            sb.Append(StringTable.StringTable.GetText(219804) + display.BackColorTitle + StringTable.StringTable.GetText(28706));
            sb.Append(StringTable.StringTable.GetText(31748));
            sb.Append(StringTable.StringTable.GetText(219856) + display.BackColorHeader + StringTable.StringTable.GetText(28706));
            sb.Append(StringTable.StringTable.GetText(219908) + display.BackColorTitle + StringTable.StringTable.GetText(28706));
            sb.Append(StringTable.StringTable.GetText(219996) + display.BackColorOdd + StringTable.StringTable.GetText(28706));
            sb.Append(StringTable.StringTable.GetText(28810));
            // Only a PrintDateColor setting of exactly 1 switches to text 28864; every other value
            // keeps 28830. The local variable shares the setting's name but holds a text fragment.
            string PrintDateColor = StringTable.StringTable.GetText(28830);
            if (display.PrintDateColor == 1)
            {
                PrintDateColor = StringTable.StringTable.GetText(28864);
            }
            sb.Append(StringTable.StringTable.GetText(380736));
            sb.Append(GetStyleBlock());
            sb.Append(StringTable.StringTable.GetText(380858));

            sb.Append(StringTable.StringTable.GetText(29032));
            // sizeText2 and sizeText1 are inserted here and again on the next-but-one line, so
            // both rows carry the same size texts; the session's BackupFolder value is also
            // inserted.
            sb.Append(StringTable.StringTable.GetText(29204) + sizeText2 + StringTable.StringTable.GetText(29230) + sizeText1 + StringTable.StringTable.GetText(29430) + AppSession.SessionSettings.BackupFolder + StringTable.StringTable.GetText(29474));
            sb.Append(StringTable.StringTable.GetText(29530) + fonts + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29204) + sizeText2 + StringTable.StringTable.GetText(29230) + sizeText1 + StringTable.StringTable.GetText(29640) + PrintDateColor + StringTable.StringTable.GetText(29652));

            // The date/time part is added only when PrintDate is 2. Today's date is formatted by
            // language, the time by a format string from text 29712, and both have their digits
            // converted.
            if (display.PrintDate == 2)
            {
                sb.Append(StringTable.StringTable.GetText(29660) + DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(DateTime.Today)) + StringTable.StringTable.GetText(29696) + DateFormatter.ConvertDigitsByLanguage(DateTime.Now.ToString(StringTable.StringTable.GetText(29712))));
            }
            // These two fragments close the header part opened above.
            sb.Append(StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29726));
            return sb.ToString();
        }

        /// <summary>
        /// num becomes the title and head.Count is inserted into the title fragment. Unlike
        /// BuildTableReport, charts goes to BuildChartMarkup even when it is empty; head must be
        /// non-null.
        /// </summary>
        public static string BuildChartReport(string num, List<string> head, List<ChartData> charts, bool isTwo, ChartModel ChartM, int maxChartDay)
        {
            DisplayInfo display = Utils.DisplayData;

            string sizeText;

            Font[] fontAll;

            StringBuilder sb = new StringBuilder();

            sb.Append(BuildPageHeader2(isTwo, out fontAll, out sizeText));

            int headCount = head.Count;
            sb.Append(StringTable.StringTable.GetText(29756) + PrintTemplates.DescribeFont(fontAll[4]) + StringTable.StringTable.GetText(29850));

            // The title text num has its digits converted and is set in fontAll[3], the same font
            // used for table headings.
            sb.Append(StringTable.StringTable.GetText(29856) + headCount.ToString() + StringTable.StringTable.GetText(177148) + PrintTemplates.FormatFontText(fontAll[3], DateFormatter.ConvertDigitsByLanguage(num)) + StringTable.StringTable.GetText(29902));

            sb.Append(StringTable.StringTable.GetText(29976));

            sb.Append(BuildChartMarkup(head, charts, ChartM, maxChartDay, isTwo));
            // Called after the body and before Tel and Address are checked, on the same
            // DisplayInfo reference fetched at the start of this method.
            display.Read();

            // A setting value of 3 for Tel or Address adds the bottom block; any other value
            // leaves that item out, and if neither is 3 the whole block is skipped. Each item is
            // followed by fragment 29696, the same fragment that joins date and time in the
            // header.
            if (display.Tel == 3 || display.Address == 3)
            {
                string bottomInfo = "";
                if (display.Tel == 3)
                {
                    bottomInfo += PrintTemplates.FormatFontText(fontAll[1], DateFormatter.ConvertDigitsByLanguage(display.TelText)) + StringTable.StringTable.GetText(29696);
                }
                if (display.Address == 3)
                {
                    bottomInfo += PrintTemplates.FormatFontText(fontAll[2], display.AddressText) + StringTable.StringTable.GetText(29696);
                }
                sb.Append(StringTable.StringTable.GetText(29996));

                sb.Append(StringTable.StringTable.GetText(30098) + bottomInfo + StringTable.StringTable.GetText(29626));

                sb.Append(StringTable.StringTable.GetText(29726));
            }

            // sizeText is the value BuildPageHeader2 picked for this isTwo.
            sb.Append(PrintTemplates.BuildPageFooter(sizeText));
            sb.Append(StringTable.StringTable.GetText(24616));

            return sb.ToString();
        }

        /// <summary>
        /// Builds a header row from head, one row per lineAll entry, an optional extra row from
        /// OnlyPrinter, then the chart only if charts has items, followed by the same bottom block
        /// and footer as BuildChartReport.
        /// </summary>
        public static string BuildTableReport(string num, List<string> head, List<string[]> lineAll, string[] OnlyPrinter, bool isTwo, List<ChartData> charts, ChartModel ChartM, int maxChartDay)
        {
            DisplayInfo display = Utils.DisplayData;
            string sizeText;
            Font[] fontAll;

            StringBuilder sb = new StringBuilder();
            sb.Append(BuildPageHeader2(isTwo, out fontAll, out sizeText));
            int headCount = head.Count;

            sb.Append(StringTable.StringTable.GetText(29756) + PrintTemplates.DescribeFont(fontAll[4]) + StringTable.StringTable.GetText(29850));
            sb.Append(StringTable.StringTable.GetText(177130));

            sb.Append(StringTable.StringTable.GetText(29856) + headCount.ToString() + StringTable.StringTable.GetText(177148) + PrintTemplates.FormatFontText(fontAll[3], DateFormatter.ConvertDigitsByLanguage(num)) + StringTable.StringTable.GetText(29902));
            sb.Append(StringTable.StringTable.GetText(29926));
            // One heading cell per head entry, in order, each with its digits converted and set in
            // fontAll[3].
            foreach (string c in head)
            {
                sb.Append(StringTable.StringTable.GetText(177178) + PrintTemplates.FormatFontText(fontAll[3], DateFormatter.ConvertDigitsByLanguage(c)) + StringTable.StringTable.GetText(29626));
            }
            sb.Append(StringTable.StringTable.GetText(29950));
            sb.Append(StringTable.StringTable.GetText(177212));

            // Every row is walked for lineAll[0].Length columns, so each row needs at least as
            // many entries as the first; extra entries are ignored. An empty lineAll skips the
            // loop and never reads lineAll[0].
            foreach (string[] b in lineAll)
            {
                sb.Append(StringTable.StringTable.GetText(29926));
                for (int i = 0; i < lineAll[0].Length; i++)
                {
                    // A cell containing fragment 221212 is appended exactly as given; any other
                    // cell, including null, goes through digit conversion first.
                    if (b[i] != null && b[i].Contains(StringTable.StringTable.GetText(221212)))
                    {
                        sb.Append(StringTable.StringTable.GetText(29964) + b[i] + StringTable.StringTable.GetText(29626));
                    }
                    else
                    {
                        sb.Append(StringTable.StringTable.GetText(29964) + DateFormatter.ConvertDigitsByLanguage(b[i]) + StringTable.StringTable.GetText(29626));
                    }
                }
                sb.Append(StringTable.StringTable.GetText(29950));
            }
            // OnlyPrinter[0] is the row's first cell and entries from index 1 are the rest; any
            // entry other than "", null included, counts. Example: head has 5 items and
            // OnlyPrinter is {"x","a","","b"}, so the count is 2, 3 is inserted into the first
            // cell, then cells a and b follow. If the count reaches head.Count, the whole row is
            // left out.
            if (OnlyPrinter != null)
            {
                int onlyPrinterCount = 0;
                for (int z = 1; z < OnlyPrinter.Length; z++)
                {
                    if (OnlyPrinter[z] != "")
                    {
                        onlyPrinterCount++;
                    }
                }
                if (headCount - onlyPrinterCount > 0)
                {
                    sb.Append(StringTable.StringTable.GetText(29856) + (headCount - onlyPrinterCount).ToString() + StringTable.StringTable.GetText(177232) + PrintTemplates.FormatFontText(fontAll[3], DateFormatter.ConvertDigitsByLanguage(OnlyPrinter[0])) + StringTable.StringTable.GetText(29626));
                    for (int k = 1; k < OnlyPrinter.Length; k++)
                    {
                        if (OnlyPrinter[k] != "")
                        {
                            sb.Append(StringTable.StringTable.GetText(177178) + PrintTemplates.FormatFontText(fontAll[3], DateFormatter.ConvertDigitsByLanguage(OnlyPrinter[k])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    sb.Append(StringTable.StringTable.GetText(29950));
                }

            }
            // Closes the table part whether or not the extra row was written.
            sb.Append(StringTable.StringTable.GetText(29976));

            // charts must be non-null; an empty list adds no chart markup at all.
            if (charts.Count > 0)
            {
                sb.Append(BuildChartMarkup(head, charts, ChartM, maxChartDay, isTwo));
            }
            // Same order as in BuildChartReport: Read runs before the Tel and Address checks.
            display.Read();

            if (display.Tel == 3 || display.Address == 3)
            {
                string bottomInfo = "";
                if (display.Tel == 3)
                {
                    bottomInfo += PrintTemplates.FormatFontText(fontAll[1], DateFormatter.ConvertDigitsByLanguage(display.TelText)) + StringTable.StringTable.GetText(29696);
                }
                if (display.Address == 3)
                {
                    bottomInfo += PrintTemplates.FormatFontText(fontAll[2], display.AddressText) + StringTable.StringTable.GetText(29696);
                }
                sb.Append(StringTable.StringTable.GetText(29996));

                sb.Append(StringTable.StringTable.GetText(30098) + bottomInfo + StringTable.StringTable.GetText(29626));
                sb.Append(StringTable.StringTable.GetText(29726));
            }

            // Footer and closing fragment end the document, in the same order as BuildChartReport.
            sb.Append(PrintTemplates.BuildPageFooter(sizeText));
            sb.Append(StringTable.StringTable.GetText(24616));

            return sb.ToString();
        }

    }
}
