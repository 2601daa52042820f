/*
 * Builds one printable receipt as a single string by joining fixed fragments read from StringTable
 * with the caller's title, label/value pairs and table rows, and with settings from
 * Utils.DisplayData. BuildPrintDocument takes a header fragment and five fonts from
 * BuildFishPageHeader. It then appends, in this order: the title, the label/value lines, a header
 * row, one line per data row, the description, the signature lines, contact details, the print
 * date and a closing footer. Most parts are shown or hidden by comparing DisplayData settings to 2
 * or 3. Shown text goes through DateFormatter.ConvertDigitsByLanguage, and most of it also goes
 * through FormatFontText with one of the fonts.
 */
using System;
using ValdaLor.Code;
using ReceiptPrinting;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using PersianDateUtilities;
using SwaeoA7x5FVaEiLqbf;

namespace App.Receipts
{
    using StringTable = global::StringTable.StringTable;
    partial class ReceiptBuilder : PrintTemplates
    {
        /// <summary>
        /// Returns the whole receipt string and writes nothing else. The caller must supply enough
        /// data: labels and values need at least two entries, and up to four depending on the
        /// settings. Each rows entry must have at least columns.Count cells.
        /// DisplayData.SignDescList must have at least two entries. Short inputs throw
        /// ArgumentOutOfRangeException or IndexOutOfRangeException partway through building the
        /// string.
        /// </summary>
        public static string BuildPrintDocument(string title, List<string> columns, List<string[]> rows, List<string> labels, List<string> values)
        {
            // Every setting below is read through this one local reference, so all sections use
            // the same DisplayData instance.
            DisplayInfo displayData = Utils.DisplayData;

            // int.Parse throws FormatException when FishWidth is empty or not a whole number, so a
            // bad setting stops the receipt before anything is built.
            int FishWidth = int.Parse(displayData.FishWidth);
            // The width used from here on is six less than the setting: "80" becomes 74. This
            // reduced value feeds the opening fragment, DescribeFontWithCount and the signature
            // image width.
            FishWidth = FishWidth - 6;
            string noNetClass = "";
            Font[] ff = new Font[5];
            StringBuilder htmlStringBuilder = new StringBuilder();
            // The out parameter replaces the five-element array created above. ff[1] and ff[2] are
            // used for contact details, ff[3] for titles, labels and headers, and ff[4] for body
            // text. noNetClass is spliced into the print-date and footer fragments further down.
            htmlStringBuilder.Append(BuildFishPageHeader(out ff, out noNetClass));

            htmlStringBuilder.Append(StringTable.GetText(31808) + FishWidth + StringTable.GetText(31840)
                + DescribeFontWithCount(ff[4], FishWidth) + StringTable.GetText(29850));
            htmlStringBuilder.Append(StringTable.GetText(29926));
            // The title goes into its own row, with digits converted and ff[3] applied.
            htmlStringBuilder.Append(StringTable.GetText(179360) + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.GetText(29626));
            htmlStringBuilder.Append(StringTable.GetText(29950));
            // labels[0] and values[0] are only read when FactorDate is 2, so with any other value
            // the lists may hold a placeholder at index 0.
            if (displayData.FactorDate == 2)
            {
                htmlStringBuilder.Append(StringTable.GetText(29926));
                // Only the label gets the ff[3] font. The value is appended right after it with
                // its digits converted but with no font applied.
                htmlStringBuilder.Append(StringTable.GetText(181634) + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(labels[0])) + DateFormatter.ConvertDigitsByLanguage(values[0]) + StringTable.GetText(29626));
                htmlStringBuilder.Append(StringTable.GetText(29950));
            }
            htmlStringBuilder.Append(StringTable.GetText(29926));
            // This label/value pair is written unconditionally, so index 1 must always exist in
            // both lists.
            htmlStringBuilder.Append(StringTable.GetText(181634) + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(labels[1])) + DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.GetText(29626));
            htmlStringBuilder.Append(StringTable.GetText(29950));
            // Index 2 of both lists is read only under this setting, just as index 0 is read only
            // under FactorDate.
            if (displayData.FactorDuration == 2)
            {
                htmlStringBuilder.Append(StringTable.GetText(29926));
                htmlStringBuilder.Append(StringTable.GetText(181634) + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(labels[2])) + DateFormatter.ConvertDigitsByLanguage(values[2]) + StringTable.GetText(29626));
                htmlStringBuilder.Append(StringTable.GetText(29950));
            }

            // Starts at 1 and adds one for each of FactorRow, FactorCount and FactorUnit that is
            // not 2. Example: FactorRow 2, FactorCount 1, FactorUnit 1 gives 3. The Count and Unit
            // columns are written only when their setting is 2, so each column that is left out
            // raises the number written for the 11572 column.
            int areaRowWidthNum = 1;
            if (displayData.FactorRow != 2)
            {
                areaRowWidthNum++;
            }
            if (displayData.FactorCount != 2)
            {
                areaRowWidthNum++;
            }
            if (displayData.FactorUnit != 2)
            {
                areaRowWidthNum++;
            }
            // Same scheme for the 8004 column: starts at 1 and adds one for each of
            // FactorAmountFi, FactorTableName and FactorTableNo not equal to 2. Each of these
            // settings also gates its own column below, so with all three set to 1 the value is 4
            // and only that column is written from the group.
            int headAreaRowWidthNum = 1;
            if (displayData.FactorAmountFi != 2)
            {
                headAreaRowWidthNum++;
            }
            if (displayData.FactorTableName != 2)
            {
                headAreaRowWidthNum++;
            }
            if (displayData.FactorTableNo != 2)
            {
                headAreaRowWidthNum++;
            }

            htmlStringBuilder.Append(StringTable.GetText(29926));
            // Each caller column name is compared with exact, case-sensitive string equality
            // against text from StringTable. A name that matches none of the seven is dropped from
            // the header row without any error.
            foreach (string column in columns)
            {
                if (column == StringTable.GetText(11572))
                {
                    // The 11572 and 8004 columns are always written. Their fragments carry the
                    // computed numbers, unlike the gated columns, which use the plain fragment
                    // 177178.
                    htmlStringBuilder.Append(StringTable.GetText(183536) + areaRowWidthNum + StringTable.GetText(177232)
                                             + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
                }
                else if (column == StringTable.GetText(206860))
                {
                    if (displayData.FactorCount == 2)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(177178)
                                                 + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
                    }
                }
                else if (column == StringTable.GetText(206840))
                {
                    if (displayData.FactorUnit == 2)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(177178)
                                                 + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
                    }
                }
                else if (column == StringTable.GetText(8362))
                {
                    if (displayData.FactorAmountFi == 2)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(177178)
                                                 + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
                    }
                }
                else if (column == StringTable.GetText(8004))
                {
                    htmlStringBuilder.Append(StringTable.GetText(183536) + headAreaRowWidthNum + StringTable.GetText(177232)
                                             + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
                }
                else if (column == StringTable.GetText(222898))
                {
                    if (displayData.FactorTableName == 2)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(177178)
                                                 + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
                    }
                }
                else if (column == StringTable.GetText(206914))
                {
                    if (displayData.FactorTableNo == 2)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(177178)
                                                 + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
                    }
                }
            }

            htmlStringBuilder.Append(StringTable.GetText(29950));

            // The cell is picked as rows[i][j] by column position. This relies on each row array
            // being in the same order as columns and at least as long.
            for (int i = 0; i < rows.Count; i++)
            {
                htmlStringBuilder.Append(StringTable.GetText(29926));
                // This loop repeats the header's matching and gating exactly, so every data line
                // keeps the same cells as the header row. A change to one loop must be made in the
                // other too.
                for (int j = 0; j < columns.Count; j++)
                {
                    string column = columns[j];
                    if (column == StringTable.GetText(11572))
                    {
                        // Body cells use ff[4] and a different fragment pair around the same width
                        // numbers as the header.
                        htmlStringBuilder.Append(StringTable.GetText(221816) + areaRowWidthNum + StringTable.GetText(29652)
                                                 + FormatFontText(ff[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                    }
                    else if (column == StringTable.GetText(206860))
                    {
                        if (displayData.FactorCount == 2)
                        {
                            htmlStringBuilder.Append(StringTable.GetText(183928)
                                                     + FormatFontText(ff[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                    else if (column == StringTable.GetText(206840))
                    {
                        if (displayData.FactorUnit == 2)
                        {
                            htmlStringBuilder.Append(StringTable.GetText(183928)
                                                     + FormatFontText(ff[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                    else if (column == StringTable.GetText(8362))
                    {
                        if (displayData.FactorAmountFi == 2)
                        {
                            htmlStringBuilder.Append(StringTable.GetText(183928)
                                                     + FormatFontText(ff[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                    else if (column == StringTable.GetText(8004))
                    {
                        htmlStringBuilder.Append(StringTable.GetText(221816) + headAreaRowWidthNum + StringTable.GetText(29652)
                                                 + FormatFontText(ff[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                    }
                    else if (column == StringTable.GetText(222898))
                    {
                        if (displayData.FactorTableName == 2)
                        {
                            htmlStringBuilder.Append(StringTable.GetText(183928)
                                                     + FormatFontText(ff[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                    else if (column == StringTable.GetText(206914))
                    {
                        if (displayData.FactorTableNo == 2)
                        {
                            htmlStringBuilder.Append(StringTable.GetText(183928)
                                                     + FormatFontText(ff[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                }

                htmlStringBuilder.Append(StringTable.GetText(29950));
            }
            // The && stops before values[3] is read unless FactorDesc is 2. An empty description
            // writes nothing. Before digit conversion, every occurrence of one StringTable
            // fragment in the value is replaced with another.
            if (displayData.FactorDesc == 2 && values[3] != "")
            {
                htmlStringBuilder.Append(StringTable.GetText(181670)
                                         + FormatFontText(ff[3], DateFormatter.ConvertDigitsByLanguage(labels[3]))
                                         + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[3].Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29902));
            }
            // Only entry 1 of SignDescList is consulted, for both the description and the
            // signatures. The description text gets the same replacement as above but no font.
            if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
            {
                htmlStringBuilder.Append(StringTable.GetText(181670)
                                         + DateFormatter.ConvertDigitsByLanguage(displayData.SignDescList[1].Desc.Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29902));
            }

            // When SignEnable is false, no signature lines are written at all, whatever SignCount
            // holds.
            if (displayData.SignDescList[1].SignEnable)
            {
                // This default fragment is used in place of the digital signature whenever
                // SignDigitalEnable is false.
                string signDigitalHtmlStr = StringTable.GetText(177368);
                if (displayData.SignDescList[1].SignDigitalEnable)
                {
                    // The width is 40% of the reduced FishWidth, formatted with the invariant
                    // culture so the decimal separator is always a point: 74 gives "29.6", not
                    // "29,6". The fragment also embeds AppSession.ExecutableDirectory.
                    signDigitalHtmlStr = StringTable.GetText(181714) + (FishWidth * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetText(181772) + AppSession.ExecutableDirectory + StringTable.GetText(222384);
                }
                // This check only chooses the layout. When the title contains the fragment, the
                // digital part follows Sign1. Otherwise, for two to four signatures, it follows
                // Sign2.
                if (title.Contains(StringTable.GetText(153660)))
                {
                    // Only counts 1 to 4 are handled. Any other SignCount, including 0, adds
                    // nothing, even though signatures are enabled.
                    if (displayData.SignDescList[1].SignCount == 1)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(180138));
                    }
                    else if (displayData.SignDescList[1].SignCount == 2)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(180504) + FormatFontText(ff[3], displayData.SignDescList[1].Sign2)
                                                 + StringTable.GetText(178426));
                    }
                    else if (displayData.SignDescList[1].SignCount == 3)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(180504) + FormatFontText(ff[3], displayData.SignDescList[1].Sign2)
                                                 + StringTable.GetText(178426));
                        // With three signatures, Sign3 goes on a second line of its own, closed by
                        // a different fragment from the first line.
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign3)
                                                 + StringTable.GetText(180802));
                    }
                    else if (displayData.SignDescList[1].SignCount == 4)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(180504) + FormatFontText(ff[3], displayData.SignDescList[1].Sign2)
                                                 + StringTable.GetText(178426));
                        // With four signatures, Sign3 and Sign4 share the second line, joined by
                        // 181216.
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign3)
                                                 + StringTable.GetText(181216) + FormatFontText(ff[3], displayData.SignDescList[1].Sign4)
                                                 + StringTable.GetText(178426));
                    }
                }
                else
                {
                    // A single signature is laid out the same way in both branches. The branches
                    // differ only from two signatures up.
                    if (displayData.SignDescList[1].SignCount == 1)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(180138));
                    }
                    else if (displayData.SignDescList[1].SignCount == 2)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(181216) + FormatFontText(ff[3], displayData.SignDescList[1].Sign2)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(29902));
                    }
                    else if (displayData.SignDescList[1].SignCount == 3)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(181216) + FormatFontText(ff[3], displayData.SignDescList[1].Sign2)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(29902));
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign3)
                                                 + StringTable.GetText(180802));
                    }
                    else if (displayData.SignDescList[1].SignCount == 4)
                    {
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign1)
                                                 + StringTable.GetText(181216) + FormatFontText(ff[3], displayData.SignDescList[1].Sign2)
                                                 + StringTable.GetText(29696) + signDigitalHtmlStr
                                                 + StringTable.GetText(29902));
                        htmlStringBuilder.Append(StringTable.GetText(179918) + FormatFontText(ff[3], displayData.SignDescList[1].Sign3)
                                                 + StringTable.GetText(181216) + FormatFontText(ff[3], displayData.SignDescList[1].Sign4)
                                                 + StringTable.GetText(178426));
                    }
                }
            }

            // Appended after the signature block whether or not any signature or description was
            // written.
            htmlStringBuilder.Append(StringTable.GetText(29976));

            // The contact block is written only when at least one of Tel or Address is 3. Each
            // part is added only under its own setting.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string br = "";
                if (displayData.Tel == 3)
                    br = br + FormatFontText(ff[1], DateFormatter.ConvertDigitsByLanguage(displayData.TelText)) + StringTable.GetText(29696);
                if (displayData.Address == 3)
                    br = br + FormatFontText(ff[2], displayData.AddressText) + StringTable.GetText(29696);

                htmlStringBuilder.Append(StringTable.GetText(29996));
                htmlStringBuilder.Append(StringTable.GetText(186264) + br + StringTable.GetText(29626));
                htmlStringBuilder.Append(StringTable.GetText(29726));
            }

            // The print-date section is written only when PrintDate is 2.
            if (displayData.PrintDate == 2)
            {
                string printDateColorStr = StringTable.GetText(28830);
                // Fragment 28830 is the default. 28864 is chosen only when PrintDateColor is
                // exactly 1.
                if (displayData.PrintDateColor == 1)
                {
                    printDateColorStr = StringTable.GetText(28864);
                }
                htmlStringBuilder.Append(StringTable.GetText(31902) + printDateColorStr + StringTable.GetText(32040) + noNetClass + StringTable.GetText(32068));
                htmlStringBuilder.Append(StringTable.GetText(32090));
                // The time comes from DateTime.Now with a format string from StringTable. The date
                // comes from DateTime.Today through FormatDateByLanguage. Both then have their
                // digits converted.
                htmlStringBuilder.Append(StringTable.GetText(32242) + DateFormatter.ConvertDigitsByLanguage(DateTime.Now.ToString(StringTable.GetText(29712)))
                                         + StringTable.GetText(32248) + DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(DateTime.Today)));
                htmlStringBuilder.Append(StringTable.GetText(24576));
            }

            // The footer is always written. It reuses noNetClass from the header and embeds
            // AppSession.BackupFolder before the final closing fragments.
            htmlStringBuilder.Append(StringTable.GetText(32278) + noNetClass + StringTable.GetText(32470));
            htmlStringBuilder.Append(StringTable.GetText(29926));
            htmlStringBuilder.Append(StringTable.GetText(32090) + AppSession.BackupFolder + StringTable.GetText(29474));
            htmlStringBuilder.Append(StringTable.GetText(29950));
            htmlStringBuilder.Append(StringTable.GetText(29976));
            htmlStringBuilder.Append(StringTable.GetText(24616));
            // The whole receipt is returned as one string.
            return htmlStringBuilder.ToString();
        }
    }
}
