/*
 * Builds one printable report as a single string by concatenating markup fragments fetched from
 * the string table by number around the caller's title, header cells, data rows and optional extra
 * rows. The page header call supplies the fonts and the footer text that later steps reuse, so it
 * runs first. Each text cell passes through digit conversion and, for most cells, font formatting.
 * The column count taken from the header decides how wide the merged cells in the title, span,
 * summary and time rows are.
 */
using System.Text;
using System.Drawing;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using System.Drawing.Printing;

using ValdaLor.Code;
using ReceiptPrinting;
using PersianDateUtilities;

namespace App.Receipts
{
    internal partial class ReceiptBuilder : PrintTemplates
    {
        /// <summary>
        /// 创建表格的HTML源码
        /// </summary>
        /// <param name="title">表格标题</param>
        /// <param name="Head">表格头数据</param>
        /// <param name="Data">表格数据(每行按第1行的列数输出)</param>
        /// <param name="color">表格尾的汇总行(第1项为合并单元格的文字，其余为""的项目不输出)</param>
        /// <param name="bIsTable">是否用表格布局</param>
        /// <param name="span">表格头下的附加行(第1项为合并单元格的文字，其余逐列输出)</param>
        /// <param name="dt">表格尾的时间区(前一半为右对齐的标签，后一半为对应的内容)</param>
        /// <returns>表格的HTML源码</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildPrintableReport(string title, List<string> Head, List<string[]> Data,
            string[] color, bool bIsTable, string[] span, string[] dt)
        {
            DisplayInfo iniDisplay = ValdaLor.Code.Utils.DisplayData;

            string strFoot = "";
            // This initial array is replaced by the out argument of the header call; the fonts
            // used below come from that call.
            Font[] fontS = new Font[5];
            StringBuilder strDetail = new StringBuilder();

            strDetail.Append(PrintTemplates.BuildPageHeader(bIsTable, out fontS, out strFoot));

            // Every merged-cell width below is computed from this count.
            int columnCount = Head.Count;
            strDetail.Append(StringTable.StringTable.GetText(29756) + PrintTemplates.DescribeFont(fontS[4]) + StringTable.StringTable.GetText(29850));
            strDetail.Append(StringTable.StringTable.GetText(177130));

            // The title row spans all columns.
            strDetail.Append(StringTable.StringTable.GetText(29856) + columnCount + StringTable.StringTable.GetText(177148) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.StringTable.GetText(29902));
            strDetail.Append(StringTable.StringTable.GetText(29926));
            {
                foreach (string Column in Head)
                {
                    strDetail.Append(StringTable.StringTable.GetText(177178) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(Column)) + StringTable.StringTable.GetText(29626));
                }
            }
            strDetail.Append(StringTable.StringTable.GetText(29950));
            strDetail.Append(StringTable.StringTable.GetText(177212));

            //头的前置区
            if (span != null)
            {
                // The first span entry is merged so that it and the remaining entries fill the
                // row: with 5 columns and 3 entries it spans 3 and two single cells follow. If the
                // remaining entries alone already reach or exceed the column count, the whole row
                // is left out.
                int nSolutionCount = span.Length - 1;

                if ((columnCount - nSolutionCount) > 0)
                {
                    strDetail.Append(StringTable.StringTable.GetText(29856) + (columnCount - nSolutionCount) + StringTable.StringTable.GetText(177232) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(span[0])) + StringTable.StringTable.GetText(29626));

                    for (int i = 1; i < span.Length; i++)
                    {
                        strDetail.Append(StringTable.StringTable.GetText(177178) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(span[i])) + StringTable.StringTable.GetText(29626));
                    }
                    strDetail.Append(StringTable.StringTable.GetText(29950));
                }
            }

            //正文
            foreach (string[] item in Data)
            {
                strDetail.Append(StringTable.StringTable.GetText(29926));
                // Every row is written with the first row's length, so each row must have at least
                // that many entries. Unlike header cells, body cells get digit conversion but no
                // font formatting.
                for (int i = 0; i < Data[0].Length; i++)
                {
                    strDetail.Append(StringTable.StringTable.GetText(29964) + DateFormatter.ConvertDigitsByLanguage(item[i]) + StringTable.StringTable.GetText(29626));
                }
                strDetail.Append(StringTable.StringTable.GetText(29950));
            }
            //尾的前置区
            if (color != null)
            {
                // Only non-empty entries after the first count toward the width: with 5 columns
                // and {"Total", "", "12", "3"} the count is 2, so the label spans 3 columns and
                // the empty entry produces no cell.
                int nSolutionCount = 0;
                for (int i = 1; i < color.Length; i++)
                {
                    if (color[i] != "")
                    {
                        nSolutionCount++;
                    }
                }

                if ((columnCount - nSolutionCount) > 0)
                {
                    strDetail.Append(StringTable.StringTable.GetText(29856) + (columnCount - nSolutionCount) + StringTable.StringTable.GetText(177232) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(color[0])) + StringTable.StringTable.GetText(29626));

                    for (int i = 1; i < color.Length; i++)
                    {
                        if (color[i] != "")
                        {
                            strDetail.Append(StringTable.StringTable.GetText(177178) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(color[i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    strDetail.Append(StringTable.StringTable.GetText(29950));
                }
            }

            //尾的时间区
            if (dt != null)
            {
                // Each row pairs an entry from the first half of the array with the entry at the
                // same position in the second half. With 4 entries, index 0 pairs with 2 and index
                // 1 with 3. With an odd length, the last entry is never printed.
                for (int i = 0; i < dt.Length / 2; i++)
                {
                    strDetail.Append(StringTable.StringTable.GetText(29926));
                    // The label spans all but one column, leaving the last column for its value.
                    strDetail.Append(StringTable.StringTable.GetText(183536) + (columnCount - 1) + StringTable.StringTable.GetText(177232) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(dt[i])) + StringTable.StringTable.GetText(29626));
                    strDetail.Append(StringTable.StringTable.GetText(177178) + PrintTemplates.FormatFontText(fontS[3], DateFormatter.ConvertDigitsByLanguage(dt[i + dt.Length / 2])) + StringTable.StringTable.GetText(29626));
                    strDetail.Append(StringTable.StringTable.GetText(29950));
                }
            }

            strDetail.Append(StringTable.StringTable.GetText(29976));

            // The settings are reloaded here, so the check below sees the current stored values
            // rather than what the object held when it was fetched.
            iniDisplay.Read();
            // This block is added only when either setting equals 3.
            if (iniDisplay.Tel == 3 || iniDisplay.Address == 3)
            {
                string strPrintingTime = "";
                // The telephone text gets digit conversion and the second font. The address text
                // below uses the third font and is not converted.
                if (iniDisplay.Tel == 3) strPrintingTime += PrintTemplates.FormatFontText(fontS[1], DateFormatter.ConvertDigitsByLanguage(iniDisplay.TelText)) + StringTable.StringTable.GetText(29696);
                if (iniDisplay.Address == 3) strPrintingTime += PrintTemplates.FormatFontText(fontS[2], iniDisplay.AddressText) + StringTable.StringTable.GetText(29696);

                strDetail.Append(StringTable.StringTable.GetText(29996));
                strDetail.Append(StringTable.StringTable.GetText(186264) + strPrintingTime + StringTable.StringTable.GetText(29626));
                strDetail.Append(StringTable.StringTable.GetText(29726));
            }

            // The footer text produced by the header call at the start is emitted here.
            strDetail.Append(PrintTemplates.BuildPageFooter(strFoot));
            strDetail.Append(StringTable.StringTable.GetText(24616));
            return strDetail.ToString();
        }
    }
}
