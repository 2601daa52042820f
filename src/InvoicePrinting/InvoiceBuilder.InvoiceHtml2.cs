/*
 * Builds one printable invoice as an HTML string, appended in page order to a single
 * StringBuilder. The order is: page header, product line, seller and buyer grids, the item table's
 * header row and value rows, an optional summary row, footer amounts, then the debtor,
 * description, signature, contact and print-date blocks, and the page footer. Shared DisplayInfo
 * settings decide which columns and blocks appear: a flag equal to 2 shows an item, and
 * FactorRasmi (5, 6 or 7) picks which one extra column is in play. Markup fragments come from
 * StringTable by numeric id, and the small helpers at the end build the label cells, value cells
 * and grids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace InvoicePrinting
{
    partial class InvoiceBuilder : ReceiptPrinting.PrintTemplates
    {
        /// <summary>
        /// Returns the complete invoice HTML. FooterLabel and FooterText are parallel lists read by
        /// fixed index: 0–1 go to the page header, 2–8 to the grids, 9, 15–17, 19 and 20 to the
        /// summary row, and 10–14, 18 and 21–23 to the footer blocks. Indices 0 through 12 are read
        /// on every call, so both lists need at least thirteen entries; higher indices are read
        /// only when their option is on. NoInlining stops the JIT from inlining this method into
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildInvoiceHtml2(string Product, List<string> HeaderCoulomnsHeader, List<string[]> HeaderCoulomnsValue, bool Preview, List<string> FooterLabel, List<string> FooterText, string FactorKeshideKala)
        {
            // di supplies nearly every visibility flag below; the FactorRasmi mode checks read the
            // same static DisplayData property directly rather than through di.
            ValdaLor.Code.DisplayInfo di = ValdaLor.Code.Utils.DisplayData;
            string P3 = "";
            // The header builder replaces this array through its out parameter. Index 1 is then
            // used for the phone line, 2 for the address, 3 for labels and headers, and 4 for item
            // values and the base font size.
            Font[] Fonts3 = new Font[5];
            System.Text.StringBuilder StrPrint = new System.Text.StringBuilder();
            // P3 is also an output of this call and is used again by the print-date block and
            // BuildPageFooter, so the page header must be built before anything that needs P3.
            StrPrint.Append(ReceiptPrinting.PrintTemplates.BuildPageHeaderWithFactors(Preview, out Fonts3, out P3, FooterLabel[0], FooterText[0], FooterLabel[1], FooterText[1]));
            StrPrint.Append("<font size=" + ReceiptPrinting.PrintTemplates.DescribeFont(Fonts3[4]) + ">");
            StrPrint.Append(StringTable.StringTable.GetText(177130));
            StrPrint.Append("<tr>");
            // The product text gets digit conversion for the current language before it is wrapped
            // in the header font.
            StrPrint.Append(StringTable.StringTable.GetText(183476) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(Product)) + "</td>");
            StrPrint.Append("</tr>");
            // When Product contains this literal, the buyer grid comes before the seller grid;
            // otherwise the seller comes first. The two title rows keep the same order in both
            // branches, so only the data beneath them swaps places.
            if (Product.Contains("پزشکی درمانگاهی"))
            {
                AppendTitleRow(StrPrint, Fonts3, StringTable.StringTable.GetText(186474));
                AppendBuyerRows(StrPrint, Fonts3, FooterLabel, FooterText);
                AppendTitleRow(StrPrint, Fonts3, StringTable.StringTable.GetText(186800));
                AppendSellerRows(StrPrint, Fonts3, FooterLabel, di);
            }
            else
            {
                AppendTitleRow(StrPrint, Fonts3, StringTable.StringTable.GetText(186474));
                AppendSellerRows(StrPrint, Fonts3, FooterLabel, di);
                AppendTitleRow(StrPrint, Fonts3, StringTable.StringTable.GetText(186800));
                AppendBuyerRows(StrPrint, Fonts3, FooterLabel, FooterText);
            }
            // Index1 starts at 1 for the description cell and adds 1 for each optional column that
            // is hidden (flag other than 2). The active mode's extra column adds 2. Example: row
            // number and currency hidden, the rest shown, FactorRasmi 5 with end time hidden: 1 +
            // 1 + 1 + 2 = 5.
            int Index1 = 1;
            if (di.FactorRow != 2)
            {
                Index1 += 1;
            }
            if (di.FactorProductCode != 2)
            {
                Index1 += 1;
            }
            if (di.FactorCount != 2)
            {
                Index1 += 1;
            }
            if (di.FactorUnit != 2)
            {
                Index1 += 1;
            }
            if (di.FactorAmountFi != 2)
            {
                Index1 += 1;
            }
            if (di.FactorStartTime != 2)
            {
                Index1 += 1;
            }
            if (di.FactorServiceFi != 2)
            {
                Index1 += 1;
            }
            // Only the extra column of the active mode is counted. A FactorRasmi value other than
            // 5, 6 or 7 adds nothing, and the mode-specific headers below are then never printed.
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
            {
                if (di.FactorEndTime != 2)
                {
                    Index1 += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
            {
                if (di.DiscountUnit != 2)
                {
                    Index1 += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
            {
                if (di.ShopPrice != 2)
                {
                    Index1 += 2;
                }
            }
            // Each header name is matched by exact text. A matched column is printed only when its
            // flag is 2, and a name that matches no branch prints nothing at all. The description
            // and total columns have no flag, so they always print.
            StrPrint.Append("<tr>");
            foreach (string T in HeaderCoulomnsHeader)
            {
                if (T == "ردیف")
                {
                    if (di.FactorRow == 2)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(183752) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "کد محصول")
                {
                    if (di.FactorProductCode == 2)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(183812) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "شرح کالا و خدمات" || T == "شرح کالا و خدمات داروئی" || T == "شرح کالا و خدمات (پزشکی درمانگاهی)" || T == "محصولات")
                {
                    // Index1 is placed into this header cell's opening markup between two
                    // string-table fragments, so the cell carries the count of itself plus every
                    // hidden column worked out above.
                    StrPrint.Append(StringTable.StringTable.GetText(183536) + Index1.ToString() + StringTable.StringTable.GetText(177232) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                }
                else if (T == "تعداد" || T == "تعداد بازدید")
                {
                    if (di.FactorCount == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "نوع ارز")
                {
                    if (di.FactorUnit == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "مبلغ فی")
                {
                    if (di.FactorAmountFi == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "زمان شروع")
                {
                    if (di.FactorStartTime == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if ((T == StringTable.StringTable.GetText(7846) || T == StringTable.StringTable.GetText(8552)) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                {
                    if (di.FactorEndTime == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "میزان تخفیف" && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                {
                    if (di.DiscountUnit == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "تخفیف و تعرفه" && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                {
                    if (di.ShopPrice == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == StringTable.StringTable.GetText(7860))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                    {
                        if (di.FactorEndTime == 2)
                        {
                            StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                    {
                        if (di.DiscountUnit == 2)
                        {
                            StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                    {
                        if (di.ShopPrice == 2)
                        {
                            StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                        }
                    }
                }
                else if (T == ValdaLor.Code.Utils.DisplayData.TaxText)
                {
                    if (di.FactorServiceFi == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                    }
                }
                else if (T == "مبلغ کل" + ValdaLor.Controls.CurrencyLabel.Currency + "ی")
                {
                    StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(T)) + "</td>");
                }
            }
            StrPrint.Append("</tr>");
            StrPrint.Append(StringTable.StringTable.GetText(177212));
            // Value rows use the same branch order and flags as the header row, so printed cells
            // stay under their headers. Cell i of each row is named by HeaderCoulomnsHeader[i],
            // and the length of row 0 bounds every row. Each row must therefore be at least that
            // long, and the header list must have at least that many entries. An empty
            // HeaderCoulomnsValue writes no rows and never reads row 0.
            for (int j = 0; j < HeaderCoulomnsValue.Count; j++)
            {
                StrPrint.Append("<tr>");
                for (int i = 0; i < HeaderCoulomnsValue[0].Length; i++)
                {
                    if (HeaderCoulomnsHeader[i] == "ردیف")
                    {
                        if (di.FactorRow == 2)
                        {
                            // Value cells are centred and use Fonts3[4], while header cells use
                            // Fonts3[3].
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "کد محصول")
                    {
                        if (di.FactorProductCode == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "شرح کالا و خدمات" || HeaderCoulomnsHeader[i] == "شرح کالا و خدمات داروئی" || HeaderCoulomnsHeader[i] == "شرح کالا و خدمات (پزشکی درمانگاهی)" || HeaderCoulomnsHeader[i] == "محصولات")
                    {
                        // The description value reuses the Index1 count from the header, but with
                        // fragment 29652 in place of the header's 177232.
                        StrPrint.Append(StringTable.StringTable.GetText(183536) + Index1.ToString() + StringTable.StringTable.GetText(29652) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                    }
                    else if (HeaderCoulomnsHeader[i] == "تعداد" || HeaderCoulomnsHeader[i] == "تعداد بازدید")
                    {
                        if (di.FactorCount == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "نوع ارز")
                    {
                        if (di.FactorUnit == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "مبلغ فی")
                    {
                        if (di.FactorAmountFi == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "زمان شروع")
                    {
                        if (di.FactorStartTime == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if ((HeaderCoulomnsHeader[i] == StringTable.StringTable.GetText(7846) || HeaderCoulomnsHeader[i] == StringTable.StringTable.GetText(8552)) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                    {
                        if (di.FactorEndTime == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "میزان تخفیف" && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                    {
                        if (di.DiscountUnit == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "تخفیف و تعرفه" && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                    {
                        if (di.ShopPrice == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == StringTable.StringTable.GetText(7860))
                    {
                        if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                        {
                            if (di.FactorEndTime == 2)
                            {
                                StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                        {
                            if (di.DiscountUnit == 2)
                            {
                                StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                        {
                            if (di.ShopPrice == 2)
                            {
                                StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                            }
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        if (di.FactorServiceFi == 2)
                        {
                            StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                        }
                    }
                    else if (HeaderCoulomnsHeader[i] == "مبلغ کل" + ValdaLor.Controls.CurrencyLabel.Currency + "ی")
                    {
                        StrPrint.Append("<td align='center'>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[4], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(HeaderCoulomnsValue[j][i])) + "</td>");
                    }
                }
                StrPrint.Append("</tr>");
            }
            // The summary row is built only when at least one source has data. The sources are the
            // two footer amounts at FooterText[10] and [11] that are not placeholders, count and
            // duration both shown, the service column shown, or the active mode's extra column
            // shown.
            bool FactirPayData = false;
            if (!PersianDateUtilities.DateFormatter.IsPlaceholderValue(FooterText[10]))
            {
                FactirPayData = true;
            }
            if (!PersianDateUtilities.DateFormatter.IsPlaceholderValue(FooterText[11]))
            {
                FactirPayData = true;
            }
            if (di.FactorCount == 2 && di.FactorDuration == 2)
            {
                FactirPayData = true;
            }
            if (di.FactorServiceFi == 2)
            {
                FactirPayData = true;
            }
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
            {
                if (di.FactorEndTime == 2)
                {
                    FactirPayData = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
            {
                if (di.DiscountUnit == 2)
                {
                    FactirPayData = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
            {
                if (di.ShopPrice == 2)
                {
                    FactirPayData = true;
                }
            }
            if (FactirPayData)
            {
                // CellClosed is the count placed into the summary row's label cell, starting at 3.
                // Example: count and duration shown, currency hidden, unit price shown, mode 6
                // with discount hidden, start time and service shown. That gives 3 + 1 (currency)
                // + 1 (discount, inner branch) + 1 (discount again, below) = 6.
                int CellClosed = 3;
                // When either count or duration is hidden, the summary row skips its count and
                // filler cells, so a fixed amount per mode is added instead. Mode 5 adds 3, modes
                // 6 and 7 add 4, and any other mode adds nothing.
                if (di.FactorCount != 2 || di.FactorDuration != 2)
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                    {
                        CellClosed += 3;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                    {
                        CellClosed += 4;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                    {
                        CellClosed += 4;
                    }
                }
                else
                {
                    if (di.FactorUnit != 2)
                    {
                        CellClosed += 1;
                    }
                    if (di.FactorAmountFi != 2)
                    {
                        CellClosed += 1;
                    }
                    // In this branch, a hidden mode 6 or mode 7 extra column adds 1 here and adds
                    // 1 again in the mode check further down. Mode 5 adds nothing here.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                    {
                        if (di.DiscountUnit != 2)
                        {
                            CellClosed += 1;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                    {
                        if (di.ShopPrice != 2)
                        {
                            CellClosed += 1;
                        }
                    }
                }
                if (di.FactorStartTime != 2)
                {
                    CellClosed++;
                }
                if (di.FactorServiceFi != 2)
                {
                    CellClosed++;
                }
                // This mode check runs in both branches. A hidden end time in mode 5 adds 2, and a
                // hidden extra column in mode 6 or 7 adds 1.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                {
                    if (di.FactorEndTime != 2)
                    {
                        CellClosed += 2;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                {
                    if (di.DiscountUnit != 2)
                    {
                        CellClosed += 1;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                {
                    if (di.ShopPrice != 2)
                    {
                        CellClosed += 1;
                    }
                }
                StrPrint.Append("<tr>");
                // The label cell carries FooterLabel[9], with CellClosed placed into its markup
                // the same way Index1 is placed into the description cells.
                StrPrint.Append(StringTable.StringTable.GetText(183536) + CellClosed.ToString() + StringTable.StringTable.GetText(177232) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], FooterLabel[9]) + "</td>");
                // The FooterText[15] cell and a filler fragment are written only when count and
                // duration are both shown, which matches the branch that chose CellClosed above.
                if (di.FactorCount == 2 && di.FactorDuration == 2)
                {
                    StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[15])) + "</td>");
                    // The filler fragment depends on how many of currency, unit price and the
                    // mode's extra column are shown. Three shown gives 184074, two gives 183962,
                    // one gives 184030, and none gives no fragment. Mode 5 considers only currency
                    // and unit price.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2)
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (di.FactorUnit == 2 || di.FactorAmountFi == 2)
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && di.DiscountUnit == 2)
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(184074));
                        }
                        else if ((di.FactorUnit == 2 && di.FactorAmountFi == 2) || (di.FactorUnit == 2 && di.DiscountUnit == 2) || (di.FactorAmountFi == 2 && di.DiscountUnit == 2))
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (!(di.FactorUnit != 2 && di.FactorAmountFi != 2) || di.DiscountUnit == 2)
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && di.ShopPrice == 2)
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(184074));
                        }
                        else if ((di.FactorUnit == 2 && di.FactorAmountFi == 2) || (di.FactorUnit == 2 && di.ShopPrice == 2) || (di.FactorAmountFi == 2 && di.ShopPrice == 2))
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (!(di.FactorUnit != 2 && di.FactorAmountFi != 2) || di.ShopPrice == 2)
                        {
                            StrPrint.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                }
                // The remaining summary cells follow the column order of the item table: start
                // time, then the mode cell, then service, then total.
                if (di.FactorStartTime == 2)
                {
                    StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[16])) + "</td>");
                }
                // Mode 5 writes two cells, FooterText[17] and FooterText[19]. Modes 6 and 7 write
                // one cell from FooterText[19].
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5)
                {
                    if (di.FactorEndTime == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[17])) + "</td>");
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[19])) + "</td>");
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6)
                {
                    if (di.DiscountUnit == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[19])) + "</td>");
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                {
                    if (di.ShopPrice == 2)
                    {
                        StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[19])) + "</td>");
                    }
                }
                if (di.FactorServiceFi == 2)
                {
                    StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[20])) + "</td>");
                }
                // The total from FooterText[9] always closes the summary row. Amount cells here
                // pass through ConvertNumberSeparators rather than ConvertDigitsByLanguage.
                StrPrint.Append("<td>" + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[9])) + "</td>");
                StrPrint.Append("</tr>");
            }
            // This is the same placeholder test that helped turn on the summary row. Here the
            // amount value gets separator conversion only and is not wrapped in a font.
            if (!PersianDateUtilities.DateFormatter.IsPlaceholderValue(FooterText[10]))
            {
                StrPrint.Append(StringTable.StringTable.GetText(184142) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterLabel[10])) + StringTable.StringTable.GetText(184280) + PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[10]) + StringTable.StringTable.GetText(29902));
            }
            if (!PersianDateUtilities.DateFormatter.IsPlaceholderValue(FooterText[11]))
            {
                StrPrint.Append(StringTable.StringTable.GetText(184142) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterLabel[11])) + StringTable.StringTable.GetText(184280) + PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterText[11]) + StringTable.StringTable.GetText(29902));
            }
            // The FooterLabel[12] and FooterText[12] line is printed on every invoice with no flag
            // check.
            StrPrint.Append(StringTable.StringTable.GetText(184394) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterLabel[12])) + StringTable.StringTable.GetText(184462) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[12])) + StringTable.StringTable.GetText(29902));
            // The amount-in-words line is controlled by FactorAmountLetter and reads index 13 of
            // both lists.
            if (di.FactorAmountLetter == 2)
            {
                StrPrint.Append(StringTable.StringTable.GetText(184506) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterLabel[13])) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[13]) + StringTable.StringTable.GetText(29902));
            }
            // Because && short-circuits, FooterText[18] is read only when ShowYourProfit is 2.
            if (di.ShowYourProfit == 2 && !PersianDateUtilities.DateFormatter.IsPlaceholderValue(FooterText[18]))
            {
                StrPrint.Append(StringTable.StringTable.GetText(184142) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertNumberSeparators(FooterLabel[18])) + StringTable.StringTable.GetText(184280) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[18])) + StringTable.StringTable.GetText(29902));
            }
            // FactorKeshideKala is appended as given, with no digit conversion or font wrapping,
            // between the amount lines and the debtor lines.
            StrPrint.Append(FactorKeshideKala);
            // This guard checks only that index 22 exists. The branch that reads index 23 also
            // needs a 24th entry in both lists.
            if (FooterLabel.Count > 22)
            {
                if (di.FactorDebtor == 2)
                {
                    StrPrint.Append(StringTable.StringTable.GetText(184394) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterLabel[22])) + StringTable.StringTable.GetText(184462) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[22])) + StringTable.StringTable.GetText(29902));
                }
                // When the debtor line is shown, its words form comes from index 23. When only the
                // words form is enabled, index 22 is printed in the words layout instead.
                if (di.FactorDebtor == 2 && di.FactorDebtorLetter == 2)
                {
                    StrPrint.Append(StringTable.StringTable.GetText(184506) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterLabel[23])) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[23]) + StringTable.StringTable.GetText(29902));
                }
                else if (di.FactorDebtorLetter == 2)
                {
                    StrPrint.Append(StringTable.StringTable.GetText(184506) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterLabel[22])) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[22]) + StringTable.StringTable.GetText(29902));
                }
            }
            // Windows line breaks become <br/> so that multi-line descriptions keep their breaks
            // in the HTML. FooterText[14] is read only when FactorDesc is 2.
            if (di.FactorDesc == 2 && FooterText[14] != "")
            {
                StrPrint.Append(StringTable.StringTable.GetText(184574) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterLabel[14])) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[14].Replace("\r\n", "<br/>")) + StringTable.StringTable.GetText(29902));
            }
            // Both the signature notes and the signature block use entry 1 of SignDescList, so
            // that list needs at least two entries.
            if (di.SignDescList[1].DescEnable && di.SignDescList[1].Desc != "")
            {
                StrPrint.Append(StringTable.StringTable.GetText(184574) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(di.SignDescList[1].Desc.Replace("\r\n", "<br/>")) + StringTable.StringTable.GetText(29902));
            }
            if (di.TpUID == 2 && FooterText[21] != "")
            {
                StrPrint.Append(StringTable.StringTable.GetText(184574) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterLabel[21])) + StringTable.StringTable.GetText(3554) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(FooterText[21]) + StringTable.StringTable.GetText(29902));
            }
            // The signature block writes its extra text only when SignEnable is set. A SignCount
            // outside 1–4 writes nothing here.
            if (di.SignDescList[1].SignEnable)
            {
                // With digital signing enabled, an image tag 30 pixels high is added after the
                // text, its source set to AppSession.ExecutableDirectory.
                string P2 = "امضا دار";
                if (di.SignDescList[1].SignDigitalEnable)
                {
                    P2 = "امضا دار<img src='" + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + "'  height='30'  />";
                }
                // In the buyer-first layout, P2 always follows Sign1. In the seller-first layout
                // it follows Sign1 only when there is one signer; from two signers on, it follows
                // Sign2.
                if (Product.Contains("پزشکی درمانگاهی"))
                {
                    if (di.SignDescList[1].SignCount == 1)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + "<br/>" + P2 + StringTable.StringTable.GetText(184936));
                    }
                    else if (di.SignDescList[1].SignCount == 2)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + "<br/>" + P2 + StringTable.StringTable.GetText(185278) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                    }
                    else if (di.SignDescList[1].SignCount == 3)
                    {
                        // With three signers, the third goes on its own row with fragment 185552.
                        // With four, Sign3 and Sign4 share a row.
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + "<br/>" + P2 + StringTable.StringTable.GetText(185278) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185552));
                    }
                    else if (di.SignDescList[1].SignCount == 4)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + "<br/>" + P2 + StringTable.StringTable.GetText(185278) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185942) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
                else
                {
                    if (di.SignDescList[1].SignCount == 1)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + "<br/>" + P2 + StringTable.StringTable.GetText(184936));
                    }
                    else if (di.SignDescList[1].SignCount == 2)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign2) + "<br/>" + P2 + StringTable.StringTable.GetText(29902));
                    }
                    else if (di.SignDescList[1].SignCount == 3)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign2) + "<br/>" + P2 + StringTable.StringTable.GetText(29902));
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185552));
                    }
                    else if (di.SignDescList[1].SignCount == 4)
                    {
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign2) + "<br/>" + P2 + StringTable.StringTable.GetText(29902));
                        StrPrint.Append(StringTable.StringTable.GetText(184740) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185942) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], di.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
            }
            // The contact block that follows is printed only when the phone or address setting is
            // 3, not the usual 2.
            StrPrint.Append(StringTable.StringTable.GetText(29976));
            if (di.Tel == 3 || di.Address == 3)
            {
                string P1 = "";
                // The phone uses Fonts3[1] and gets digit conversion; the address uses Fonts3[2]
                // and is printed as stored. Each ends with a line break.
                if (di.Tel == 3) P1 += ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[1], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(di.TelText)) + "<br/>";
                if (di.Address == 3) P1 += ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[2], di.AddressText) + "<br/>";
                StrPrint.Append(StringTable.StringTable.GetText(29996));
                StrPrint.Append(StringTable.StringTable.GetText(186264) + P1 + "</td>");
                StrPrint.Append(StringTable.StringTable.GetText(29726));
            }
            // The print-date stamp uses #006699 by default and #009900 when PrintDateColor is 1,
            // and it is placed with the P3 value from the header builder.
            if (di.PrintDate == 2)
            {
                string Color = "#006699";
                if (di.PrintDateColor == 1)
                {
                    Color = "#009900";
                }
                StrPrint.Append(StringTable.StringTable.GetText(186934) + Color + StringTable.StringTable.GetText(32040) + P3 + StringTable.StringTable.GetText(32068));
                StrPrint.Append(StringTable.StringTable.GetText(187098));
                // In this custom format string the square brackets are not format characters, so
                // they print literally around the time. The time is read from DateTime.Now and the
                // date from DateTime.Today, which are separate reads.
                StrPrint.Append(StringTable.StringTable.GetText(32242) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(System.DateTime.Now.ToString("[HH:mm:ss]")) + StringTable.StringTable.GetText(32248) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(PersianDateUtilities.DateFormatter.FormatDateByLanguage(System.DateTime.Today)));
                StrPrint.Append(StringTable.StringTable.GetText(24576));
            }
            // The page footer receives the same P3 that the header builder produced at the start.
            StrPrint.Append(ReceiptPrinting.PrintTemplates.BuildPageFooter(P3));
            StrPrint.Append(StringTable.StringTable.GetText(24616));
            return StrPrint.ToString();
        }

        /// <summary>
        /// Builds a label cell from prefix fragment PrefixId and text in Fonts3[3] with digits
        /// converted for the language; the caller supplies the opening markup through PrefixId.
        /// </summary>
        private static string LabelCell(int PrefixId, Font[] Fonts3, string Text)
        {
            return StringTable.StringTable.GetText(PrefixId) + ReceiptPrinting.PrintTemplates.FormatFontText(Fonts3[3], PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(Text)) + "</td>";
        }

        /// <summary>
        /// Builds a value cell the same way as LabelCell but with no font wrapping, so value text
        /// takes whatever font the surrounding markup sets.
        /// </summary>
        private static string ValueCell(int PrefixId, string Text)
        {
            return StringTable.StringTable.GetText(PrefixId) + PersianDateUtilities.DateFormatter.ConvertDigitsByLanguage(Text) + "</td>";
        }

        /// <summary>
        /// Writes a one-cell title row that uses prefix fragment 186414.
        /// </summary>
        private static void AppendTitleRow(System.Text.StringBuilder StrPrint, Font[] Fonts3, string Title)
        {
            StrPrint.Append("<tr>");
            StrPrint.Append(LabelCell(186414, Fonts3, Title));
            StrPrint.Append("</tr>");
        }

        /// <summary>
        /// Writes the buyer grid in three rows from index pairs 2–8 of FooterLabel and FooterText:
        /// three label/value pairs, then three more, then one pair. The final value uses fragment
        /// 186694 in place of 186612.
        /// </summary>
        private static void AppendBuyerRows(System.Text.StringBuilder StrPrint, Font[] Fonts3, List<string> FooterLabel, List<string> FooterText)
        {
            StrPrint.Append("<tr>");
            StrPrint.Append(LabelCell(179418, Fonts3, FooterLabel[2]));
            StrPrint.Append(ValueCell(186506, FooterText[2]));
            StrPrint.Append(LabelCell(186612, Fonts3, FooterLabel[3]));
            StrPrint.Append(ValueCell(186612, FooterText[3]));
            StrPrint.Append(LabelCell(186612, Fonts3, FooterLabel[4]));
            StrPrint.Append(ValueCell(186612, FooterText[4]));
            StrPrint.Append("</tr>");
            StrPrint.Append("<tr>");
            StrPrint.Append(LabelCell(179418, Fonts3, FooterLabel[5]));
            StrPrint.Append(ValueCell(186506, FooterText[5]));
            StrPrint.Append(LabelCell(186612, Fonts3, FooterLabel[6]));
            StrPrint.Append(ValueCell(186612, FooterText[6]));
            StrPrint.Append(LabelCell(186612, Fonts3, FooterLabel[7]));
            StrPrint.Append(ValueCell(186612, FooterText[7]));
            StrPrint.Append("</tr>");
            StrPrint.Append("<tr>");
            StrPrint.Append(LabelCell(179418, Fonts3, FooterLabel[8]));
            StrPrint.Append(ValueCell(186694, FooterText[8]));
            StrPrint.Append("</tr>");
        }

        /// <summary>
        /// Builds the seller grid in the same three-row layout as the buyer grid, but the values
        /// come from di rather than FooterText. Labels in positions 2, 5, 6 and 7 are shared with
        /// the buyer grid through FooterLabel[3], [6], [7] and [8]. FooterLabel[2], [4] and [5] are
        /// not used.
        /// </summary>
        private static void AppendSellerRows(System.Text.StringBuilder StrPrint, Font[] Fonts3, List<string> FooterLabel, ValdaLor.Code.DisplayInfo di)
        {
            // When CompanyType equals string-table entry 16250, three seller labels switch to
            // another set of string-table entries; the other labels do not change.
            bool SpecialCompany = di.CompanyType == StringTable.StringTable.GetText(16250);
            StrPrint.Append("<tr>");
            StrPrint.Append(LabelCell(179418, Fonts3, SpecialCompany ? StringTable.StringTable.GetText(186830) : StringTable.StringTable.GetText(186860)));
            StrPrint.Append(ValueCell(186506, di.SellerText));
            StrPrint.Append(LabelCell(186612, Fonts3, FooterLabel[3]));
            StrPrint.Append(ValueCell(186612, di.EconomicalCodeText));
            StrPrint.Append(LabelCell(186612, Fonts3, SpecialCompany ? StringTable.StringTable.GetText(152262) : StringTable.StringTable.GetText(186890)));
            StrPrint.Append(ValueCell(186612, di.NationalCodeText));
            StrPrint.Append("</tr>");
            StrPrint.Append("<tr>");
            StrPrint.Append(LabelCell(179418, Fonts3, SpecialCompany ? StringTable.StringTable.GetText(152278) : StringTable.StringTable.GetText(186912)));
            StrPrint.Append(ValueCell(186506, di.ShShText));
            StrPrint.Append(LabelCell(186612, Fonts3, FooterLabel[6]));
            StrPrint.Append(ValueCell(186612, di.PostalCodeText));
            StrPrint.Append(LabelCell(186612, Fonts3, FooterLabel[7]));
            StrPrint.Append(ValueCell(186612, di.TelText));
            StrPrint.Append("</tr>");
            StrPrint.Append("<tr>");
            StrPrint.Append(LabelCell(179418, Fonts3, FooterLabel[8]));
            StrPrint.Append(ValueCell(186694, di.AddressText));
            StrPrint.Append("</tr>");
        }
    }
}
