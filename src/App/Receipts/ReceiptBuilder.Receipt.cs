/*
 * Builds the full markup text of one receipt page from column titles, item rows and parallel label
 * and value lists, with Utils.DisplayData deciding which sections appear. BuildPageHeader runs
 * first and hands back, through out parameters, the fonts that style every cell and a code string
 * that BuildPageFooter takes at the end. Between those two calls, fixed string-table fragments are
 * joined around the data in a set order: a row holding printPath, the number and date row, the row
 * from slot 2, the column header row, one row per item, the total rows, optional text rows,
 * signatures and a contact line. Most values pass through DateFormatter so that their digits suit
 * the display language.
 */
namespace App.Receipts
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using PersianDateUtilities;

    internal partial class ReceiptBuilder : ReceiptPrinting.PrintTemplates
    {
        #region Methods (1) 

        // Public Methods (1) 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildReceipt(
            string printPath, List<string> cols, List<string[]> rows,
            bool hightQuality, List<string> labels, List<string> texts)
        {
            // Every section switch below comes from this one settings object, read once. A switch
            // equal to 2 adds its section. Tel and Address are the exception and use 3.
            var data = Utils.DisplayData;

            string code = "";

            // BuildPageHeader assigns both of its out parameters, so this empty string and
            // five-slot array are only starting values. The fonts used later are whatever array
            // the header returns, and slots 1 to 4 of it are read.
            Font[] fonts = new Font[5];
            StringBuilder sb = new StringBuilder();

            // This call must stay first. Every later cell uses fonts[3] or fonts[4], and code is
            // passed to BuildPageFooter at the very end.
            sb.Append(BuildPageHeader(hightQuality, out fonts, out code));

            // fonts[4] is described inside the opening fragment. A row then holds printPath in
            // fonts[3], with its digits converted. printPath is tested again in the signature
            // block.
            sb.Append(StringTable.StringTable.GetText(29756) + DescribeFont(fonts[4]) + StringTable.StringTable.GetText(29850));
            sb.Append(StringTable.StringTable.GetText(29926));
            sb.Append(StringTable.StringTable.GetText(221700) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(printPath)) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));
            sb.Append(StringTable.StringTable.GetText(29926));

            // These numbers go into the number and date cells. With both shown, the number cell
            // gets 1 and the date cell gets 2. With only one shown, that cell gets 5. Example:
            // FactorNumber == 2 and FactorDate == 3 sets factorRow to 5, so the number cell alone
            // carries 5.
            int factorRow = 1;
            int factorCode = 2;
            if (data.FactorNumber != 2) { factorCode = 5; }
            if (data.FactorDate != 2) { factorRow = 5; }

            // Slots 0 and 1 of labels and texts are read only when their own switch is on.
            if (data.FactorNumber == 2)
            {
                sb.Append(StringTable.StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[0])) + StringTable.StringTable.GetText(29626));
                sb.Append(StringTable.StringTable.GetText(183536) + factorRow.ToString() + StringTable.StringTable.GetText(183566) + DateFormatter.ConvertDigitsByLanguage(texts[0]) + StringTable.StringTable.GetText(29626));
            }
            if (data.FactorDate == 2)
            {
                sb.Append(StringTable.StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[1])) + StringTable.StringTable.GetText(29626));
                sb.Append(StringTable.StringTable.GetText(183536) + factorCode.ToString() + StringTable.StringTable.GetText(183566) + DateFormatter.ConvertDigitsByLanguage(texts[1]) + StringTable.StringTable.GetText(29626));
            }

            sb.Append(StringTable.StringTable.GetText(29950));
            sb.Append(StringTable.StringTable.GetText(29926));

            // The slot 2 row is always written, with its value taken as given and not wrapped in a
            // font.
            sb.Append(StringTable.StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[2])) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(texts[2]) + StringTable.StringTable.GetText(29626));
            sb.Append(StringTable.StringTable.GetText(29950));

            // Both counters now serve the item table. Each starts at 1. Each becomes 2 when the
            // other member of the row-number and product-code pair is hidden, so the visible cell
            // takes its neighbour's value.
            factorRow = 1;
            factorCode = 1;
            if (data.FactorRow != 2) { factorCode = 2; }
            if (data.FactorProductCode != 2) { factorRow = 2; }

            // factorHeight goes into the column matched by table string 150892. It starts at 1,
            // adds 2 when both row number and product code are hidden, and adds 1 for each of
            // FactorUnit, FactorCount and FactorAmountFi that is off. Example: row and code shown,
            // unit and count off, amount on gives 1 + 1 + 1 = 3. With every optional column off it
            // gives 6.
            int factorHeight = 1;
            if (data.FactorRow != 2 && data.FactorProductCode != 2) { factorHeight = factorHeight + 2; }
            if (data.FactorUnit != 2) { factorHeight = factorHeight + 1; }
            if (data.FactorCount != 2) { factorHeight = factorHeight + 1; }
            if (data.FactorAmountFi != 2) { factorHeight = factorHeight + 1; }
            sb.Append(StringTable.StringTable.GetText(29926));

            // Header cells are chosen by comparing each title with table strings. Two of those
            // strings are built around CurrencyLabel.Currency, so changing that label or the table
            // text changes which branch matches. A title that matches no branch writes nothing.
            foreach (string it in cols)
            {
                if (it == StringTable.StringTable.GetText(7698))
                {
                    if (data.FactorRow == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(183536) + factorRow.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(it)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (it == StringTable.StringTable.GetText(221758))
                {
                    if (data.FactorProductCode == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(183536) + factorCode.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(it)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (it == StringTable.StringTable.GetText(150892))
                {
                    // This column and the one in the last branch have no switch and are always
                    // written.
                    sb.Append(StringTable.StringTable.GetText(183536) + factorHeight.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(it)) + StringTable.StringTable.GetText(29626));
                }
                else if (it == StringTable.StringTable.GetText(7742))
                {
                    if (data.FactorUnit == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(it)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (it == StringTable.StringTable.GetText(206860))
                {
                    if (data.FactorCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(it)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (it == StringTable.StringTable.GetText(221776) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                {
                    if (data.FactorAmountFi == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(it)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (it == StringTable.StringTable.GetText(221792) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                {
                    sb.Append(StringTable.StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(it)) + StringTable.StringTable.GetText(29626));
                }
            }

            sb.Append(StringTable.StringTable.GetText(29950));
            // Each item row is an array aligned by index with cols. The inner bound comes from
            // rows[0], so every row needs at least that many cells and cols at least that many
            // titles, or indexing throws. With no rows the loop never runs and rows[0] is never
            // read.
            for (int m = 0; m < rows.Count; m++)
            {
                sb.Append(StringTable.StringTable.GetText(29926));
                for (int j = 0; j < rows[0].Length; j++)
                {
                    // Body cells repeat the header's matching and switch checks, so every row has
                    // the same set of cells as the header row. Body values come from rows[m][j]
                    // and use fonts[4], not fonts[3].
                    if (cols[j] == StringTable.StringTable.GetText(7698))
                    {
                        if (data.FactorRow == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(221816) + factorRow.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[m][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (cols[j] == StringTable.StringTable.GetText(221758))
                    {
                        if (data.FactorProductCode == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(221816) + factorCode.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[m][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (cols[j] == StringTable.StringTable.GetText(150892))
                    {
                        sb.Append(StringTable.StringTable.GetText(183536) + factorHeight.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[m][j])) + StringTable.StringTable.GetText(29626));
                    }
                    else if (cols[j] == StringTable.StringTable.GetText(7742))
                    {
                        if (data.FactorUnit == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[m][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (cols[j] == StringTable.StringTable.GetText(206860))
                    {
                        if (data.FactorCount == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[m][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (cols[j] == StringTable.StringTable.GetText(221776) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                    {
                        if (data.FactorAmountFi == 2)
                        {
                            sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[m][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (cols[j] == StringTable.StringTable.GetText(221792) + CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                    {
                        sb.Append(StringTable.StringTable.GetText(183928) + FormatFontText(fonts[4], DateFormatter.ConvertDigitsByLanguage(rows[m][j])) + StringTable.StringTable.GetText(29626));
                    }
                }
                sb.Append(StringTable.StringTable.GetText(29950));
            }

            // The labels[3] and texts[3] row is written when at least one of texts[4] and texts[5]
            // differs from both table strings 2362 and 218130. The rows in this part use
            // ConvertNumberSeparators, not digit conversion.
            if ((texts[4] != StringTable.StringTable.GetText(2362) && texts[4] != StringTable.StringTable.GetText(218130)) || (texts[5] != StringTable.StringTable.GetText(2362) && texts[5] != StringTable.StringTable.GetText(218130)))
            {
                sb.Append(StringTable.StringTable.GetText(221868) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(labels[3])) + StringTable.StringTable.GetText(221934) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(texts[3])) + StringTable.StringTable.GetText(29902));
            }

            // texts[4] gets its own row only if it matches none of four table strings. This test
            // is stricter than the one above, so the slot 3 row can appear while this row does
            // not.
            if (texts[4] != StringTable.StringTable.GetText(2362) && texts[4] != StringTable.StringTable.GetText(218130) && texts[4] != StringTable.StringTable.GetText(218136) && texts[4] != StringTable.StringTable.GetText(218152))
            {
                sb.Append(StringTable.StringTable.GetText(221978) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(labels[4])) + StringTable.StringTable.GetText(184280) + DateFormatter.ConvertNumberSeparators(texts[4]) + StringTable.StringTable.GetText(29902));
            }

            // Same test and layout for texts[5] with labels[5].
            if (texts[5] != StringTable.StringTable.GetText(2362) && texts[5] != StringTable.StringTable.GetText(218130) && texts[5] != StringTable.StringTable.GetText(218136) && texts[5] != StringTable.StringTable.GetText(218152))
            {
                sb.Append(StringTable.StringTable.GetText(221978) + FormatFontText(fonts[3], DateFormatter.ConvertNumberSeparators(labels[5])) + StringTable.StringTable.GetText(184280) + DateFormatter.ConvertNumberSeparators(texts[5]) + StringTable.StringTable.GetText(29902));
            }

            // This row needs FactorCount and FactorDuration both on, and texts[9] must not be
            // either of the two table strings.
            if (data.FactorCount == 2 && data.FactorDuration == 2 && texts[9] != StringTable.StringTable.GetText(2362) && texts[9] != StringTable.StringTable.GetText(218130))
            {
                // The two numbers always add up to 6. They are 4 and 2 normally, and 5 and 1 when
                // FactorAmountFi is off.
                int factorCount = 4; int phone = 2;
                if (data.FactorAmountFi != 2) { factorCount = 5; phone = 1; }
                sb.Append(StringTable.StringTable.GetText(29856) + factorCount.ToString() + StringTable.StringTable.GetText(177148) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[9])) + StringTable.StringTable.GetText(184462) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(texts[9])) + StringTable.StringTable.GetText(222114) + phone.ToString() + StringTable.StringTable.GetText(222154));
            }
            // This row is written on every call, so labels and texts need at least seven entries.
            // Slots 7 to 11 are read only when their own conditions hold.
            sb.Append(StringTable.StringTable.GetText(188332) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[6])) + StringTable.StringTable.GetText(184462) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(texts[6])) + StringTable.StringTable.GetText(29902));

            // The slot 7 row appears when FactorAmountLetter is on. texts[7] is inserted without a
            // font wrapper, unlike its label.
            if (data.FactorAmountLetter == 2)
            {
                sb.Append(StringTable.StringTable.GetText(222204) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[7])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(texts[7]) + StringTable.StringTable.GetText(29902));
            }
            // Slots from 10 upward are read only when labels has more than ten entries. A shorter
            // list skips the debtor rows whatever the debtor switches say.
            if (labels.Count > 10)
            {
                if (data.FactorDebtor == 2)
                {
                    sb.Append(StringTable.StringTable.GetText(188332) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[10])) + StringTable.StringTable.GetText(184462) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(texts[10])) + StringTable.StringTable.GetText(29902));
                }

                // With both debtor switches on, slot 10 is written above and this row reads slot
                // 11. With only FactorDebtorLetter on, slot 10 is written in this letter layout
                // instead.
                if (data.FactorDebtor == 2 && data.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.StringTable.GetText(222204) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[11])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(texts[11]) + StringTable.StringTable.GetText(29902));
                }
                else if (data.FactorDebtorLetter == 2)
                {
                    sb.Append(StringTable.StringTable.GetText(222204) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[10])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(texts[10]) + StringTable.StringTable.GetText(29902));
                }
            }

            // This row is skipped when texts[8] is empty. Otherwise every occurrence of table
            // string 17620 in it is replaced with table string 29696 before output.
            if (data.FactorDesc == 2 && texts[8] != "")
            {
                sb.Append(StringTable.StringTable.GetText(222270) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[8])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(texts[8].Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }

            // SignDescList is indexed at 1 here and in the signature block, so it must hold at
            // least two entries. Desc gets the same replacement as texts[8].
            if (data.SignDescList[1].DescEnable && data.SignDescList[1].Desc != "")
            {
                sb.Append(StringTable.StringTable.GetText(222270) + DateFormatter.ConvertDigitsByLanguage(data.SignDescList[1].Desc.Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }

            if (data.SignDescList[1].SignEnable)
            {
                // digital is a fixed fragment unless SignDigitalEnable is set. In that case it is
                // built around the ExecutableDirectory value of SwaeoA7x5FVaEiLqbf.AppSession. In
                // both cases it is inserted next to the signatures.
                string digital = StringTable.StringTable.GetText(177368);
                if (data.SignDescList[1].SignDigitalEnable)
                {
                    digital = StringTable.StringTable.GetText(177408) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(222384);
                }

                // The two branches differ in where digital goes. Here it follows Sign1, and Sign2
                // comes after it in the same fragment. In the else branch Sign1 and Sign2 come
                // first and digital follows. A SignCount of 3 adds Sign3 alone on a further row,
                // and 4 adds Sign3 with Sign4. A count outside 1 to 4 writes no signature.
                if (printPath.Contains(StringTable.StringTable.GetText(153660)))
                {
                    if (data.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(180138));
                    }
                    else if (data.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(180504) + FormatFontText(fonts[3], data.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                    }
                    else if (data.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(180504) + FormatFontText(fonts[3], data.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
                    }
                    else if (data.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(180504) + FormatFontText(fonts[3], data.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], data.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
                else
                {
                    // For SignCount 1 this branch writes exactly what the branch above writes.
                    if (data.SignDescList[1].SignCount == 1)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(180138));
                    }
                    else if (data.SignDescList[1].SignCount == 2)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], data.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(29902));
                    }
                    else if (data.SignDescList[1].SignCount == 3)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], data.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(29902));
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
                    }
                    else if (data.SignDescList[1].SignCount == 4)
                    {
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], data.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + digital + StringTable.StringTable.GetText(29902));
                        sb.Append(StringTable.StringTable.GetText(222432) + FormatFontText(fonts[3], data.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + FormatFontText(fonts[3], data.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
            }

            sb.Append(StringTable.StringTable.GetText(29976));

            // The contact line appears when Tel or Address equals 3. The telephone comes first, in
            // fonts[1] with its digits converted. The address follows in fonts[2], taken as given.
            // Each is followed by table string 29696.
            if (data.Tel == 3 || data.Address == 3)
            {
                string asp = "";

                if (data.Tel == 3) { asp = asp + FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(data.TelText)) + StringTable.StringTable.GetText(29696); }
                if (data.Address == 3) { asp = asp + FormatFontText(fonts[2], data.AddressText) + StringTable.StringTable.GetText(29696); }
                sb.Append(StringTable.StringTable.GetText(29996));
                sb.Append(StringTable.StringTable.GetText(186264) + asp + StringTable.StringTable.GetText(29626));
                sb.Append(StringTable.StringTable.GetText(29726));
            }

            // code, set by BuildPageHeader at the start, is passed back here, so the header and
            // footer share the same value.
            sb.Append(BuildPageFooter(code));
            sb.Append(StringTable.StringTable.GetText(24616));

            return sb.ToString();
        }

        #endregion Methods 
    }
}
