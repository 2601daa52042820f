/*
 * Builds a markup receipt or report page as one string, assembled from fragments looked up by
 * numeric key in the string table, and maps names to other names through a fixed table of key
 * pairs. HTML wraps its body between BuildPageHeader and BuildPageFooter, which comes from
 * PrintTemplates. The header call hands back the fonts and the name that the body and footer then
 * use. Every label and value goes through FormatFontText, and most go through DateFormatter number
 * conversion first.
 */
using System.Collections.Generic;
using System.Drawing;
using PersianDateUtilities;
using ReceiptPrinting;

namespace Reports
{
    using Strings = StringTable.StringTable;

    internal class ReportBuilder : PrintTemplates
    {
        /// <summary>
        /// Each row pairs two string-table keys. ResolveAlias compares a name against the text of
        /// column 0 and returns the text of column 1, so the rows hold keys, not the texts
        /// themselves.
        /// </summary>
        private static readonly int[,] AliasTable =
        {
            { 8354, 78590 },
            { 150840, 196244 },
            { 152100, 196268 },
            { 151004, 196292 },
            { 17034, 120512 },
            { 150938, 120568 },
            { 154944, 120442 },
            { 16992, 196326 },
            { 152118, 196348 },
            { 152128, 196370 },
            { 16910, 196396 },
            { 154914, 153012 },
            { 152142, 196426 },
            { 152154, 196464 },
            { 16444, 196500 },
            { 152172, 196536 },
            { 152196, 196572 },
            { 152220, 196608 },
            { 152240, 196640 },
            { 8648, 196666 },
            { 152262, 196702 },
            { 152278, 196742 },
            { 152310, 196766 },
            { 152342, 196806 },
            { 152356, 196832 },
            { 152374, 196856 },
            { 155078, 196884 },
            { 152384, 196920 },
            { 156218, 196944 },
            { 156242, 196974 },
            { 156272, 197000 },
            { 156328, 197034 },
            { 156302, 197064 },
            { 16182, 197092 },
            { 156522, 197128 },
            { 156366, 197160 },
            { 196234, 197184 },
            { 156546, 197206 },
            { 156568, 197234 },
            { 156588, 197272 },
            { 156646, 197312 },
            { 156620, 197352 },
            { 156396, 197388 },
            { 156672, 197420 },
            { 156700, 197464 },
            { 156462, 197494 },
            { 156720, 197528 },
            { 156740, 197558 },
            { 156768, 197594 },
            { 156800, 197628 },
            { 152402, 197658 },
            { 152424, 197688 },
            { 156506, 197716 },
            { 156834, 197746 },
        };

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string HTML(string type, List<string> zs, List<string> ys, bool isEdit, string main)
        {
            // The text in s depends on isEdit and appears twice in the fragment built further
            // down, with main between them.
            string s = (!isEdit) ? Strings.GetText(68276) : Strings.GetText(21218);



            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            string sName = "";
            Font[] fonts = new Font[5];
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // fonts and sName are set here through out parameters, which replace the array created
            // above. Later code reads fonts[1] through fonts[4], and the footer takes sName.
            sb.Append(BuildPageHeader(isEdit, out fonts, out sName));
            int count = zs.Count;
            // zs holds the labels and ys the values at the same indexes, so ys must be at least as
            // long as zs. The heading row below also reads ys[2] and ys[3].
            sb.Append(Strings.GetText(29756) + DescribeFont(fonts[4]) + Strings.GetText(29850));
            sb.Append(Strings.GetText(29856) + count.ToString() + Strings.GetText(177148) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(type)) + Strings.GetText(29902));
            sb.Append(Strings.GetText(29856) + count.ToString() + Strings.GetText(177232) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(ys[2] + Strings.GetText(3554) + ys[3])) + Strings.GetText(29902));
            sb.Append(Strings.GetText(195950) + s + Strings.GetText(196148) + s + Strings.GetText(30274) + main + Strings.GetText(196176));
            // The first label and value row uses index 0, before any row-open fragment is added.
            sb.Append(Strings.GetText(29964) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(zs[0])) + Strings.GetText(29626));
            sb.Append(Strings.GetText(29964) + FormatFontText(fonts[4], DateFormatter.ConvertNumberSeparators(ys[0])) + Strings.GetText(29626));
            sb.Append(Strings.GetText(29950));
            // Indexes 1 to 4 each get their own two-cell row, so zs needs at least five entries
            // before the paired section.
            for (int i = 1; i < 5; i++)
            {
                sb.Append(Strings.GetText(29926));
                sb.Append(Strings.GetText(29964) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(zs[i])) + Strings.GetText(29626));
                sb.Append(Strings.GetText(29964) + FormatFontText(fonts[4], DateFormatter.ConvertNumberSeparators(ys[i])) + Strings.GetText(29626));
                sb.Append(Strings.GetText(29950));
            }
            // From index 5, two label/value pairs share one row. Trace with zs.Count = 11: pairs
            // (5,6) and (7,8) are written, then i = 9 fails 9 < 9, and the last loop writes 9 and
            // 10.
            for (int i = 5; i < zs.Count - 2; i += 2)
            {
                sb.Append(Strings.GetText(29926));
                sb.Append(Strings.GetText(29964) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(zs[i])) + Strings.GetText(29626));
                sb.Append(Strings.GetText(29964) + FormatFontText(fonts[4], DateFormatter.ConvertNumberSeparators(ys[i])) + Strings.GetText(29626));
                // When the second label equals the text of key 152128, its value is written as
                // given, without number-separator conversion. Both branches treat the label the
                // same way.
                if (zs[i + 1] == Strings.GetText(152128))
                {
                    sb.Append(Strings.GetText(29964) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(zs[i + 1])) + Strings.GetText(29626));
                    sb.Append(Strings.GetText(29964) + FormatFontText(fonts[4], ys[i + 1]) + Strings.GetText(29626));
                }
                else
                {
                    sb.Append(Strings.GetText(29964) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(zs[i + 1])) + Strings.GetText(29626));
                    sb.Append(Strings.GetText(29964) + FormatFontText(fonts[4], DateFormatter.ConvertNumberSeparators(ys[i + 1])) + Strings.GetText(29626));
                }
                sb.Append(Strings.GetText(29950));
            }
            // The last two entries each get a row of their own. The value cell opens with a
            // different fragment from the other rows.
            for (int i = zs.Count - 2; i < zs.Count; i++)
            {
                sb.Append(Strings.GetText(29926));
                sb.Append(Strings.GetText(29964) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(zs[i])) + Strings.GetText(29626));
                sb.Append(Strings.GetText(196198) + FormatFontText(fonts[4], DateFormatter.ConvertNumberSeparators(ys[i])) + Strings.GetText(29626));
                sb.Append(Strings.GetText(29950));
            }
            sb.Append(Strings.GetText(29976));

            #region 电话、门店打印
            // This block is added only when the Tel or Address setting equals 3. The phone text
            // has its digits converted by language, while the address text is written as it is.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string txt = "";
                if (displayData.Tel == 3) txt = txt + FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(displayData.TelText)) + Strings.GetText(29696);
                if (displayData.Address == 3) txt = txt + FormatFontText(fonts[2], displayData.AddressText) + Strings.GetText(29696);

                sb.Append(Strings.GetText(29996));
                sb.Append(Strings.GetText(29530) + txt + Strings.GetText(29626));
                sb.Append(Strings.GetText(29726));
            }
            #endregion
            // The footer comes after the optional contact row and uses the name returned by the
            // header call.
            sb.Append(BuildPageFooter(sName));

            sb.Append(Strings.GetText(24616));
            return sb.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ResolveAlias(string name)
        {
            // A linear scan that looks up both texts again on each call. The first matching row
            // wins, so if two rows share the same column-0 text, the later one is never reached.
            for (int i = 0; i < AliasTable.GetLength(0); i++)
            {
                if (name == Strings.GetText(AliasTable[i, 0]))
                {
                    return Strings.GetText(AliasTable[i, 1]);
                }
            }
            // An empty string means that no row matched.
            return "";
        }
    }
}
