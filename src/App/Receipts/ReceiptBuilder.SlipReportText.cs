/*
 * Builds one printable slip report as a single string by appending fragments looked up from
 * StringTable by numeric id, mixed with the caller's text, in a fixed order. BuildFishPageHeader
 * fills the fonts array and a font key that BuildPageFooter needs later, so the header must be
 * built first and the footer last. Settings from Utils.DisplayData decide which optional captions,
 * columns, description, signature and contact blocks appear. Two running counts drop by 2 for each
 * optional cell that is shown. Captions and values are read at fixed indexes, and each row cell is
 * matched to its column by position.
 */
using ValdaLor.Code;
using PersianDateUtilities;
using ReceiptPrinting;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace App.Receipts
{
    internal partial class ReceiptBuilder : PrintTemplates
    {
        /// <summary>
        /// Inputs are positional. captions needs at least 6 entries, or 7 when the description
        /// block is printed. values needs at least 10 entries, or 11 when FactorDesc is 2. Each row
        /// must be at least as long as rows[0], and columns must be at least that long too. The
        /// attribute stops the JIT from inlining this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildReportText(string title, List<string> columns, List<string[]> rows, List<string> captions, List<string> values)
        {
            DisplayInfo display = Utils.DisplayData;
            // int.Parse throws if FishWidth is not an integer string. After 6 is subtracted, a
            // FishWidth of "80" gives 74, which goes into the width fragment and into
            // DescribeFontWithCount.
            int width = int.Parse(display.FishWidth);
            width -= 6;

            string maxFontKey = "";
            // Both values are overwritten through the out parameters of BuildFishPageHeader. Later
            // code reads fonts[1] to fonts[4], so the header helper must supply at least five
            // fonts.
            Font[] fonts = new Font[5];

            StringBuilder sb = new StringBuilder();
            // This call must come before BuildPageFooter, because it produces the maxFontKey that
            // the footer consumes.
            sb.Append(BuildFishPageHeader(out fonts, out maxFontKey));

            // The reduced width is placed between fixed fragments, followed by a description of
            // fonts[4] computed for that width.
            sb.Append(StringTable.StringTable.GetText(31808) + width.ToString() + StringTable.StringTable.GetText(31840) + DescribeFontWithCount(fonts[4], width) + StringTable.StringTable.GetText(29850));


            // Each block is opened by fragment 29926 and closed by fragment 29950, so keep these
            // paired when adding or removing blocks.
            sb.Append(StringTable.StringTable.GetText(29926));
            // The title is printed in fonts[3] after digit conversion. The raw title is checked
            // again later to choose the signature layout.
            sb.Append(StringTable.StringTable.GetText(179360) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));

            // captions[0] and values[0] are read only when FactorDate is 2, while captions[1] and
            // values[1] below are always printed. The value text gets no FormatFontText wrapper,
            // unlike the caption before it.
            if (display.FactorDate == 2)
            {
                sb.Append(StringTable.StringTable.GetText(29926));
                sb.Append(StringTable.StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(captions[0])) + DateFormatter.ConvertDigitsByLanguage(values[0]) + StringTable.StringTable.GetText(29626));
                sb.Append(StringTable.StringTable.GetText(29950));
            }

            sb.Append(StringTable.StringTable.GetText(29926));
            sb.Append(StringTable.StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(captions[1])) + DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));

            // count starts at 8 and loses 2 for each of FactorDuration, FactorUnit and
            // FactorAmountFi that equals 2. With all three on it is 2, with one on it is 6, and
            // with none it stays 8. It is inserted before the last caption and the last value of
            // the next three blocks.
            int count = 8;
            sb.Append(StringTable.StringTable.GetText(29926));
            if (display.FactorDuration == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222914) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(captions[2])) + StringTable.StringTable.GetText(29626));
                count -= 2;
            }
            if (display.FactorUnit == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222914) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(captions[3])) + StringTable.StringTable.GetText(29626));
                count -= 2;
            }
            if (display.FactorAmountFi == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222914) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(captions[4])) + StringTable.StringTable.GetText(29626));
                count -= 2;
            }
            // captions[5] is always printed, with the count computed above placed between
            // fragments 183536 and 177232.
            sb.Append(StringTable.StringTable.GetText(183536) + count.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(captions[5])) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));

            // The two value blocks repeat the caption block's pattern, reading values 2 to 5 and
            // then values 6 to 9. The same three flags guard every block, so each block gets the
            // same number of optional cells.
            sb.Append(StringTable.StringTable.GetText(29926));
            if (display.FactorDuration == 2)
            {
                // Fragment 223030 is prepended to values[2] before digit conversion, so any digits
                // in the fragment are converted as well.
                sb.Append(StringTable.StringTable.GetText(222972) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(223030) + values[2])) + StringTable.StringTable.GetText(29626));
            }
            if (display.FactorUnit == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222972) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(values[3])) + StringTable.StringTable.GetText(29626));
            }
            if (display.FactorAmountFi == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222972) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(values[4])) + StringTable.StringTable.GetText(29626));
            }
            // values[5] and values[9] are always printed, whatever the flags, so values must
            // always reach index 9.
            sb.Append(StringTable.StringTable.GetText(183536) + count.ToString() + StringTable.StringTable.GetText(187486) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(values[5])) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));

            sb.Append(StringTable.StringTable.GetText(29926));
            if (display.FactorDuration == 2)
            {
                // This mirrors the block above, but fragment 223046 is prepended to values[6]
                // instead.
                sb.Append(StringTable.StringTable.GetText(222972) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(223046) + values[6])) + StringTable.StringTable.GetText(29626));
            }
            if (display.FactorUnit == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222972) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(values[7])) + StringTable.StringTable.GetText(29626));
            }
            if (display.FactorAmountFi == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222972) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(values[8])) + StringTable.StringTable.GetText(29626));
            }
            sb.Append(StringTable.StringTable.GetText(183536) + count.ToString() + StringTable.StringTable.GetText(187486) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(values[9])) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));

            // count is reset and recomputed from a different set of flags: FactorCount,
            // FactorTableName and FactorTableNo. With only FactorCount at 2 it becomes 6. Only the
            // column equal to fragment 11572 uses it.
            count = 8;
            if (display.FactorCount == 2)
            {
                count -= 2;
            }
            if (display.FactorTableName == 2)
            {
                count -= 2;
            }
            if (display.FactorTableNo == 2)
            {
                count -= 2;
            }

            sb.Append(StringTable.StringTable.GetText(29926));
            // Each column name is compared with four fragments. A name matching none of them
            // produces no cell, and the three optional columns appear only when their flag is 2. A
            // name that appears twice produces two cells.
            foreach (string column in columns)
            {
                if (column == StringTable.StringTable.GetText(11572))
                {
                    // The header cell for this column takes count between fragment 222846 and
                    // fragment 29652, and is printed in fonts[3].
                    sb.Append(StringTable.StringTable.GetText(222846) + count.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
                }
                else if (column == StringTable.StringTable.GetText(206860))
                {
                    if (display.FactorCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(223062) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (column == StringTable.StringTable.GetText(222898))
                {
                    if (display.FactorTableName == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(223062) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (column == StringTable.StringTable.GetText(206914))
                {
                    if (display.FactorTableNo == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(223062) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.StringTable.GetText(29626));
                    }
                }
            }
            sb.Append(StringTable.StringTable.GetText(29950));

            // An empty rows list appends nothing here and never touches rows[0]. Body cells are
            // filtered by columns[j], the same way as the header, so the two stay in step.
            for (int i = 0; i < rows.Count; i++)
            {
                sb.Append(StringTable.StringTable.GetText(29926));
                // The bound comes from rows[0] for every row, so a later row that is shorter
                // throws IndexOutOfRangeException. columns also needs at least rows[0].Length
                // entries.
                for (int j = 0; j < rows[0].Length; j++)
                {
                    if (columns[j] == StringTable.StringTable.GetText(11572))
                    {
                        // Body cells take the same count as the header but use fragment 221816 and
                        // fonts[4].
                        sb.Append(StringTable.StringTable.GetText(221816) + count.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                    }
                    else if (columns[j] == StringTable.StringTable.GetText(206860))
                    {
                        if (display.FactorCount == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(223120) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (columns[j] == StringTable.StringTable.GetText(222898))
                    {
                        if (display.FactorTableName == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(223120) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (columns[j] == StringTable.StringTable.GetText(206914))
                    {
                        if (display.FactorTableNo == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(223120) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                }
                sb.Append(StringTable.StringTable.GetText(29950));
            }

            // Because && short-circuits, values[10] is read only when FactorDesc is 2. Fragment
            // 17620 in the text is replaced with fragment 29696 before digit conversion.
            if (display.FactorDesc == 2 && values[10] != "")
            {
                sb.Append(StringTable.StringTable.GetText(179804) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(captions[6])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[10].Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }

            // Only element 1 of SignDescList is used, so the list needs at least two entries. The
            // description gets the same replacement as the text above but no font wrapper.
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
            {
                sb.Append(StringTable.StringTable.GetText(179804) + DateFormatter.ConvertDigitsByLanguage(display.SignDescList[1].Desc.Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }
            if (display.SignDescList[1].SignEnable)
            {
                // This is the default image fragment. When SignDigitalEnable is set, it is
                // replaced by fragments built around the executable directory from
                // SwaeoA7x5FVaEiLqbf.AppSession.
                string signImage = StringTable.StringTable.GetText(177368);
                if (display.SignDescList[1].SignDigitalEnable)
                {
                    signImage = StringTable.StringTable.GetText(177408) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(222384);
                }

                // Whether the title contains fragment 153660 selects the layout. In this branch
                // signImage follows Sign1. In the other branch it follows Sign2 once SignCount is
                // 2 or more. For SignCount 1 both branches append the same text, and a SignCount
                // outside 1 to 4 appends nothing.
                if (title.Contains(StringTable.StringTable.GetText(153660)))
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180138));
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180504) + FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180504) + FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        // With three signatures, Sign3 gets its own block, closed by fragment
                        // 180802 and carrying no image.
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180504) + FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], display.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
                else
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(180138));
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(29902));
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(29902));
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], display.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + signImage + StringTable.StringTable.GetText(29902));
                        sb.Append(StringTable.StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], display.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
            }

            // Fragment 29976 closes the body before the optional contact block and the footer.
            sb.Append(StringTable.StringTable.GetText(29976));

            // Tel and Address are each included only when equal to 3. Telephone digits are
            // converted and printed in fonts[1], while the address is passed unchanged and printed
            // in fonts[2]. Each part is followed by fragment 29696.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactText = "";
                if (display.Tel == 3) contactText += FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(display.TelText)) + StringTable.StringTable.GetText(29696);
                if (display.Address == 3) contactText += FormatFontText(fonts[2], display.AddressText) + StringTable.StringTable.GetText(29696);

                sb.Append(StringTable.StringTable.GetText(29996));
                sb.Append(StringTable.StringTable.GetText(186264) + contactText + StringTable.StringTable.GetText(29626));
                sb.Append(StringTable.StringTable.GetText(29726));
            }

            // The footer uses the maxFontKey produced by the header call at the start.
            sb.Append(BuildPageFooter(maxFontKey));

            // Fragment 24616 is always the last thing appended, after the footer.
            sb.Append(StringTable.StringTable.GetText(24616));

            return sb.ToString();
        }
    }
}
