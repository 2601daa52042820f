/*
 * Builds one receipt as an HTML string from a title, column headers, row cells and two parallel
 * label/value lists, with every optional section switched by the settings in
 * ValdaLor.Code.Utils.DisplayData. The page header and its fonts come from BuildFishPageHeader,
 * and font[3] and font[4] then style the text of the table built here. The top rows and the column
 * header row are written first, then one row per entry in rows. After them come the totals,
 * description and signature rows, then the contact, print-date and trailing blocks outside the
 * table. A setting equal to 2 turns its section on, except Tel and Address, which need 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ReceiptPrinting;
using PersianDateUtilities;

namespace App.Receipts
{
    internal partial class ReceiptBuilder : PrintTemplates
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers. labels and values
        /// are read by fixed position, so their order sets which line each entry lands on. Indices
        /// 2, 4, 5 and 6 of values, and 2 and 6 of labels, are read on every call, so shorter lists
        /// throw ArgumentOutOfRangeException. The other indices are read only when their settings
        /// are on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildReceiptText(string title, List<string> columnHeaders, List<string[]> rows, List<string> labels, List<string> values)
        {
            // Every Factor*, SignDescList, Tel, Address and PrintDate check below reads this same
            // info instance.
            ValdaLor.Code.DisplayInfo info = ValdaLor.Code.Utils.DisplayData;
            // int.Parse throws FormatException if FishWidth is not a whole number. The 6 taken off
            // is the width the table is drawn at, and the signature image is scaled from it. For
            // example, FishWidth "300" gives 294.
            int width = int.Parse(info.FishWidth);
            width -= 6;

            string borderStyle = "";
            System.Drawing.Font[] font = new System.Drawing.Font[5];
            StringBuilder html = new StringBuilder();
            // BuildFishPageHeader must assign both out parameters, so the Font[5] created above is
            // replaced by the array it returns. Later code indexes font[1] through font[4], so
            // that array needs at least five entries.
            html.Append(BuildFishPageHeader(out font, out borderStyle));

            int colNumber = columnHeaders.Count;
            // The table's pixel width is the reduced width, and its font size comes from
            // DescribeFontWithCount using the row font font[4] and that width.
            html.Append("<table style=\"width:" + width.ToString() + "px;font-size:" + DescribeFontWithCount(font[4], width) + "px;\">");

            // Fragments 29926 and 29950 bracket every table row built below, starting with this
            // title row. ConvertDigitsByLanguage is applied to the title text before font[3]
            // styles it.
            html.Append(StringTable.StringTable.GetText(29926));
            html.Append(StringTable.StringTable.GetText(221700) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.StringTable.GetText(29626));
            html.Append(StringTable.StringTable.GetText(29950));
            // The number line uses labels[0]/values[0] and appears only when FactorNumber is 2.
            // The value is digit-converted but not passed through FormatFontText, unlike the
            // label.
            if (info.FactorNumber == 2)
            {
                html.Append(StringTable.StringTable.GetText(29926));
                html.Append(StringTable.StringTable.GetText(222652) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[0])) + DateFormatter.ConvertDigitsByLanguage(values[0]) + StringTable.StringTable.GetText(29626));
                html.Append(StringTable.StringTable.GetText(29950));
            }
            // The date line is built the same way from labels[1]/values[1] and is gated on
            // FactorDate.
            if (info.FactorDate == 2)
            {
                html.Append(StringTable.StringTable.GetText(29926));
                html.Append(StringTable.StringTable.GetText(222652) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[1])) + DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.StringTable.GetText(29626));
                html.Append(StringTable.StringTable.GetText(29950));
            }
            // The labels[2]/values[2] line has no setting and is written on every call.
            html.Append(StringTable.StringTable.GetText(29926));
            html.Append(StringTable.StringTable.GetText(222652) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[2])) + DateFormatter.ConvertDigitsByLanguage(values[2]) + StringTable.StringTable.GetText(29626));
            html.Append(StringTable.StringTable.GetText(29950));

            // index1 is spliced into the 序号 cells and index2 into the 商品编码 cells. Each becomes 2
            // when the other column is hidden. For example, FactorRow = 2 with FactorProductCode =
            // 1 leaves only the 序号 cell, and it carries 2.
            int index1 = 1;
            int index2 = 1;
            if (info.FactorRow != 2)
            {
                index2 = 2;
            }
            if (info.FactorProductCode != 2)
            {
                index1 = 2;
            }

            // maxIndex is spliced into the 名称 cells. It starts at 1, gains 2 when both 序号 and 商品编码
            // are hidden, and gains 1 for each hidden unit, count or amount column. For example,
            // all five hidden gives 1 + 2 + 1 + 1 + 1 = 6. Unit alone hidden gives 2.
            int maxIndex = 1;
            if (info.FactorRow != 2 && info.FactorProductCode != 2)
            {
                maxIndex += 2;
            }
            if (info.FactorUnit != 2)
            {
                maxIndex += 1;
            }
            if (info.FactorCount != 2)
            {
                maxIndex += 1;
            }
            if (info.FactorAmountFi != 2)
            {
                maxIndex += 1;
            }

            // Header cells are emitted in the order of columnHeaders, and a header is matched by
            // its exact text. A column whose setting is not 2 is skipped, while 名称 is emitted on
            // every pass. Headers matching no case are dropped unless they equal the localized
            // text from GetText(8004).
            html.Append(StringTable.StringTable.GetText(29926));
            foreach (string cn in columnHeaders)
            {
                switch (cn)
                {
                    case "序号":
                        if (info.FactorRow == 2)
                        {
                            // Header cells use font[3], and the number, code and name cells share
                            // fragment 183536 with the index spliced after it. Unit, count, amount
                            // and the localized column use the fixed fragment 177178 instead.
                            html.Append(StringTable.StringTable.GetText(183536) + index1.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(cn)) + StringTable.StringTable.GetText(29626));
                        }
                        break;

                    case "商品编码":
                        if (info.FactorProductCode == 2)
                        {
                            html.Append(StringTable.StringTable.GetText(183536) + index2.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(cn)) + StringTable.StringTable.GetText(29626));
                        }
                        break;

                    case "名称":
                        html.Append(StringTable.StringTable.GetText(183536) + maxIndex.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(cn)) + StringTable.StringTable.GetText(29626));
                        break;

                    case "单位":
                        if (info.FactorUnit == 2)
                        {
                            html.Append(StringTable.StringTable.GetText(177178) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(cn)) + StringTable.StringTable.GetText(29626));
                        }
                        break;

                    case "数量":
                        if (info.FactorCount == 2)
                        {
                            html.Append(StringTable.StringTable.GetText(177178) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(cn)) + StringTable.StringTable.GetText(29626));
                        }
                        break;

                    case "金额":
                        if (info.FactorAmountFi == 2)
                        {
                            html.Append(StringTable.StringTable.GetText(177178) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(cn)) + StringTable.StringTable.GetText(29626));
                        }
                        break;

                    default:
                        if (cn == StringTable.StringTable.GetText(8004))
                        {
                            html.Append(StringTable.StringTable.GetText(177178) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(cn)) + StringTable.StringTable.GetText(29626));
                        }
                        break;
                }
            }
            html.Append(StringTable.StringTable.GetText(29950));

            // rows[i][j] is read by the header's position j, so each row's cells must follow the
            // order of columnHeaders. A cell is read only when its column is emitted, so a short
            // row throws only if it lacks a visible column. Data cells use font[4] with their own
            // fragments.
            for (int i = 0; i < rows.Count; i++)
            {
                html.Append(StringTable.StringTable.GetText(29926));
                for (int j = 0; j < columnHeaders.Count; j++)
                {
                    string cell = columnHeaders[j];
                    switch (cell)
                    {
                        case "序号":
                            if (info.FactorRow == 2)
                            {
                                html.Append(StringTable.StringTable.GetText(183536) + index1.ToString() + StringTable.StringTable.GetText(187486) + FormatFontText(font[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                            break;

                        case "商品编码":
                            if (info.FactorProductCode == 2)
                            {
                                html.Append(StringTable.StringTable.GetText(183536) + index2.ToString() + StringTable.StringTable.GetText(187486) + FormatFontText(font[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                            break;

                        case "名称":
                            // The name cell uses fragment 29652 after maxIndex, where the other
                            // two indexed cells use 187486.
                            html.Append(StringTable.StringTable.GetText(183536) + maxIndex.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(font[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                            break;

                        case "单位":
                            if (info.FactorUnit == 2)
                            {
                                html.Append(StringTable.StringTable.GetText(183928) + FormatFontText(font[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                            break;

                        case "数量":
                            if (info.FactorCount == 2)
                            {
                                html.Append(StringTable.StringTable.GetText(183928) + FormatFontText(font[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                            break;

                        case "金额":
                            if (info.FactorAmountFi == 2)
                            {
                                html.Append(StringTable.StringTable.GetText(183928) + FormatFontText(font[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                            break;

                        default:
                            if (cell == StringTable.StringTable.GetText(8004))
                            {
                                html.Append(StringTable.StringTable.GetText(183928) + FormatFontText(font[4], DateFormatter.ConvertDigitsByLanguage(rows[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                            break;
                    }
                }
                html.Append(StringTable.StringTable.GetText(29950));
            }

            // The labels[3]/values[3] line is written when either values[4] or values[5] is
            // anything other than 否 or NO. This line and the two below use ConvertNumberSeparators
            // instead of ConvertDigitsByLanguage.
            if ((values[4] != "否" && values[4] != "NO") || (values[5] != "否" && values[5] != "NO"))
            {
                html.Append(StringTable.StringTable.GetText(221868) + FormatFontText(font[3], DateFormatter.ConvertNumberSeparators(labels[3])) + StringTable.StringTable.GetText(221934) + FormatFontText(font[3], DateFormatter.ConvertNumberSeparators(values[3])) + StringTable.StringTable.GetText(29902));
            }
            // The values[4] line is left out when it equals NO, 否, or either localized string from
            // GetText(218136) or GetText(218152). Only the label goes through FormatFontText.
            if (!(values[4] == "NO"))
            {
                if (!(values[4] == "否") && !(values[4] == StringTable.StringTable.GetText(218136)) && !(values[4] == StringTable.StringTable.GetText(218152)))
                {
                    html.Append(StringTable.StringTable.GetText(188134) + FormatFontText(font[3], DateFormatter.ConvertNumberSeparators(labels[4])) + StringTable.StringTable.GetText(222688) + DateFormatter.ConvertNumberSeparators(values[4]) + StringTable.StringTable.GetText(29902));
                }
            }
            // values[5] gets the same four-way exclusion and layout as values[4].
            if (!(values[5] == "NO"))
            {
                if (!(values[5] == "否") && !(values[5] == StringTable.StringTable.GetText(218136)) && !(values[5] == StringTable.StringTable.GetText(218152)))
                {
                    html.Append(StringTable.StringTable.GetText(188134) + FormatFontText(font[3], DateFormatter.ConvertNumberSeparators(labels[5])) + StringTable.StringTable.GetText(222688) + DateFormatter.ConvertNumberSeparators(values[5]) + StringTable.StringTable.GetText(29902));
                }
            }
            // This line needs both FactorCount and FactorDuration set to 2, and values[9] must not
            // be NO or 否. colSpan and colInterval always add up to 6: 4 + 2 normally, or 5 + 1
            // when the amount column is hidden.
            if (info.FactorCount == 2 && info.FactorDuration == 2)
            {
                if (!(values[9] == "NO"))
                {
                    if (!(values[9] == "否"))
                    {
                        int colSpan = 4;
                        int colInterval = 2;
                        if (info.FactorAmountFi != 2)
                        {
                            colSpan = 5;
                            colInterval = 1;
                        }
                        html.Append(StringTable.StringTable.GetText(29856) + colSpan.ToString() + StringTable.StringTable.GetText(177148) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[9])) + StringTable.StringTable.GetText(184462) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(values[9])) + StringTable.StringTable.GetText(222114) + colInterval.ToString() + StringTable.StringTable.GetText(222154));
                    }
                }
            }

            // The labels[6]/values[6] line has no setting and is written on every call, with both
            // the label and the value styled by font[3].
            html.Append(StringTable.StringTable.GetText(188332) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[6])) + StringTable.StringTable.GetText(184462) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(values[6])) + StringTable.StringTable.GetText(29902));
            // When FactorAmountLetter is 2, labels[7]/values[7] follow, and the value is not
            // passed through FormatFontText.
            if (info.FactorAmountLetter == 2)
            {
                html.Append(StringTable.StringTable.GetText(222204) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[7])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[7]) + StringTable.StringTable.GetText(29902));
            }

            // Positions 10 and up are looked at only when labels has more than ten entries.
            // Position 10 holds the debtor line when FactorDebtor is 2, and the letter line then
            // reads position 11. With FactorDebtor off and FactorDebtorLetter on, the letter line
            // reads position 10 instead.
            if (labels.Count > 10)
            {
                if (info.FactorDebtor == 2)
                {
                    html.Append(StringTable.StringTable.GetText(188332) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[10])) + StringTable.StringTable.GetText(184462) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(values[10])) + StringTable.StringTable.GetText(29902));
                }
                if (info.FactorDebtor == 2 && info.FactorDebtorLetter == 2)
                {
                    html.Append(StringTable.StringTable.GetText(222204) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[11])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[11]) + StringTable.StringTable.GetText(29902));
                }
                else if (info.FactorDebtorLetter == 2)
                {
                    html.Append(StringTable.StringTable.GetText(222204) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[10])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[10]) + StringTable.StringTable.GetText(29902));
                }
            }
            // The description line from labels[8]/values[8] needs FactorDesc set to 2 and a
            // non-empty value. Each '#' in it is replaced by the fragment from GetText(29696).
            if ((info.FactorDesc == 2 && values[8] != ""))
            {
                html.Append(StringTable.StringTable.GetText(222732) + FormatFontText(font[3], DateFormatter.ConvertDigitsByLanguage(labels[8])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[8].Replace("#", StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }
            // Only entry 1 of SignDescList is read here, so that list needs at least two entries.
            // Its free text gets the same '#' replacement as the description.
            if ((info.SignDescList[1].DescEnable && info.SignDescList[1].Desc != ""))
            {
                html.Append(StringTable.StringTable.GetText(222732) + DateFormatter.ConvertDigitsByLanguage(info.SignDescList[1].Desc.Replace("#", StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }
            // sign defaults to a single character in white, which fills the slot without visibly
            // printing. When SignDigitalEnable is set, an image under
            // AppSession.ExecutableDirectory is used instead, 40% of the table width wide.
            // InvariantCulture keeps '.' as the decimal mark, so width 294 gives "117.6".
            if ((info.SignDescList[1].SignEnable))
            {
                string sign = "<span style=\"color:#ffffff\">合</span>";
                if ((info.SignDescList[1].SignDigitalEnable))
                {
                    sign = "<img width=\"" + (width * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable.StringTable.GetText(181772) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(222384);
                }
                // A title containing "ver2.0" puts sign right after Sign1. Other titles put it
                // after Sign2 once SignCount is 2 or more. Counts of 3 and 4 add a second row for
                // Sign3, with Sign4 when the count is 4. A SignCount outside 1 to 4 writes no
                // signature row.
                if ((title.Contains("ver2.0")))
                {
                    if ((info.SignDescList[1].SignCount == 1))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(180138));
                    }
                    else if ((info.SignDescList[1].SignCount == 2))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(180504) + FormatFontText(font[3], info.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                    }
                    else if ((info.SignDescList[1].SignCount == 3))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(180504) + FormatFontText(font[3], info.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
                    }
                    else if ((info.SignDescList[1].SignCount == 4))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(180504) + FormatFontText(font[3], info.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + FormatFontText(font[3], info.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
                else
                {
                    if ((info.SignDescList[1].SignCount == 1))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(180138));
                    }
                    else if ((info.SignDescList[1].SignCount == 2))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(font[3], info.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(29902));
                    }
                    else if ((info.SignDescList[1].SignCount == 3))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(font[3], info.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(29902));
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign3) + StringTable.StringTable.GetText(180802));
                    }
                    else if ((info.SignDescList[1].SignCount == 4))
                    {
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign1) + StringTable.StringTable.GetText(181216) + FormatFontText(font[3], info.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + sign + StringTable.StringTable.GetText(29902));
                        html.Append(StringTable.StringTable.GetText(222432) + FormatFontText(font[3], info.SignDescList[1].Sign3) + StringTable.StringTable.GetText(181216) + FormatFontText(font[3], info.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
            }
            // The receipt table closes here, and what follows is written after it.
            html.Append("</table>");

            // Contact text is built only when Tel or Address equals 3. The phone text goes through
            // ConvertDigitsByLanguage with font[1], and the address is used as-is with font[2].
            // The empty divs before and after set fixed vertical gaps around it.
            if ((info.Tel == 3) || (info.Address == 3))
            {
                string a_addr = "";
                if ((info.Tel == 3))
                    a_addr = a_addr + FormatFontText(font[1], DateFormatter.ConvertDigitsByLanguage(info.TelText)) + StringTable.StringTable.GetText(29696);
                if ((info.Address == 3))
                    a_addr = a_addr + FormatFontText(font[2], info.AddressText) + StringTable.StringTable.GetText(29696);
                html.Append("<div style=\"height:38px\"></div>");
                html.Append("<span style=\"font-family:SimHei;font-size:12pt\">" + a_addr + StringTable.StringTable.GetText(29626));
                html.Append("<div style=\"height:8px\"></div>");
            }
            // The print-date footer is red unless PrintDateColor is 1, which makes it black. It
            // writes the local time from DateTime.Now, where ':' in the format string is the
            // current culture's time separator. It then adds today's date as formatted by
            // FormatDateByLanguage.
            if (info.PrintDate == 2)
            {
                string printDateColor = "#ff0000";
                if (info.PrintDateColor == 1)
                {
                    printDateColor = "#000000";
                }
                html.Append("<footer><span style=\"color:" + printDateColor + ";font-size:12px;font-weight:bold\">" + borderStyle + StringTable.StringTable.GetText(32068));
                html.Append(StringTable.StringTable.GetText(32090));
                html.Append(StringTable.StringTable.GetText(32242) + DateFormatter.ConvertDigitsByLanguage(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + " " + DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(DateTime.Today)));
                html.Append("<br />");
            }
            // borderStyle from BuildFishPageHeader appears here and in the footer above.
            html.Append("<p style=\"height:12px\">" + borderStyle + "</p>");

            // The last row carries AppSession.BackupFolder between two fragments. A literal
            // closing table tag and the fragment from GetText(24616) then finish the string.
            html.Append(StringTable.StringTable.GetText(29926));
            html.Append(StringTable.StringTable.GetText(32090) + SwaeoA7x5FVaEiLqbf.AppSession.BackupFolder + StringTable.StringTable.GetText(29474));
            html.Append(StringTable.StringTable.GetText(29950));
            html.Append("</table>");
            html.Append(StringTable.StringTable.GetText(24616));
            return html.ToString();
        }
    }
}
