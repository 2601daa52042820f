/*
 * Assembles one printable document as a single string by joining text fragments, fetched by number
 * from StringTable.StringTable.GetText, in a fixed order. The order is: page header, title and
 * header fields, a heading row, one row per lsData entry, an optional summary row, total and note
 * lines, the caller's html, debtor lines, signatures, a contact block and the page footer. Display
 * settings come from Utils.DisplayData. Most are compared against 2, and FactorA4 or FactorA5,
 * chosen by isA4, picks one of three extra-column variants through the values 2, 3 and 4. Numbers
 * written beside the name cells and the summary label count the columns left out, so the heading,
 * row and summary code must change together.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using ValdaLor.Controls;
using PersianDateUtilities;
using ReceiptPrinting;

namespace InvoicePrinting
{
    /// <summary>
    /// 发票模板
    /// </summary>
    internal partial class InvoiceBuilder : PrintTemplates
    {
        /// <summary>
        /// Builds the whole document in one pass and returns it. lsColumnValue and
        /// lsColumnNameForView must always hold indexes 2 through 6. Indexes 0, 1 and 7 through 17
        /// are read only when the setting that guards each one lets the code reach it. The
        /// NoInlining attribute keeps the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildInvoiceHtml3(string whereString, List<string> lsAllColumn, List<string[]> lsData, bool isA4, List<string> lsColumnNameForView, List<string> lsColumnValue, string html)
        {
            // Per-column flags are read through di, while the page-size variant tests below read
            // Utils.DisplayData directly each time.
            DisplayInfo di = Utils.DisplayData;
            string GlobalFontName = "";
            Font[] fonts = new Font[5];
            StringBuilder sb = new StringBuilder();
            // BuildPageHeader assigns fonts and GlobalFontName through out parameters, replacing
            // the values set just above. It must therefore run before any use of fonts[1] to
            // fonts[4] and before BuildPageFooter, which takes GlobalFontName. Its output is the
            // first text in the result.
            sb.Append(BuildPageHeader(isA4, out fonts, out GlobalFontName));
            int colCount = lsAllColumn.Count;

            // The description of fonts[4], the font later used for every data cell, is embedded
            // between these two fragments.
            sb.Append(StringTable.StringTable.GetText(29756) + DescribeFont(fonts[4]) + StringTable.StringTable.GetText(29850));
            sb.Append(StringTable.StringTable.GetText(177130));
            sb.Append(StringTable.StringTable.GetText(29926));
            // whereString is written here after digit conversion. The raw string is tested again
            // in the signature block, where it decides where the signature content goes.
            sb.Append(StringTable.StringTable.GetText(183476) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(whereString)) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));
            sb.Append(StringTable.StringTable.GetText(29926));
            // flexNum belongs to the cell for entry 0 and flexHeight to the cell for entry 1, and
            // each grows when the other cell is left out. With FactorNumber and FactorDate both 2,
            // the cells get 5 and 6. With only FactorNumber equal to 2, flexNum is 5 + 6 = 11.
            // With only FactorDate equal to 2, flexHeight is 6 + 5 = 11. The cells shown therefore
            // always add up to 11.
            int flexHeight = 6;
            int flexNum = 5;
            if (di.FactorDate != 2)
            {
                flexNum += 6;
            }
            if (di.FactorNumber != 2) {
                flexHeight += 5;
            }

            // Emitted only when FactorNumber is 2. The label from lsColumnNameForView[0] is
            // wrapped in fonts[3], while the value lsColumnValue[0] is only digit-converted and
            // gets no font wrapper.
            if (di.FactorNumber == 2)
            {
                sb.Append(StringTable.StringTable.GetText(183536) + flexNum.ToString() + StringTable.StringTable.GetText(183566) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[0])) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[0]) + StringTable.StringTable.GetText(29626));
            }
            // Same pattern as the cell above, for entry 1, using flexHeight and guarded by
            // FactorDate.
            if (di.FactorDate == 2)
            {
                sb.Append(StringTable.StringTable.GetText(183536) + flexHeight.ToString() + StringTable.StringTable.GetText(183566) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[1])) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[1]) + StringTable.StringTable.GetText(29626));
            }
            sb.Append(StringTable.StringTable.GetText(29950));
            sb.Append(StringTable.StringTable.GetText(29926));
            // Entry 2 gets a row of its own with no setting guard, so index 2 is read on every
            // call.
            sb.Append(StringTable.StringTable.GetText(183644) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[2])) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[2]) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));

            // end is the number written beside each name cell. It starts at 1 and adds one for
            // each optional column left out, plus two when the active variant's pair of columns is
            // left out. Example: FactorRow is 1, every other flag is 2, lsColumnValue[11] and [14]
            // are real values, FactorA4 is 2 with isA4 true, and FactorEndTime is 1. Then end = 1
            // + 1 + 2 = 4.
            int end = 1;
            if (di.FactorRow != 2) end++;
            if (di.FactorProductCode != 2) end++;
            if (di.FactorCount != 2) end++;
            if (di.FactorUnit != 2) end++;
            if (di.FactorAmountFi != 2) end++;
            // The start-time and service columns also count as left out when their guard value,
            // lsColumnValue[11] or [14], is a placeholder. These are the same conditions the
            // heading and row code use to skip them.
            if (di.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11])) end++;
            if (di.FactorServiceFi != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[14])) end++;
            // Because && binds tighter than ||, this reads as "isA4 and FactorA4 is k, or not isA4
            // and FactorA5 is k". Values 2, 3 and 4 choose the FactorEndTime, DiscountUnit or
            // ShopPrice variant, and any other value adds nothing here.
            if (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2)
            {
                // Each variant controls two heading names: one of its own and the shared 7860
                // name. Leaving the variant's column out therefore frees two positions, which is
                // why all three branches add 2.
                if (di.FactorEndTime != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11])) end += 2;
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
            {
                if (di.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11])) end += 2;
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
            {
                if (di.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11])) end += 2;
            }

            sb.Append(StringTable.StringTable.GetText(29926));
            // The name cells come out in the order of lsAllColumn. A name that matches none of the
            // tests produces no cell. The row loop below repeats exactly these tests so that each
            // row's cells line up under these headings.
            foreach (string item in lsAllColumn)
            {
                // Each test compares the column name with a fixed fragment. If the same name
                // appears twice in lsAllColumn, it produces two cells.
                if (item == StringTable.StringTable.GetText(7698))
                {
                    if (di.FactorRow == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(183752) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7710))
                {
                    if (di.FactorProductCode == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(183812) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7666)
                    || item == StringTable.StringTable.GetText(183872)
                    || item == StringTable.StringTable.GetText(183906)
                    || item == StringTable.StringTable.GetText(8486))
                {
                    sb.Append(StringTable.StringTable.GetText(183536) + end.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                }
                else if (item == StringTable.StringTable.GetText(7728) || item == StringTable.StringTable.GetText(8524))
                {
                    // Two different names, 7728 and 8524, share the FactorCount flag.
                    if (di.FactorCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7742))
                {
                    if (di.FactorUnit == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7754))
                {
                    if (di.FactorAmountFi == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7828))
                {
                    // Hiding depends on lsColumnValue[11], the summary value, and not on anything
                    // in the heading itself.
                    if (di.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if ((item == StringTable.StringTable.GetText(7846) || item == StringTable.StringTable.GetText(8552)) && (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2))
                {
                    if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7776) && (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3))
                {
                    if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7800) && (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4))
                {
                    if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7860))
                {
                    if (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2)
                    {
                        if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
                    {
                        if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
                    {
                        if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                        }
                    }
                }
                else if (item == Utils.DisplayData.TaxText)
                {
                    if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[14]))
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7896) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                {
                    sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                }
            }
            sb.Append(StringTable.StringTable.GetText(29950));
            sb.Append(StringTable.StringTable.GetText(177212));
            // With an empty lsData nothing is written and lsData[0] is never read. Every row is
            // read up to the length of the first row, so later rows must be at least that long,
            // and lsAllColumn must name each of those positions.
            for (int n = 0; n < lsData.Count; n++)
            {
                sb.Append(StringTable.StringTable.GetText(29926));
                for (int i = 0; i < lsData[0].Length; i++)
                {
                    // lsAllColumn[i] names the value at position i, so the caller's column order
                    // must match the order of values in each row.
                    if (lsAllColumn[i] == StringTable.StringTable.GetText(7698))
                    {
                        if (di.FactorRow == 2)
                        {
                            // Data cells use fonts[4] and fragment 183928, where the heading used
                            // fonts[3] and its own fragments. The show or hide decision is the
                            // same as for the matching heading.
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7710))
                    {
                        if (di.FactorProductCode == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7666)
                        || lsAllColumn[i] == StringTable.StringTable.GetText(183872)
                        || lsAllColumn[i] == StringTable.StringTable.GetText(183906)
                        || lsAllColumn[i] == StringTable.StringTable.GetText(8486))
                    {
                        // The name cell repeats end, so it spans as many positions as its heading.
                        // Fragment 29652 here takes the place of 177232 used in the heading.
                        sb.Append(StringTable.StringTable.GetText(183536) + end.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7728) || lsAllColumn[i] == StringTable.StringTable.GetText(8524))
                    {
                        if (di.FactorCount == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7742))
                    {
                        if (di.FactorUnit == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7754))
                    {
                        if (di.FactorAmountFi == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7828))
                    {
                        // As in the heading row, the guard reads lsColumnValue[11], not this row's
                        // value. A column is therefore shown or hidden for every row at once.
                        if (di.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if ((lsAllColumn[i] == StringTable.StringTable.GetText(7846) || lsAllColumn[i] == StringTable.StringTable.GetText(8552)) && (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2))
                    {
                        if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7776) && (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3))
                    {
                        if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7800) && (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4))
                    {
                        if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7860))
                    {
                        if (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2)
                        {
                            if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                            {
                                sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                            }
                        }
                        else if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
                        {
                            if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                            {
                                sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                            }
                        }
                        else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
                        {
                            if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                            {
                                sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                            }
                        }
                    }
                    else if (lsAllColumn[i] == Utils.DisplayData.TaxText)
                    {
                        // The tax cell depends on lsColumnValue[14], the same summary value that
                        // guards its heading and that end counted.
                        if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[14]))
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (lsAllColumn[i] == StringTable.StringTable.GetText(7896) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                    {
                        sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(lsData[n][i])) + StringTable.StringTable.GetText(29626));
                    }
                }
                sb.Append(StringTable.StringTable.GetText(29950));
            }

            // flag decides whether the summary row is emitted. It becomes true if any of these
            // holds: value 4 or 5 is real; the duration cell (FactorCount and FactorDuration both
            // 2, value 9 real) will appear; the service cell will appear; or the active variant's
            // cell will appear.
            bool flag = false;
            if (!DateFormatter.IsPlaceholderValue(lsColumnValue[4]))
            {
                flag = true;
            }
            if (!DateFormatter.IsPlaceholderValue(lsColumnValue[5]))
            {
                flag = true;
            }
            if (di.FactorCount == 2 && di.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[9]))
            {
                flag = true;
            }
            if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[14]))
            {
                flag = true;
            }
            if (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2)
            {
                if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                {
                    flag = true;
                }
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
            {
                if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                {
                    flag = true;
                }
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
            {
                if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                {
                    flag = true;
                }
            }
            if (flag)
            {
                // n is the number written beside the summary label and counts the positions the
                // label spans. Example: FactorDuration is 1, variant 2 is active, and start time,
                // service and end time all show. Then n = 3 + 3 = 6.
                int n = 3;
                // When the duration cell is absent, the label spans fixed extra positions: 3 for
                // variant 2, or 4 for variants 3 and 4. When it is present, the label spans one
                // extra position for each of unit, amount and the variant 3 or 4 column that is
                // hidden.
                if (!(di.FactorCount == 2 && di.FactorDuration == 2) || DateFormatter.IsPlaceholderValue(lsColumnValue[9]))
                {
                    if ((isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2))
                    {
                        n += 3;
                    }
                    else if ((isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3))
                    {
                        n += 4;
                    }
                    else if ((isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4))
                    {
                        n += 4;
                    }
                }
                else
                {
                    if (di.FactorUnit != 2)
                    {
                        n++;
                    }
                    if (di.FactorAmountFi != 2)
                    {
                        n++;
                    }
                    if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
                    {
                        if (di.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            n++;
                        }
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
                    {
                        if (di.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            n++;
                        }
                    }
                }
                // Hidden start-time and service cells widen the label by one each. The placeholder
                // tests match those used for the headings.
                if (di.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                {
                    n++;
                }
                if (di.FactorServiceFi != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[14]))
                {
                    n++;
                }
                // A hidden variant 2 column pair adds 2. Variants 3 and 4 add only 1 here, because
                // part of their span was already counted in the branch above.
                if (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2)
                {
                    if (di.FactorEndTime != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        n += 2;
                    }
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
                {
                    if (di.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        n++;
                    }
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
                {
                    if (di.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        n++;
                    }
                }
                // Opens the summary row. The label from lsColumnNameForView[3] is written without
                // digit conversion.
                sb.Append(StringTable.StringTable.GetText(29926));
                sb.Append(StringTable.StringTable.GetText(183536) + n.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(fonts[3], lsColumnNameForView[3]) + StringTable.StringTable.GetText(29626));

                // After the duration value, one filler fragment is chosen by how many of the unit,
                // amount and variant-column cells are shown. Three shown gives 184074, two gives
                // 183962, one gives 184030, and none adds nothing. Example: variant 3 with unit
                // and discount shown and amount hidden gives 183962.
                if (di.FactorCount == 2 && di.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[9]))
                {
                    sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[9])) + StringTable.StringTable.GetText(29626));

                    if (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2)
                    {
                        // Variant 2 has only unit and amount to count, so its choices are two
                        // shown or one shown.
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (di.FactorUnit == 2 || di.FactorAmountFi == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(184074));
                        }
                        else if (di.FactorUnit == 2 && di.FactorAmountFi == 2 || di.FactorUnit == 2 && di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]) || di.FactorAmountFi == 2 && di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (!(di.FactorUnit != 2 && di.FactorAmountFi != 2) || (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11])))
                        {
                            sb.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(184074));
                        }
                        else if (di.FactorUnit == 2 && di.FactorAmountFi == 2 || di.FactorUnit == 2 && di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]) || di.FactorAmountFi == 2 && di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                        {
                            sb.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (!(di.FactorUnit != 2 && di.FactorAmountFi != 2) || (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11])))
                        {
                            sb.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                }
                // The start-time cell shows lsColumnValue[10], but its guard tests [11], like the
                // start-time heading and the count in end.
                if (di.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                {
                    sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[10])) + StringTable.StringTable.GetText(29626));
                }
                if (isA4 && Utils.DisplayData.FactorA4 == 2 || !isA4 && Utils.DisplayData.FactorA5 == 2)
                {
                    if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        // Variant 2 emits two cells, [11] and [13], which match the two heading
                        // positions its column pair occupies.
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[11])) + StringTable.StringTable.GetText(29626));
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[13])) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 3 || !isA4 && Utils.DisplayData.FactorA5 == 3)
                {
                    if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        // Variants 3 and 4 emit only [13] here. Their second position is covered
                        // by the extra span n added earlier.
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[13])) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 4 || !isA4 && Utils.DisplayData.FactorA5 == 4)
                {
                    if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[11]))
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[13])) + StringTable.StringTable.GetText(29626));
                    }
                }
                if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[14]))
                {
                    sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[14])) + StringTable.StringTable.GetText(29626));
                }
                // Value 3 is always the last cell of the summary row.
                sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnValue[3])) + StringTable.StringTable.GetText(29626));
                sb.Append(StringTable.StringTable.GetText(29950));
            }

            // Values 4 and 5 each get a separate line whenever they are not placeholders. Both
            // label and value go through ConvertNumberSeparators.
            if (!DateFormatter.IsPlaceholderValue(lsColumnValue[4]))
            {
                sb.Append(StringTable.StringTable.GetText(184142) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnNameForView[4])) + StringTable.StringTable.GetText(184280) + DateFormatter.ConvertNumberSeparators(lsColumnValue[4]) + StringTable.StringTable.GetText(29902));
            }
            if (!DateFormatter.IsPlaceholderValue(lsColumnValue[5]))
            {
                sb.Append(StringTable.StringTable.GetText(184142) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnNameForView[5])) + StringTable.StringTable.GetText(184280) + DateFormatter.ConvertNumberSeparators(lsColumnValue[5]) + StringTable.StringTable.GetText(29902));
            }
            // Value 6 is always written, with the label and the value each wrapped in fonts[3].
            sb.Append(StringTable.StringTable.GetText(184394) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[6])) + StringTable.StringTable.GetText(184462) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnValue[6])) + StringTable.StringTable.GetText(29902));

            // The entry 7 line appears only when FactorAmountLetter is 2. Its value is
            // digit-converted and has no font wrapper.
            if (di.FactorAmountLetter == 2)
            {
                sb.Append(StringTable.StringTable.GetText(184506) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[7])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[7]) + StringTable.StringTable.GetText(29902));
            }

            if (di.ShowYourProfit == 2 && !DateFormatter.IsPlaceholderValue(lsColumnValue[12]))
            {
                sb.Append(StringTable.StringTable.GetText(184142) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(lsColumnNameForView[12])) + StringTable.StringTable.GetText(184280) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnValue[12])) + StringTable.StringTable.GetText(29902));
            }
            // The caller's html is inserted unchanged between the profit line and the debtor
            // lines.
            sb.Append(html);
            // The debtor lines depend on the length of lsColumnNameForView. When it has more than
            // 16 entries, index 16, and possibly 17, of both lists are read.
            if (lsColumnNameForView.Count > 16)
            {
                if (di.FactorDebtor == 2)
                {
                    sb.Append(StringTable.StringTable.GetText(184394) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[16])) + StringTable.StringTable.GetText(184462) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnValue[16])) + StringTable.StringTable.GetText(29902));
                }

                // With FactorDebtor also 2, the letter line uses entry 17, following the entry 16
                // line above. With only FactorDebtorLetter set, it uses entry 16 itself.
                if (di.FactorDebtor == 2 && di.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.StringTable.GetText(184506) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[17])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[17]) + StringTable.StringTable.GetText(29902));
                }
                else if (di.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.StringTable.GetText(184506) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[16])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[16]) + StringTable.StringTable.GetText(29902));
                }
            }

            // Description lines are skipped when the value is the empty string. Occurrences of
            // fragment 17620 are replaced by 29696 before digit conversion.
            if (di.FactorDesc == 2 && lsColumnValue[8] != "")
            {
                sb.Append(StringTable.StringTable.GetText(184574) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[8])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[8].Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }

            // Reads SignDescList[1], so that list needs at least two entries. Its description gets
            // the same fragment replacement as the entry 8 description.
            if (di.SignDescList[1].DescEnable && di.SignDescList[1].Desc != "")
            {
                sb.Append(StringTable.StringTable.GetText(184574) + DateFormatter.ConvertDigitsByLanguage(di.SignDescList[1].Desc.Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }
            // The entry 15 line needs TpUID to be 2 and a non-empty value.
            if (di.TpUID == 2 && lsColumnValue[15] != "")
            {
                sb.Append(StringTable.StringTable.GetText(184574) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(lsColumnNameForView[15])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(lsColumnValue[15]) + StringTable.StringTable.GetText(29902));
            }
            if (di.SignDescList[1].SignEnable)
            {
                // SignContent defaults to fragment 177368. With SignDigitalEnable, it becomes the
                // path from SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory placed between two
                // fragments.
                string SignContent = StringTable.StringTable.GetText(177368);
                if (di.SignDescList[1].SignDigitalEnable)
                {
                    SignContent = StringTable.StringTable.GetText(177408) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(184690);
                }
                // When whereString contains fragment 153660, SignContent follows Sign1. Otherwise,
                // for two or more signatures, it follows Sign2. With one signature, both branches
                // write the same text.
                if (whereString.Contains(StringTable.StringTable.GetText(153660)))
                {
                    if (di.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(184936));
                    }
                    else if (di.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(185278) + FormatFontText(fonts[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                    }
                    else if (di.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(185278) + FormatFontText(fonts[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185552));
                    }
                    else if (di.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(185278) + FormatFontText(fonts[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185942) + FormatFontText(fonts[3], di.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
                else
                {
                    if (di.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(184936));
                    }
                    else if (di.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + FormatFontText(fonts[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(29902));
                    }
                    else if (di.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + FormatFontText(fonts[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(29902));
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185552));
                    }
                    else if (di.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + FormatFontText(fonts[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + SignContent + StringTable.StringTable.GetText(29902));
                        sb.Append(StringTable.StringTable.GetText(184740) + FormatFontText(fonts[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185942) + FormatFontText(fonts[3], di.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
            }
            // Closes the body before the optional contact block.
            sb.Append(StringTable.StringTable.GetText(29976));

            // The contact block appears when Tel or Address is 3. The phone text uses fonts[1]
            // with digit conversion, the address uses fonts[2] unchanged, and each is followed by
            // fragment 29696.
            if (di.Tel == 3 || di.Address == 3)
            {
                string TpInfo = "";
                if (di.Tel == 3) TpInfo += FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(di.TelText)) + StringTable.StringTable.GetText(29696);
                if (di.Address == 3) TpInfo += FormatFontText(fonts[2], di.AddressText) + StringTable.StringTable.GetText(29696);

                sb.Append(StringTable.StringTable.GetText(29996));
                sb.Append(StringTable.StringTable.GetText(186264) + TpInfo + StringTable.StringTable.GetText(29626));

                sb.Append(StringTable.StringTable.GetText(29726));
            }

            // The footer is built from the font name BuildPageHeader returned, and one more
            // fragment ends the document.
            sb.Append(BuildPageFooter(GlobalFontName));
            sb.Append(StringTable.StringTable.GetText(24616));

            return sb.ToString();
        }
    }
}
