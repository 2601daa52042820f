/*
 * Builds one receipt as a single string, appending pieces in a fixed order: page header, the top
 * information blocks, a column-title row, one row per line item, an optional totals row, the
 * summary lines, descriptions, signatures, contact details and the footer. Literal text comes from
 * StringTable.StringTable.GetText, and most values go through DateFormatter digit or separator
 * conversion before output. Which columns, cells and lines appear depends on flags in
 * Utils.DisplayData, compared mostly against 2 and a few against 3. One group of flag conditions
 * is repeated in four places: the span count, the column titles, the row cells and the totals
 * span. These copies have to stay in step, or rows and titles stop lining up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;
using System.Text;
using System.Drawing;
using ReceiptPrinting;
using PersianDateUtilities;

namespace InvoicePrinting
{
    internal partial class InvoiceBuilder : PrintTemplates
    {
        /// <summary>
        /// Takes the receipt parameter text, the column order, the row data, the header labels with
        /// their matching values in data2 (same indexes), and a signature fragment. It returns the
        /// finished string. headers and data2 are read by fixed index: data2 up to 17 and headers
        /// up to 8, plus 12 and 15. The whole result is assembled in one StringBuilder with no
        /// early exits. Any exception from an index, a parse or a lookup escapes to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildReceipt(string Parameter, List<string> OrderingList, List<String[]> DataList, List<string> headers,
            List<string> data2, string SignatureText)
        {
            // Settings are read both through this local and through Utils.DisplayData directly,
            // and the FactorRoll checks go through the latter. The whole method assumes they
            // describe the same settings.
            var displayData = ValdaLor.Code.Utils.DisplayData;
            // int.Parse throws a FormatException if FishWidth is not an integer string, so a bad
            // width setting stops the receipt before anything is built.
            var fW = int.Parse(displayData.FishWidth);
            // The working width is six less than the configured width. For example, a FishWidth of
            // 80 gives fW = 74. That value is written into the header text and scales the digital
            // signature image further down.
            fW = fW - 6;
            string temp = "";
            // Both fonts and temp are filled by BuildFishPageHeader through its out parameters.
            // Afterwards fonts[1] through fonts[4] are read. fonts[3] is for labels and summary
            // values, fonts[4] for row cells and the width description, and fonts[1] and fonts[2]
            // for phone and address.
            Font[] fonts = new Font[5];
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // The header built by BuildFishPageHeader has to come first, because it is what
            // produces the fonts and temp used by everything appended after it.
            builder.Append(BuildFishPageHeader(out fonts, out temp));
            int Count = OrderingList.Count;
            // fW is written twice: once directly as a number, and once through
            // DescribeFontWithCount with the row-cell font.
            builder.Append(StringTable.StringTable.GetText(31808) + fW.ToString() + StringTable.StringTable.GetText(31840) + DescribeFontWithCount(fonts[4], fW) + StringTable.StringTable.GetText(29850));
            builder.Append(StringTable.StringTable.GetText(29926));
            // The first information block holds the receipt Parameter after digit conversion.
            // Parameter is checked again near the end to pick the signature layout.
            builder.Append(StringTable.StringTable.GetText(188076) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(Parameter)) + StringTable.StringTable.GetText(29626));
            builder.Append(StringTable.StringTable.GetText(29950));
            // The opening text appended here is not closed until after the optional number and
            // date blocks. So those blocks, and the always-present headers[2] block, sit inside
            // it.
            builder.Append(StringTable.StringTable.GetText(29926));
            // The headers[0]/data2[0] pair is shown only when FactorNumber equals 2. The label
            // uses fonts[3], and the value is digit-converted but not given a font.
            if (displayData.FactorNumber == 2)
            {
                builder.Append(StringTable.StringTable.GetText(29926));
                builder.Append(StringTable.StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[0])) + DateFormatter.ConvertDigitsByLanguage(data2[0]) + StringTable.StringTable.GetText(29626));
                builder.Append(StringTable.StringTable.GetText(29950));
            }
            // Same pattern for the headers[1]/data2[1] pair, controlled by FactorDate.
            if (displayData.FactorDate == 2)
            {
                builder.Append(StringTable.StringTable.GetText(29926));
                builder.Append(StringTable.StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[1])) + DateFormatter.ConvertDigitsByLanguage(data2[1]) + StringTable.StringTable.GetText(29626));
                builder.Append(StringTable.StringTable.GetText(29950));
            }
            builder.Append(StringTable.StringTable.GetText(29950));
            builder.Append(StringTable.StringTable.GetText(29926));
            // The headers[2]/data2[2] pair is always written, whatever the flags say.
            builder.Append(StringTable.StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[2])) + DateFormatter.ConvertDigitsByLanguage(data2[2]) + StringTable.StringTable.GetText(29626));
            builder.Append(StringTable.StringTable.GetText(29950));

            // Width is the span given to the wide column, the one whose title is text 7686, 187460
            // or 175254. It starts at 1 and gains one for every optional column that is hidden, so
            // the row keeps its total width. For example, with FactorRow and FactorUnit equal to 2
            // and FactorProductCode and FactorCount not equal to 2, Width is 3 before the
            // roll-specific checks.
            int Width = 1;
            if (!(displayData.FactorRow == 2))
            {
                Width++;
            }
            if (!(displayData.FactorProductCode == 2))
            {
                Width++;
            }
            if (!(displayData.FactorCount == 2))
            {
                Width++;
            }
            if (!(displayData.FactorUnit == 2))
            {
                Width++;
            }
            // The extra width checks depend on FactorRoll. Only the values 2, 3 and 4 add
            // anything. Each check is the negation of the condition that shows the matching merged
            // title cell below, so a hidden merged cell widens the wide column instead.
            if (Utils.DisplayData.FactorRoll == 2)
            {
                // For roll 2, one is added when FactorAmountFi is not 2 and the start-time half is
                // also off. A start-time half counts as off when its flag is not 2 or data2[11] is
                // a placeholder value.
                if (displayData.FactorAmountFi != 2 && (displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                {
                    Width++;
                }
                // The second roll-2 increment covers the end-time cell, which is hidden when
                // FactorEndTime is not 2 or data2[11] is a placeholder.
                if (displayData.FactorEndTime != 2 || DateFormatter.IsPlaceholderValue(data2[11]))
                {
                    Width++;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 3)
            {
                // Roll 3 uses DiscountUnit as the partner flag in place of the end-time flag. One
                // is added when the amount cell and the discount half are both hidden.
                if (displayData.FactorAmountFi != 2 && (displayData.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                {
                    Width++;
                }
                // The second roll-3 increment needs both the start-time half and the discount half
                // to be hidden. That matches when the merged cell titled by text 7828 disappears.
                if ((displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])) && (displayData.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                {
                    Width++;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 4)
            {
                // Roll 4 mirrors roll 3, with ShopPrice as the partner flag.
                if (displayData.FactorAmountFi != 2 && (displayData.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                {
                    Width++;
                }
                // The second roll-4 increment requires that neither the start-time half nor the
                // shop-price half of the 7828 cell is shown.
                if ((displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])) && (displayData.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                {
                    Width++;
                }
            }
            // From here to the matching closing text comes the column-title row. It is built by
            // walking OrderingList in order, so titles appear in the same order the row cells use
            // further down.
            builder.Append(StringTable.StringTable.GetText(29926));
            bool FishTotal;
            // Each entry in OrderingList is compared with string-table text to find its column
            // kind. An entry that matches none of the branches adds nothing to the title row.
            foreach (var item in OrderingList)
            {
                // The column titled by text 1984 appears only when FactorRow equals 2. When it is
                // hidden, Width was already increased for it.
                if (item == StringTable.StringTable.GetText(1984))
                {
                    if (displayData.FactorRow == 2)
                    {
                        builder.Append(StringTable.StringTable.GetText(187340) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(8354))
                {
                    // The product code column (text 8354) follows the same show-or-widen rule,
                    // controlled by FactorProductCode.
                    if (displayData.FactorProductCode == 2)
                    {
                        builder.Append(StringTable.StringTable.GetText(187400) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7686) || item == StringTable.StringTable.GetText(187460) || item == StringTable.StringTable.GetText(175254))
                {
                    builder.Append(StringTable.StringTable.GetText(183536) + Width.ToString() + StringTable.StringTable.GetText(187486) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                }
                else if (item == StringTable.StringTable.GetText(7728))
                {
                    // The title cells for 7728 and 7742 are shown only when FactorCount and
                    // FactorUnit, respectively, equal 2.
                    if (displayData.FactorCount == 2)
                    {
                        builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7742))
                {
                    if (displayData.FactorUnit == 2)
                    {
                        builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(8362))
                {
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        // The cell is opened only if at least one half will show. The separator
                        // (text 29696) goes in only when both halves are present, so a single half
                        // never gets a stray separator.
                        if (displayData.FactorAmountFi == 2 || (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(183928));
                            if (displayData.FactorAmountFi == 2)
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)));
                            }
                            if (displayData.FactorAmountFi == 2 && (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(29696));
                            }
                            if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(8004))));
                            }
                            builder.Append(StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // Roll 3 builds the same merged title, with the discount condition taking
                        // the place of start time.
                        if (displayData.FactorAmountFi == 2 || (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(183928));
                            if (displayData.FactorAmountFi == 2)
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)));
                            }
                            if (displayData.FactorAmountFi == 2 && (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(29696));
                            }
                            if (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(7846))));
                            }
                            builder.Append(StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // Roll 4 builds the same merged title with the ShopPrice condition.
                        if (displayData.FactorAmountFi == 2 || (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(183928));
                            if (displayData.FactorAmountFi == 2)
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)));
                            }
                            if (displayData.FactorAmountFi == 2 && (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(29696));
                            }
                            if (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(16054))));
                            }
                            builder.Append(StringTable.StringTable.GetText(29626));
                        }
                    }
                }
                else if (item == StringTable.StringTable.GetText(7846) && Utils.DisplayData.FactorRoll == 2)
                {
                    if (displayData.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                    {
                        builder.Append(StringTable.StringTable.GetText(183928));
                        builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)));
                        builder.Append(StringTable.StringTable.GetText(29696));
                        builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(8414))));
                        builder.Append(StringTable.StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.StringTable.GetText(7828))
                {
                    if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // For roll 3, the cell is written when either half is active. The
                        // separator goes in only when both are.
                        if ((displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])) || (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(183928));
                            if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)));
                            }
                            if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]) && (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(29696));
                            }
                            if (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(8414))));
                            }
                            builder.Append(StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // Roll 4 uses the same rule with ShopPrice as the partner flag.
                        if ((displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])) || (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(183928));
                            if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)));
                            }
                            if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]) && (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(29696));
                            }
                            if (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                            {
                                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(8414))));
                            }
                            builder.Append(StringTable.StringTable.GetText(29626));
                        }
                    }
                }
                else if (item == StringTable.StringTable.GetText(8444))
                {
                    builder.Append(StringTable.StringTable.GetText(183928));
                    if (displayData.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(data2[14]))
                    {
                        builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(Utils.DisplayData.TaxText)));
                        builder.Append(StringTable.StringTable.GetText(29696));
                    }
                    builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(item)));
                    builder.Append(StringTable.StringTable.GetText(29626));
                }
            }
            builder.Append(StringTable.StringTable.GetText(29950));
            // One output row is written for each DataList entry. The inner loop takes its column
            // count from DataList[0], so every row is assumed to be at least that long.
            // OrderingList must also have at least that many entries, since it is indexed by the
            // same j.
            for (int i = 0; i < DataList.Count; i++)
            {
                builder.Append(StringTable.StringTable.GetText(29926));
                // The checks against OrderingList[j] repeat the title-row logic cell for cell, so
                // the row cells line up under the titles. Row values use fonts[4], while the
                // titles use fonts[3].
                for (int j = 0; j < DataList[0].Length; j++)
                {
                    if (OrderingList[j] == StringTable.StringTable.GetText(1984))
                    {
                        if (displayData.FactorRow == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(8354))
                    {
                        if (displayData.FactorProductCode == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(7686) || OrderingList[j] == StringTable.StringTable.GetText(187460) || OrderingList[j] == StringTable.StringTable.GetText(175254))
                    {
                        // Wide-column cells repeat the Width span, so they cover the same columns
                        // as their title.
                        builder.Append(StringTable.StringTable.GetText(183536) + Width.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])) + StringTable.StringTable.GetText(29626));
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(7728))
                    {
                        if (displayData.FactorCount == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(7742))
                    {
                        if (displayData.FactorUnit == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(8362))
                    {
                        // A merged 8362 cell reads a second value from a neighbouring column, and
                        // the distance depends on the roll. Roll 2 reads j + 3, roll 3 reads j + 1
                        // and roll 4 reads j + 2. The row must be long enough for that offset
                        // whenever the second half is active.
                        if (Utils.DisplayData.FactorRoll == 2)
                        {
                            if (displayData.FactorAmountFi == 2 || (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(183928));
                                if (displayData.FactorAmountFi == 2)
                                {
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])));
                                }
                                if (displayData.FactorAmountFi == 2 && (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                                {
                                    builder.Append(StringTable.StringTable.GetText(29696));
                                }
                                if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                                {
                                    // In roll 2 the start-time value sits three columns after the
                                    // 8362 column in the row data. Those source columns are still
                                    // looped over, but they produce no cell of their own unless
                                    // their OrderingList entry matches a branch.
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j + 3])));
                                }
                                builder.Append(StringTable.StringTable.GetText(29626));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 3)
                        {
                            if (displayData.FactorAmountFi == 2 || (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(183928));
                                if (displayData.FactorAmountFi == 2)
                                {
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])));
                                }
                                if (displayData.FactorAmountFi == 2 && (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                                {
                                    builder.Append(StringTable.StringTable.GetText(29696));
                                }
                                if (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                                {
                                    // In roll 3 the discount value is read from the very next
                                    // column, j + 1.
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j + 1])));
                                }
                                builder.Append(StringTable.StringTable.GetText(29626));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 4)
                        {
                            if (displayData.FactorAmountFi == 2 || (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(183928));
                                if (displayData.FactorAmountFi == 2)
                                {
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])));
                                }
                                if (displayData.FactorAmountFi == 2 && (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                                {
                                    builder.Append(StringTable.StringTable.GetText(29696));
                                }
                                if (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                                {
                                    // In roll 4 the shop-price value is read from j + 2.
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j + 2])));
                                }
                                builder.Append(StringTable.StringTable.GetText(29626));
                            }
                        }
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(7846) && Utils.DisplayData.FactorRoll == 2)
                    {
                        // A roll-2 end-time cell pairs the current value with the one at j + 1,
                        // separated by text 29696. Both are printed only when FactorEndTime is 2
                        // and data2[11] is not a placeholder.
                        if (displayData.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            builder.Append(StringTable.StringTable.GetText(183928));
                            builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])));
                            builder.Append(StringTable.StringTable.GetText(29696));
                            builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j + 1])));
                            builder.Append(StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(7828))
                    {
                        if (Utils.DisplayData.FactorRoll == 3)
                        {
                            // A 7828 cell in roll 3 merges the current value, when start time is
                            // active, with the value at j + 2, when discount is active.
                            if ((displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])) || (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(183928));
                                if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                                {
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])));
                                }
                                if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]) && (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                                {
                                    builder.Append(StringTable.StringTable.GetText(29696));
                                }
                                if (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                                {
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j + 2])));
                                }
                                builder.Append(StringTable.StringTable.GetText(29626));
                            }
                        }
                        else if (Utils.DisplayData.FactorRoll == 4)
                        {
                            // Roll 4 uses the same j + 2 offset for the shop-price half.
                            if ((displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])) || (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                            {
                                builder.Append(StringTable.StringTable.GetText(183928));
                                if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                                {
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])));
                                }
                                if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]) && (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                                {
                                    builder.Append(StringTable.StringTable.GetText(29696));
                                }
                                if (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                                {
                                    builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j + 2])));
                                }
                                builder.Append(StringTable.StringTable.GetText(29626));
                            }
                        }
                    }
                    else if (OrderingList[j] == StringTable.StringTable.GetText(8444))
                    {
                        builder.Append(StringTable.StringTable.GetText(183928));
                        if (displayData.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(data2[14]))
                        {
                            builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j - 1])));
                            builder.Append(StringTable.StringTable.GetText(29696));
                        }
                        builder.Append(FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(DataList[i][j])));
                        builder.Append(StringTable.StringTable.GetText(29626));
                    }
                }
                builder.Append(StringTable.StringTable.GetText(29950));
            }
            // FishTotal decides whether a totals row is written. It becomes true if any of these
            // hold: data2[4] is a real value, data2[5] is a real value, the count-and-duration
            // total applies, the service total applies, or the roll's end, discount or price total
            // applies.
            FishTotal = false;
            if (!DateFormatter.IsPlaceholderValue(data2[4]))
            {
                FishTotal = true;
            }
            if (!DateFormatter.IsPlaceholderValue(data2[5]))
            {
                FishTotal = true;
            }
            // The count-and-duration total, data2[9], counts only when FactorCount and
            // FactorDuration are both 2 and the value is not a placeholder. The same test later
            // picks which span formula applies and whether that cell is written.
            if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(data2[9]))
            {
                FishTotal = true;
            }
            if (displayData.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(data2[14]))
            {
                FishTotal = true;
            }
            if (Utils.DisplayData.FactorRoll == 2)
            {
                if (displayData.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                {
                    FishTotal = true;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 3)
            {
                if (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                {
                    FishTotal = true;
                }
            }
            else if (Utils.DisplayData.FactorRoll == 4)
            {
                if (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                {
                    FishTotal = true;
                }
            }
            // H is the span of the totals label cell. It starts at 3 and grows for each column
            // that has no totals cell of its own, so the totals line up with the row columns.
            if (FishTotal)
            {
                int H = 3;
                // When the count-and-duration cell is not written, the label absorbs two more
                // columns. For example, in roll 2 with start time active and FactorEndTime not 2,
                // H = 3 + 2 + 0 + 1 = 6.
                if (!(displayData.FactorCount == 2 && displayData.FactorDuration == 2) || DateFormatter.IsPlaceholderValue(data2[9]))
                {
                    H += 2;
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        // Roll 2 adds one for each of the start-time and end-time halves that are
                        // off.
                        if (displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            H++;
                        }
                        if (displayData.FactorEndTime != 2 || DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            H++;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // Unlike the width checks above, this roll-3 test adds one when
                        // FactorAmountFi or DiscountUnit is 2, or when data2[11] is a real value.
                        // It is written as its own rule and is not the negation of the title
                        // condition.
                        if (displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2 || !DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            H++;
                        }
                        if ((displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])) && (displayData.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            H++;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        // Roll 4 uses the same add-one rule as roll 3, with ShopPrice in place of
                        // DiscountUnit.
                        if (displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2 || !DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            H++;
                        }
                        if ((displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])) && (displayData.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            H++;
                        }
                    }
                }
                else
                {
                    if (!(displayData.FactorUnit == 2))
                    {
                        H++;
                    }
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        // In roll 2 this counts the amount cell as hidden only when FactorAmountFi
                        // is not 2 and the start-time half is also off, the same as the Width
                        // rule.
                        if (!(displayData.FactorAmountFi == 2) && (displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            H++;
                        }
                        if (displayData.FactorEndTime != 2 || DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            H++;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        if (!(displayData.FactorAmountFi == 2) && (displayData.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            H++;
                        }
                        if ((displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])) && (displayData.DiscountUnit != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            H++;
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        if (!(displayData.FactorAmountFi == 2) && (displayData.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            H++;
                        }
                        if ((displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])) && (displayData.ShopPrice != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            H++;
                        }
                    }
                }
                builder.Append(StringTable.StringTable.GetText(29926));
                // The totals label uses headers[3], given the span H. This label is not
                // digit-converted, unlike most header text.
                builder.Append(StringTable.StringTable.GetText(183536) + H.ToString() + StringTable.StringTable.GetText(187486) + FormatFontText(fonts[3], headers[3]) + StringTable.StringTable.GetText(29626));
                // The count-and-duration value data2[9] goes through separator conversion, not
                // digit conversion. After it comes one of two fixed texts chosen by how many
                // neighbouring columns are visible.
                if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(data2[9]))
                {
                    builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(data2[9])) + StringTable.StringTable.GetText(29626));
                    if (Utils.DisplayData.FactorRoll == 2)
                    {
                        // In roll 2, text 187516 is used when the unit column and the amount-only
                        // cell are both shown, and 187584 when just one of them is. Nothing
                        // follows when neither is.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && (displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(187516));
                        }
                        else if (displayData.FactorUnit == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(187584));
                        }
                        else if (displayData.FactorAmountFi == 2 && (displayData.FactorStartTime != 2 || DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(187584));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 3)
                    {
                        // In rolls 3 and 4, text 187516 needs the unit, amount and partner flags
                        // all equal to 2. Any one of them alone gives 187584.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(187516));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(187584));
                        }
                    }
                    else if (Utils.DisplayData.FactorRoll == 4)
                    {
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(187516));
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
                        {
                            builder.Append(StringTable.StringTable.GetText(187584));
                        }
                    }
                }
                // Roll 2 writes data2[10] and data2[13] as two separate cells with separator
                // conversion. Both are shown only when data2[11] is a real value.
                if (Utils.DisplayData.FactorRoll == 2)
                {
                    if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                    {
                        builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(data2[10])) + StringTable.StringTable.GetText(29626));
                    }
                    if (displayData.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                    {
                        builder.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(data2[13])) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (Utils.DisplayData.FactorRoll == 3)
                {
                    // Rolls 3 and 4 merge data2[10] and data2[13] into one cell and use digit
                    // conversion. The separator appears only when both halves are active, as in
                    // the title row.
                    if ((displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])) || (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                    {
                        builder.Append(StringTable.StringTable.GetText(183928));
                        if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[10])));
                        }
                        if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]) && (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(29696));
                        }
                        if (displayData.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[13])));
                        }
                        builder.Append(StringTable.StringTable.GetText(29626));
                    }
                }
                else if (Utils.DisplayData.FactorRoll == 4)
                {
                    if ((displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11])) || (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                    {
                        builder.Append(StringTable.StringTable.GetText(183928));
                        if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[10])));
                        }
                        if (displayData.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(data2[11]) && (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11])))
                        {
                            builder.Append(StringTable.StringTable.GetText(29696));
                        }
                        if (displayData.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(data2[11]))
                        {
                            builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[13])));
                        }
                        builder.Append(StringTable.StringTable.GetText(29626));
                    }
                }
                // The last totals cell always shows data2[3]. When the service condition holds,
                // data2[14] comes first, with a separator.
                builder.Append(StringTable.StringTable.GetText(183928));
                if (displayData.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(data2[14]))
                {
                    builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[14])));
                    builder.Append(StringTable.StringTable.GetText(29696));
                }
                builder.Append(FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[3])));
                builder.Append(StringTable.StringTable.GetText(29626));
                // Closes the totals row, which is written only when FishTotal is true.
                builder.Append(StringTable.StringTable.GetText(29950));
            }
            // The headers[4]/data2[4] and headers[5]/data2[5] lines are written only when their
            // values are not placeholders. They use separator conversion on both label and value,
            // and the value gets no font wrapper.
            if (!DateFormatter.IsPlaceholderValue(data2[4]))
            {
                builder.Append(StringTable.StringTable.GetText(188134) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(headers[4])) + StringTable.StringTable.GetText(187762) + DateFormatter.ConvertNumberSeparators(data2[4]) + StringTable.StringTable.GetText(29902));
            }
            if (!DateFormatter.IsPlaceholderValue(data2[5]))
            {
                builder.Append(StringTable.StringTable.GetText(188134) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(headers[5])) + StringTable.StringTable.GetText(187762) + DateFormatter.ConvertNumberSeparators(data2[5]) + StringTable.StringTable.GetText(29902));
            }
            // The headers[6]/data2[6] line is always written, and its label and value both use
            // fonts[3].
            builder.Append(StringTable.StringTable.GetText(188200) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[6])) + StringTable.StringTable.GetText(187762) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[6])) + StringTable.StringTable.GetText(29902));
            // When FactorAmountLetter is 2, the headers[7]/data2[7] pair is written with joining
            // text 3554, not the 187762 used by the value lines above.
            if (displayData.FactorAmountLetter == 2)
            {
                builder.Append(StringTable.StringTable.GetText(188266) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[7])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(data2[7]) + StringTable.StringTable.GetText(29902));
            }
            // The headers[12]/data2[12] line needs ShowYourProfit to be 2 and data2[12] to be a
            // real value.
            if (displayData.ShowYourProfit == 2 && !DateFormatter.IsPlaceholderValue(data2[12]))
            {
                builder.Append(StringTable.StringTable.GetText(188134) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(headers[12])) + StringTable.StringTable.GetText(187762) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[12])) + StringTable.StringTable.GetText(29902));
            }
            // SignatureText is appended exactly as given, with no conversion and no font, between
            // the summary lines and the debtor lines.
            builder.Append(SignatureText);
            // The debtor lines read headers[16] and headers[17] and their data2 partners. They are
            // considered only when headers has more than 16 entries, and data2 is expected to be
            // the same length.
            if (headers.Count > 16)
            {
                if (displayData.FactorDebtor == 2)
                {
                    builder.Append(StringTable.StringTable.GetText(188332) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[16])) + StringTable.StringTable.GetText(187962) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(data2[16])) + StringTable.StringTable.GetText(29902));
                }
                // With both FactorDebtor and FactorDebtorLetter equal to 2, the letter line uses
                // index 17. With only FactorDebtorLetter, the letter line uses index 16 instead,
                // and the plain debtor line is left out.
                if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
                {
                    builder.Append(StringTable.StringTable.GetText(188266) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[17])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(data2[17]) + StringTable.StringTable.GetText(29902));
                }
                else if (displayData.FactorDebtorLetter == 2)
                {
                    builder.Append(StringTable.StringTable.GetText(188266) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[16])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(data2[16]) + StringTable.StringTable.GetText(29902));
                }
            }
            // The description line needs FactorDesc to be 2 and data2[8] to be non-empty. Every
            // occurrence of text 17620 in it is replaced with text 29696 before digit conversion.
            if (displayData.FactorDesc == 2 && data2[8] != "")
            {
                builder.Append(StringTable.StringTable.GetText(181670) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[8])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(data2[8].Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }
            // Index 1 of SignDescList holds the description and signature settings for this
            // receipt, so the list must have at least two entries. Its Desc text gets the same
            // replacement as data2[8], but no font wrapper.
            if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
            {
                builder.Append(StringTable.StringTable.GetText(181670) + DateFormatter.ConvertDigitsByLanguage(displayData.SignDescList[1].Desc.Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }
            // The headers[15]/data2[15] line is written when TpUID is 2 and data2[15] is
            // non-empty.
            if (displayData.TpUID == 2 && data2[15] != "")
            {
                builder.Append(StringTable.StringTable.GetText(181670) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(headers[15])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(data2[15]) + StringTable.StringTable.GetText(29902));
            }
            if (displayData.SignDescList[1].SignEnable)
            {
                // svg starts as fixed text 177368. When SignDigitalEnable is set it is rebuilt
                // around a size of fW times 0.4 and the executable directory. For example, fW 74
                // gives 29.6. The invariant culture keeps the decimal point as '.', whatever the
                // system locale.
                string svg = StringTable.StringTable.GetText(177368);
                if (displayData.SignDescList[1].SignDigitalEnable)
                {
                    svg = StringTable.StringTable.GetText(181714) + (fW * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable.StringTable.GetText(181772) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(184690);
                }
                // Whether Parameter contains text 153660 picks the layout. In that case svg
                // follows Sign1, and Sign2 starts a new block. Otherwise Sign1 and Sign2 share a
                // block, and svg follows Sign2.
                if (Parameter.Contains(StringTable.StringTable.GetText(153660)))
                {
                    // SignCount picks how many names are written: values 1 to 4 give one to four
                    // names. Any other count writes no signature names, even with SignEnable set.
                    if (displayData.SignDescList[1].SignCount == 1)
                    {
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(188594));
                    }
                    else if (displayData.SignDescList[1].SignCount == 2)
                    {
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(188936) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                    }
                    else if (displayData.SignDescList[1].SignCount == 3)
                    {
                        // For three signatures, Sign3 gets a block of its own closed with text
                        // 189210. For four, Sign3 and Sign4 share a block.
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(188936) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.StringTable.GetText(189210));
                    }
                    else if (displayData.SignDescList[1].SignCount == 4)
                    {
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(188936) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.StringTable.GetText(189600) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
                else
                {
                    if (displayData.SignDescList[1].SignCount == 1)
                    {
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(188594));
                    }
                    else if (displayData.SignDescList[1].SignCount == 2)
                    {
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(189600) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(29902));
                    }
                    else if (displayData.SignDescList[1].SignCount == 3)
                    {
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(189600) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(29902));
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.StringTable.GetText(189210));
                    }
                    else if (displayData.SignDescList[1].SignCount == 4)
                    {
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign1) + StringTable.StringTable.GetText(189600) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + svg + StringTable.StringTable.GetText(29902));
                        builder.Append(StringTable.StringTable.GetText(188398) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign3) + StringTable.StringTable.GetText(189600) + FormatFontText(fonts[3], displayData.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
            }
            // This text is appended whether or not the signature section ran.
            builder.Append(StringTable.StringTable.GetText(29976));
            // The contact line appears when Tel or Address equals 3. The phone uses fonts[1] and
            // is digit-converted. The address uses fonts[2] and is not converted. A separator
            // follows each part that is present.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string Tel = "";
                if (displayData.Tel == 3)
                    Tel += FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(displayData.TelText)) + StringTable.StringTable.GetText(29696);
                if (displayData.Address == 3)
                    Tel += FormatFontText(fonts[2], displayData.AddressText) + StringTable.StringTable.GetText(29696);
                builder.Append(StringTable.StringTable.GetText(29996));
                builder.Append(StringTable.StringTable.GetText(186264) + Tel + StringTable.StringTable.GetText(29626));
                builder.Append(StringTable.StringTable.GetText(29726));
            }
            // When PrintDate is 2, the print time and today's date are added. A PrintDateColor of
            // 1 swaps the style text. The time uses DateTime.Now formatted with text 29712, and
            // the date comes from FormatDateByLanguage applied to DateTime.Today.
            if (displayData.PrintDate == 2)
            {
                string style = StringTable.StringTable.GetText(28830);
                if (displayData.PrintDateColor == 1)
                {
                    style = StringTable.StringTable.GetText(28864);
                }
                // temp, produced by BuildFishPageHeader, is reused here and again in the closing
                // block, so the footer text matches the header.
                builder.Append(StringTable.StringTable.GetText(31902) + style + StringTable.StringTable.GetText(32040) + temp + StringTable.StringTable.GetText(32068));
                builder.Append(StringTable.StringTable.GetText(32090));
                builder.Append(StringTable.StringTable.GetText(32242) + DateFormatter.ConvertDigitsByLanguage(DateTime.Now.ToString(StringTable.StringTable.GetText(29712))) + StringTable.StringTable.GetText(32248) + DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(DateTime.Today)));
                builder.Append(StringTable.StringTable.GetText(24576));
            }
            builder.Append(StringTable.StringTable.GetText(32278) + temp + StringTable.StringTable.GetText(32470));
            builder.Append(StringTable.StringTable.GetText(29926));
            // The BackupFolder path from AppSession is written into the closing block as it is,
            // without conversion.
            builder.Append(StringTable.StringTable.GetText(32090) + SwaeoA7x5FVaEiLqbf.AppSession.BackupFolder + StringTable.StringTable.GetText(29474));
            builder.Append(StringTable.StringTable.GetText(29950));
            builder.Append(StringTable.StringTable.GetText(29976));
            builder.Append(StringTable.StringTable.GetText(24616));
            // The caller gets the whole receipt as one string. Nothing here prints it or writes it
            // to disk.
            return builder.ToString();
        }
    }
}
