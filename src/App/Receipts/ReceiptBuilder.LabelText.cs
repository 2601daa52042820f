/*
 * Builds one output string from a title, a list of column names with row data, and lists of
 * captions and values, shaping the text by flags read from Utils.DisplayData. BuildPageHeader runs
 * first and returns, through out parameters, the font array and the xxxHtml text that the closing
 * BuildPageFooter call needs, so those two calls must stay in that order. Between them the method
 * appends a title block, caption and value rows whose optional cells follow the Factor flags, and
 * a table of the recognised columns. It then adds an optional description, signature lines from
 * SignDescList[1] and an optional contact line. All fixed text comes from StringTable.GetText
 * lookups.
 */
using ValdaLor.Code;
using PersianDateUtilities;
using ReceiptPrinting;
using SwaeoA7x5FVaEiLqbf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Receipts
{
    using StringTable = global::StringTable.StringTable;
    internal partial class ReceiptBuilder : PrintTemplates
    {
        /// <summary>
        /// Builds the whole text in a single StringBuilder pass. captions must reach index 5 and
        /// values index 9 on every call, because those entries are read unconditionally.
        /// captions[0], [2] to [4] and [6], and values[0], [2] to [4], [6] to [8] and [10], are
        /// read only when the matching DisplayInfo flag is 2. A list that is too short makes the
        /// List indexer throw ArgumentOutOfRangeException. headerOption is used only as an argument
        /// to BuildPageHeader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildLabelText
		(
			string title,
			List<string> columnNames,
			List<string[]> rows,
			bool headerOption,
			List<string> captions,
			List<string> values
		)
		{
            // The display settings are held in this local, and every later branch tests fields on
            // this one object.
            DisplayInfo DisplayInfo = ValdaLor.Code.Utils.DisplayData;
            string xxxHtml = "";
            // BuildPageHeader replaces this array through its out parameter. Of the returned
            // array, index 3 formats captions and the title, index 4 formats values and cell text,
            // and indexes 1 and 2 format the contact line.
            Font[] f = new Font[5];
            
            StringBuilder stringBuilder = new StringBuilder();
            // This call must come before anything else, because it supplies f and xxxHtml, and
            // xxxHtml is passed back to BuildPageFooter at the end.
            stringBuilder.Append(PrintTemplates.BuildPageHeader(headerOption, out f, out xxxHtml));

            int nCount = columnNames.Count;

            stringBuilder.Append(StringTable.GetText(29756) + PrintTemplates.DescribeFont(f[4]) + StringTable.GetText(29850));

            stringBuilder.Append(StringTable.GetText(29926));
            // The title passes through ConvertDigitsByLanguage before font formatting. Every
            // caption and value below does the same, except the Sign1 to Sign4 names and
            // AddressText.
            stringBuilder.Append(StringTable.GetText(179360) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.GetText(29626));
            stringBuilder.Append(StringTable.GetText(29950));

            // The block holding captions[0] and values[0] appears only when FactorDate is 2. The
            // block for captions[1] and values[1] that follows is always written.
            if (DisplayInfo.FactorDate==2)
            {
                stringBuilder.Append(StringTable.GetText(29926));
                stringBuilder.Append(StringTable.GetText(179418) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(captions[0])) + StringTable.GetText(29626));
                stringBuilder.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(values[0]) + StringTable.GetText(29626));
                stringBuilder.Append(StringTable.GetText(29950));
            }

            stringBuilder.Append(StringTable.GetText(29926));
            stringBuilder.Append(StringTable.GetText(179418) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(captions[1])) + StringTable.GetText(29626));
            stringBuilder.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.GetText(29626));
            stringBuilder.Append(StringTable.GetText(29950));
            
            // Width starts at 8 and drops by 2 for each optional cell written in this row. For
            // example, FactorDuration and FactorAmountFi both at 2 give 8 - 2 - 2 = 4, and all
            // three flags at 2 give 2. The resulting number is written as text into the markup of
            // the last cell.
            int Width = 8;

            stringBuilder.Append(StringTable.GetText(29926));
            
            if(DisplayInfo.FactorDuration==2)
            {
                stringBuilder.Append(StringTable.GetText(222914) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(captions[2])) + StringTable.GetText(29626));
                Width -= 2;
            }

            if (DisplayInfo.FactorUnit == 2)
            {
                stringBuilder.Append(StringTable.GetText(222914) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(captions[3])) + StringTable.GetText(29626));
                Width -= 2;
            }

            if (DisplayInfo.FactorAmountFi == 2)
            {
                stringBuilder.Append(StringTable.GetText(222914) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(captions[4])) + StringTable.GetText(29626));
                Width -= 2;
            }
            stringBuilder.Append(StringTable.GetText(183536) + Width.ToString() + StringTable.GetText(177232) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(captions[5])) + StringTable.GetText(29626));
            stringBuilder.Append(StringTable.GetText(29950));

            // The two value rows below use the caption row's layout and the same three flags, so
            // their optional cells line up with the captions. Their last cell reuses the Width
            // computed above.
            stringBuilder.Append(StringTable.GetText(29926));
            if (DisplayInfo.FactorDuration == 2)
            {
                // values[2] gets a fixed lookup text prefixed before conversion, and values[6] in
                // the next row gets a different prefix. values[3], [4], [7] and [8] are written
                // without a prefix.
                stringBuilder.Append(StringTable.GetText(222972) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(StringTable.GetText(223030) + values[2])) + StringTable.GetText(29626));
            }
            if (DisplayInfo.FactorUnit == 2)
            {
                stringBuilder.Append(StringTable.GetText(222972) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(values[3])) + StringTable.GetText(29626));
            }
            if (DisplayInfo.FactorAmountFi == 2)
            {
                stringBuilder.Append(StringTable.GetText(222972) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(values[4])) + StringTable.GetText(29626));
            }
            // values[5] fills the final cell of this row, sized by the same Width as captions[5].
            stringBuilder.Append(StringTable.GetText(183536) + Width.ToString() + StringTable.GetText(187486) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(values[5])) + StringTable.GetText(29626));
            stringBuilder.Append(StringTable.GetText(29950));

            stringBuilder.Append(StringTable.GetText(29926));
            if (DisplayInfo.FactorDuration == 2)
            {
                stringBuilder.Append(StringTable.GetText(222972) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(StringTable.GetText(223046) + values[6])) + StringTable.GetText(29626));
            }
            if (DisplayInfo.FactorUnit == 2)
            {
                stringBuilder.Append(StringTable.GetText(222972) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(values[7])) + StringTable.GetText(29626));
            }
            if (DisplayInfo.FactorAmountFi == 2)
            {
                stringBuilder.Append(StringTable.GetText(222972) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(values[8])) + StringTable.GetText(29626));
            }
            // values[9] closes the second value row with the same Width and font as values[5].
            stringBuilder.Append(StringTable.GetText(183536) + Width.ToString() + StringTable.GetText(187486) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(values[9])) + StringTable.GetText(29626));
            stringBuilder.Append(StringTable.GetText(29950));

            // Width is reset here and recomputed for the table from three other flags, so the
            // header row and the data rows share one value. For example, FactorCount and
            // FactorTableNo at 2 give 8 - 2 - 2 = 4.
            Width = 8;
            if(DisplayInfo.FactorCount == 2)
            {
                Width -= 2;
            }
            if (DisplayInfo.FactorTableName == 2)
            {
                Width -= 2;
            }
            if (DisplayInfo.FactorTableNo == 2)
            {
                Width -= 2;
            }

            stringBuilder.Append(StringTable.GetText(29926));
            // Column names are recognised by exact equality with lookup texts. One column always
            // gets a cell carrying Width, and three others get a cell only when their flag is 2. A
            // name that matches none of the four writes nothing, so that column drops out of the
            // table.
            foreach (var item in columnNames)
            {
                if (item == StringTable.GetText(150892))
                {
                    stringBuilder.Append(StringTable.GetText(222846) + Width.ToString() + StringTable.GetText(29652) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.GetText(29626));
                }
                else if (item == StringTable.GetText(206860))
                {
                    if (DisplayInfo.FactorCount == 2)
                    {
                        stringBuilder.Append(StringTable.GetText(223062) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.GetText(206888))
                {
                    if (DisplayInfo.FactorTableName == 2)
                    {
                        stringBuilder.Append(StringTable.GetText(223062) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.GetText(29626));
                    }
                }
                else if (item == StringTable.GetText(206914))
                {
                    if (DisplayInfo.FactorTableNo == 2)
                    {
                        stringBuilder.Append(StringTable.GetText(223062) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(item)) + StringTable.GetText(29626));
                    }
                }
            }
            stringBuilder.Append(StringTable.GetText(29950));

            // Each row is walked up to the first row's length, and entry j is classified by
            // columnNames[j]. Every row must therefore be at least as long as rows[0], and
            // columnNames must hold at least that many names. With no rows the loop is skipped and
            // rows[0] is never read.
            for (int i = 0; i < rows.Count; i++)
            {
                stringBuilder.Append(StringTable.GetText(29926));
                for (int j = 0; j < rows[0].Length; j++)
                {
                    if (columnNames[j] == StringTable.GetText(150892))
                    {
                        // Data cells follow the same matching rules as the header loop, with a
                        // different lookup prefix and font f[4], so a column hidden in the header
                        // is hidden in every row as well.
                        stringBuilder.Append(StringTable.GetText(221816) + Width.ToString() + StringTable.GetText(29652) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                    }
                    else if (columnNames[j] == StringTable.GetText(206860))
                    {
                        if (DisplayInfo.FactorCount == 2)
                        {
                            stringBuilder.Append(StringTable.GetText(223120) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                    else if (columnNames[j] == StringTable.GetText(206888))
                    {
                        if (DisplayInfo.FactorTableName == 2)
                        {
                            stringBuilder.Append(StringTable.GetText(223120) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                    else if (columnNames[j] == StringTable.GetText(206914))
                    {
                        if (DisplayInfo.FactorTableNo == 2)
                        {
                            stringBuilder.Append(StringTable.GetText(223120) + PrintTemplates.FormatFontText(f[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.GetText(29626));
                        }
                    }
                }
                stringBuilder.Append(StringTable.GetText(29950));
            }

            // Because && short-circuits, values[10] is read only when FactorDesc is 2, and an
            // empty values[10] skips the block. Inside the description, one lookup text is
            // replaced by another before conversion.
            if (DisplayInfo.FactorDesc == 2 && values[10]!="")
            {
                stringBuilder.Append(StringTable.GetText(179804) + PrintTemplates.FormatFontText(f[3], DateFormatter.ConvertDigitsByLanguage(captions[6])) + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[10].Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29902));
            }

            // Only SignDescList[1] is consulted, so the list must hold at least two entries
            // whenever this method runs. Desc gets the same text replacement as values[10].
            if (DisplayInfo.SignDescList[1].DescEnable && DisplayInfo.SignDescList[1].Desc!="")
            {
                stringBuilder.Append(StringTable.GetText(179804) + DateFormatter.ConvertDigitsByLanguage(DisplayInfo.SignDescList[1].Desc.Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29902));
            }

            if(DisplayInfo.SignDescList[1].SignEnable)
            {
                // Sign starts as a fixed lookup text. When SignDigitalEnable is set, it becomes a
                // lookup text, AppSession.ExecutableDirectory and another lookup text joined
                // together, so its content depends on the directory the program runs from.
                string Sign = StringTable.GetText(177368);
                if (DisplayInfo.SignDescList[1].SignDigitalEnable)
                {
                    Sign = StringTable.GetText(177408) + AppSession.ExecutableDirectory + StringTable.GetText(222384);
                }

                // The title test decides where Sign goes. In this branch Sign always follows
                // Sign1. In the else branch Sign follows Sign1 only when SignCount is 1, and
                // follows Sign2 otherwise. A SignCount outside 1 to 4 writes no signature text in
                // either branch.
                if (title.Contains(StringTable.GetText(153660)))
                {
                    if (DisplayInfo.SignDescList[1].SignCount == 1)
                    {
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(29696) + Sign + StringTable.GetText(180138));
                    }
                    else if (DisplayInfo.SignDescList[1].SignCount == 2)
                    {
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(29696) + Sign + StringTable.GetText(180504) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign2) + StringTable.GetText(178426));
                    }
                    else if (DisplayInfo.SignDescList[1].SignCount == 3)
                    {
                        // Counts 3 and 4 add a second line: for 3 it holds Sign3 alone with its
                        // own closing text, and for 4 it pairs Sign3 with Sign4.
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(29696) + Sign + StringTable.GetText(180504) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign2) + StringTable.GetText(178426));
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign3) + StringTable.GetText(180802));
                    }
                    else if (DisplayInfo.SignDescList[1].SignCount == 4)
                    {
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(29696) + Sign + StringTable.GetText(180504) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign2) + StringTable.GetText(178426));
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign3) + StringTable.GetText(181216) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign4) + StringTable.GetText(178426));
                    }
                }
                else
                {
                    if (DisplayInfo.SignDescList[1].SignCount == 1)
                    {
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(29696) + Sign + StringTable.GetText(180138));
                    }
                    else if (DisplayInfo.SignDescList[1].SignCount == 2)
                    {
                        // In this layout Sign1 and Sign2 share one line, and Sign comes after
                        // Sign2, with a different closing text from the branch above.
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(181216) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign2) + StringTable.GetText(29696) + Sign + StringTable.GetText(29902));
                    }
                    else if (DisplayInfo.SignDescList[1].SignCount == 3)
                    {
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(181216) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign2) + StringTable.GetText(29696) + Sign + StringTable.GetText(29902));
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign3) + StringTable.GetText(180802));
                    }
                    else if (DisplayInfo.SignDescList[1].SignCount == 4)
                    {
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign1) + StringTable.GetText(181216) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign2) + StringTable.GetText(29696) + Sign + StringTable.GetText(29902));
                        stringBuilder.Append(StringTable.GetText(179918) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign3) + StringTable.GetText(181216) + PrintTemplates.FormatFontText(f[3], DisplayInfo.SignDescList[1].Sign4) + StringTable.GetText(178426));
                    }
                }
            }

            // This fixed lookup text always closes the body, ahead of the optional contact block
            // and the footer.
            stringBuilder.Append(StringTable.GetText(29976));

            // Contact text is added only when Tel or Address equals 3. Str collects TelText in
            // font f[1] and AddressText in font f[2], each followed by the same separator text.
            // With both set, the telephone text comes first.
            if (DisplayInfo.Tel == 3 || DisplayInfo.Address == 3)
            {
                string Str = "";
                if (DisplayInfo.Tel == 3)
                {
                    Str = Str + PrintTemplates.FormatFontText(f[1], DateFormatter.ConvertDigitsByLanguage(DisplayInfo.TelText)) + StringTable.GetText(29696);
                }
                if (DisplayInfo.Address == 3)
                {
                    Str = Str + PrintTemplates.FormatFontText(f[2], DisplayInfo.AddressText) + StringTable.GetText(29696);
                }
                stringBuilder.Append(StringTable.GetText(29996));
                stringBuilder.Append(StringTable.GetText(186264) + Str + StringTable.GetText(29626));
                stringBuilder.Append(StringTable.GetText(29726));
            }
            // The footer receives the same xxxHtml text that the header call produced. A final
            // fixed lookup text follows it.
            stringBuilder.Append(PrintTemplates.BuildPageFooter(xxxHtml));
            stringBuilder.Append(StringTable.GetText(24616));

            return stringBuilder.ToString();
		}
    }
}
