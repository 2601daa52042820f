using System;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ValdaLor.Code;
using PersianDateUtilities;

namespace InvoicePrinting
{

    internal partial class InvoiceBuilder : ReceiptPrinting.PrintTemplates
    {

        /// <summary>
        /// Builds the whole invoice page as one HTML string. SignColLS and SignValueLS are parallel
        /// lists: entry n of SignColLS is the caption and entry n of SignValueLS is the value shown
        /// next to it. Indexes up to 21 are read on every call, so both lists need at least 22
        /// entries. HDV1 holds the item-table column captions, and each array in HDV2 is one item
        /// row in the same column order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildInvoiceHtml(string ServiceFiPercent, List<string> HDV1, List<string[]> HDV2, bool IsPdfPrint, List<string> SignColLS, List<string> SignValueLS, string SignDescStr)
        {
            DisplayInfo di = Utils.DisplayData;
            string s = "";
            Font[] arrFont = new Font[5];
            StringBuilder HTMLCode = new StringBuilder();
            // The header call fills arrFont and s, and everything below depends on both.
            // arrFont[3] is used for captions and totals, arrFont[4] for item cells, and
            // arrFont[1] and arrFont[2] for the footer phone and address. s is reused for the
            // print-date block and the page footer. The header also consumes entries 0 and 1 of
            // both lists, so the detail rows below start at index 2.
            HTMLCode.Append(BuildPageHeaderWithFactors(IsPdfPrint, out arrFont, out s, SignColLS[0], SignValueLS[0], SignColLS[1], SignValueLS[1]));

            HTMLCode.Append(StringTable.StringTable.GetText(29756) + DescribeFont(arrFont[4]) + StringTable.StringTable.GetText(29850));
            HTMLCode.Append(StringTable.StringTable.GetText(177130));
            HTMLCode.Append(StringTable.StringTable.GetText(29926));
            // ServiceFiPercent is printed here and is searched twice below for the same marker,
            // once for the party blocks and once for the signature layout, so it must not be null.
            HTMLCode.Append(StringTable.StringTable.GetText(183476) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(ServiceFiPercent)) + StringTable.StringTable.GetText(29626));
            HTMLCode.Append(StringTable.StringTable.GetText(29950));

            // Both branches print the same two party blocks: rows built from entries 2 to 8, and
            // rows built from the display settings (seller, codes, phone, address). Only their
            // order differs. When ServiceFiPercent contains this marker, the block from entries 2
            // to 8 comes first. Keep the two branches in step when a row is added or removed.
            if (ServiceFiPercent.Contains(StringTable.StringTable.GetText(153660)))
            {
                // Every block row opens with GetText(29926) and closes with GetText(29950). A row
                // added to either branch needs both.
                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(186414) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186474))) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                // In each three-pair row, the first caption opens with 179418 and the first value
                // with 186506, and the other four cells open with 186612. In the single-pair rows,
                // the value opens with 186694 instead.
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[2])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[2]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[3])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[3]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[4])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[4]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[5])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[5]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[6])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[6]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[7])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[7]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[8])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186694) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[8]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(186414) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186800))) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                // The caption pairs chosen on this CompanyType value are repeated for the three
                // caption rows of this block, and again in the else branch. A new company type
                // needs the same choice in all six places.
                if (di.CompanyType == StringTable.StringTable.GetText(16250))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186830))) + StringTable.StringTable.GetText(29626));
                }
                else
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186860))) + StringTable.StringTable.GetText(29626));
                }
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(di.SellerText) + StringTable.StringTable.GetText(29626));
                // Captions 3, 6, 7 and 8 of SignColLS are reused beside the display-settings
                // values, so those entries label both party blocks.
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[3])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.EconomicalCodeText) + StringTable.StringTable.GetText(29626));
                if (di.CompanyType == StringTable.StringTable.GetText(16250))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(152262))) + StringTable.StringTable.GetText(29626));
                }
                else
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186890))) + StringTable.StringTable.GetText(29626));
                }
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.NationalCodeText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                if (di.CompanyType == StringTable.StringTable.GetText(16250))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(152278))) + StringTable.StringTable.GetText(29626));
                }
                else
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186912))) + StringTable.StringTable.GetText(29626));
                }
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(di.ShShText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[6])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.PostalCodeText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[7])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.TelText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[8])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186694) + DateFormatter.ConvertDigitsByLanguage(di.AddressText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));
            }
            else
            {
                // The two title rows stay in place while the blocks under them swap. In this
                // branch the 186474 title heads the display-settings block and the 186800 title
                // heads the block from entries 2 to 8. In the other branch it is the reverse.
                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(186414) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186474))) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                if (di.CompanyType == StringTable.StringTable.GetText(16250))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186830))) + StringTable.StringTable.GetText(29626));
                }
                else
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186860))) + StringTable.StringTable.GetText(29626));
                }
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(di.SellerText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[3])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.EconomicalCodeText) + StringTable.StringTable.GetText(29626));
                if (di.CompanyType == StringTable.StringTable.GetText(16250))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(152262))) + StringTable.StringTable.GetText(29626));
                }
                else
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186890))) + StringTable.StringTable.GetText(29626));
                }
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.NationalCodeText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                if (di.CompanyType == StringTable.StringTable.GetText(16250))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(152278))) + StringTable.StringTable.GetText(29626));
                }
                else
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186912))) + StringTable.StringTable.GetText(29626));
                }
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(di.ShShText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[6])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.PostalCodeText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[7])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(di.TelText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[8])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186694) + DateFormatter.ConvertDigitsByLanguage(di.AddressText) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(186414) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(StringTable.StringTable.GetText(186800))) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[2])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[2]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[3])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[3]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[4])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[4]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[5])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186506) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[5]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[6])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[6]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[7])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186612) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[7]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));

                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                HTMLCode.Append(StringTable.StringTable.GetText(179418) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[8])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(186694) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[8]) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));
            }

            // ColSize is the colspan of the wide caption column. It starts at 1 and gains one for
            // every item column that will not be printed, so the table keeps the same overall
            // width whatever is hidden. For example, with the row and unit columns hidden and all
            // others shown, ColSize is 3. Every condition here must be the exact negation of the
            // one that prints the matching column in the header loop and the row loop, or rows
            // will come out shorter or longer than the header.
            int ColSize = 1;
            // Throughout this method, a display setting equal to 2 means "show". Any other value
            // hides the item.
            if (!(di.FactorRow == 2)) ColSize += 1;
            if (!(di.FactorProductCode == 2)) ColSize += 1;
            if (!(di.FactorCount == 2)) ColSize += 1;
            if (!(di.FactorUnit == 2)) ColSize += 1;
            if (!(di.FactorAmountFi == 2)) ColSize += 1;
            // A placeholder in entry 17 hides the start-time column even when the setting shows
            // it. The same entry also gates the end-time, discount and shop-price columns below.
            if ((di.FactorStartTime != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
            {
                ColSize += 1;
            }
            // The tax column is gated by entry 20, not entry 17. The header loop, the row loop,
            // IsExDiv and the summary row all test entry 20 for it.
            if ((di.FactorServiceFi != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[20]))
            {
                ColSize += 1;
            }
            // Only one of the end-time, discount-unit and shop-price column groups exists per
            // FactorRasmi value (2, 3 or 4). Each group spans two captions, the specific one and
            // the shared caption checked below, so hiding a group adds 2. Any other FactorRasmi
            // value adds nothing.
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if ((di.FactorEndTime != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    ColSize += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if ((di.DiscountUnit != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    ColSize += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
            {
                if ((di.ShopPrice != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    ColSize += 2;
                }
            }

            HTMLCode.Append(StringTable.StringTable.GetText(29926));

            // Captions are matched by text, not by position, so a caption in HDV1 that matches
            // none of these cases prints no header cell. The row loop below must accept exactly
            // the same captions, or its cells shift against the header.
            foreach (string s2 in HDV1)
            {
                if (s2 == StringTable.StringTable.GetText(7698))
                {
                    if (di.FactorRow == 2)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(183752) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7710))
                {
                    if (di.FactorProductCode == 2)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(183812) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if ((s2 == StringTable.StringTable.GetText(7666)) || (s2 == StringTable.StringTable.GetText(183872)) || (s2 == StringTable.StringTable.GetText(183906)) || (s2 == StringTable.StringTable.GetText(8486)))
                {
                    // The wide caption column has no show setting and is always printed when its
                    // caption is present. Each of the four captions matched here gets the full
                    // ColSize span, so HDV1 should hold only one of them.
                    HTMLCode.Append(StringTable.StringTable.GetText(183536) + ColSize.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                }
                else if (s2 == StringTable.StringTable.GetText(7728) || (s2 == StringTable.StringTable.GetText(8524)))
                {
                    if (di.FactorCount == 2)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7742))
                {
                    if (di.FactorUnit == 2)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7754))
                {
                    if (di.FactorAmountFi == 2)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7828))
                {
                    if (di.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (((s2 == StringTable.StringTable.GetText(7846)) || (s2 == StringTable.StringTable.GetText(8552))) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    // Reaching this check already required FactorRasmi 2. Under other values these
                    // two captions skip this case and are tested against the remaining cases
                    // instead.
                    if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7776) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7800) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                {
                    if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7860))
                {
                    // With FactorRasmi outside 2 to 4, this shared caption is matched here but
                    // never printed.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                        }
                    }
                }
                else if (s2 == ValdaLor.Code.Utils.DisplayData.TaxText)
                {
                    // This caption is matched against the configured TaxText, not a fixed entry,
                    // so HDV1 must carry that same text. If TaxText equals an earlier caption, the
                    // earlier case takes the column.
                    if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[20]))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (s2 == StringTable.StringTable.GetText(7896) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                {
                    // The total caption is matched by its exact text, including the current
                    // currency label. An HDV1 built with a different currency label therefore gets
                    // no total header and no total cells.
                    HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(s2)) + StringTable.StringTable.GetText(29626));
                }
            }
            HTMLCode.Append(StringTable.StringTable.GetText(29950));
            HTMLCode.Append(StringTable.StringTable.GetText(177212));

            // The column count comes from the first row, and the caption for column j comes from
            // HDV1[j]. Every row must therefore be at least as long as the first, and HDV1 must
            // have at least that many entries. An empty HDV2 prints the header with no item rows.
            for (int i = 0; i < HDV2.Count; i++)
            {
                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                // This loop repeats the header loop's case list, but uses arrFont[4] and the body
                // cell markup. Change both loops together.
                for (int j = 0; j < HDV2[0].Length; j++)
                {
                    if (HDV1[j] == StringTable.StringTable.GetText(7698))
                    {
                        if (di.FactorRow == 2)
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7710))
                    {
                        if (di.FactorProductCode == 2)
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if ((HDV1[j] == StringTable.StringTable.GetText(7666)) || (HDV1[j] == StringTable.StringTable.GetText(183872)) || (HDV1[j] == StringTable.StringTable.GetText(183906)) || (HDV1[j] == StringTable.StringTable.GetText(8486)))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(183536) + ColSize.ToString() + StringTable.StringTable.GetText(29652) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7728) || (HDV1[j] == StringTable.StringTable.GetText(8524)))
                    {
                        if (di.FactorCount == 2)
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7742))
                    {
                        if (di.FactorUnit == 2)
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7754))
                    {
                        if (di.FactorAmountFi == 2)
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7828))
                    {
                        if (di.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (((HDV1[j] == StringTable.StringTable.GetText(7846)) || (HDV1[j] == StringTable.StringTable.GetText(8552))) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7776) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7800) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7860))
                    {
                        if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                        {
                            if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                            {
                                HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                        {
                            if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                            {
                                HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                        {
                            if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                            {
                                HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                            }
                        }
                    }
                    else if (HDV1[j] == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[20]))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                        }
                    }
                    else if (HDV1[j] == StringTable.StringTable.GetText(7896) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.StringTable.GetText(7514))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(183928) + FormatFontText(arrFont[4], DateFormatter.ConvertDigitsByLanguage(HDV2[i][j])) + StringTable.StringTable.GetText(29626));
                    }
                }

                HTMLCode.Append(StringTable.StringTable.GetText(29950));
            }

            // IsExDiv decides whether the summary row under the items is printed. It is set when
            // entry 10 or 11 has a real value, or when any of the duration, tax or
            // FactorRasmi-selected columns would carry a summary value.
            bool IsExDiv = false;
            if (!DateFormatter.IsPlaceholderValue(SignValueLS[10])) IsExDiv = true;
            if (!DateFormatter.IsPlaceholderValue(SignValueLS[11])) IsExDiv = true;
            // The duration total needs FactorCount and FactorDuration both at 2 and a real entry
            // 15. The negated test picks how f is counted below, and the test itself decides again
            // whether the duration cell and its filler are printed.
            if (di.FactorCount == 2 && di.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[15]))
            {
                IsExDiv = true;
            }
            if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[20]))
            {
                IsExDiv = true;
            }
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    IsExDiv = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    IsExDiv = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
            {
                if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    IsExDiv = true;
                }
            }

            if (IsExDiv)
            {
                // f is the colspan of the summary row's leading caption cell. It must cover every
                // column that has no value of its own in this row, so the cells after it line up
                // under the header.
                int f = 3;
                // When no duration total is shown, the label also covers the count, unit and price
                // columns: 3 more under FactorRasmi 2, 4 under 3 or 4. For example, with
                // FactorRasmi 2 and the start-time and tax columns both hidden, f is 3 + 3 + 1 + 1
                // = 8, plus 2 more if the end-time group is also hidden.
                if (!(di.FactorCount == 2 && di.FactorDuration == 2) || DateFormatter.IsPlaceholderValue(SignValueLS[15]))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        f += 3;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        f += 4;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        f += 4;
                    }
                }
                else
                {
                    // When the duration total is printed, f grows only for hidden unit and price
                    // columns and, under FactorRasmi 3 or 4, for a group column hidden by its
                    // setting or by a placeholder in entry 11. For example, under FactorRasmi 2
                    // with the unit column hidden and the price, start-time, tax and end-time
                    // columns shown, f is 3 + 1 = 4.
                    if (!(di.FactorUnit == 2))
                    {
                        f += 1;
                    }
                    if (!(di.FactorAmountFi == 2))
                    {
                        f += 1;
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        // This test reads entry 11, while the group test further down reads entry
                        // 17. The fillers after the duration cell also test entry 11, so these
                        // places must change together or the summary row gains or loses a cell
                        // against the header.
                        if ((di.DiscountUnit != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[11]))
                        {
                            f++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if ((di.ShopPrice != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[11]))
                        {
                            f++;
                        }
                    }
                }
                // These two use the same tests as the ColSize steps for the start-time and tax
                // columns, so a column hidden there is also absorbed into the summary caption
                // here.
                if ((di.FactorStartTime != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    f++;
                }
                if ((di.FactorServiceFi != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[20]))
                {
                    f++;
                }
                // Under FactorRasmi 2 a hidden end-time group adds 2 to f. Under 3 and 4 a hidden
                // group adds only 1, because only one summary cell (entry 19) is printed for it.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if ((di.FactorEndTime != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        f += 2;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if ((di.DiscountUnit != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        f++;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                {
                    if ((di.ShopPrice != 2) || DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        f++;
                    }
                }
                HTMLCode.Append(StringTable.StringTable.GetText(29926));
                // Entry 9 supplies both the caption that opens this row and the value in its last
                // cell. The caption is printed without digit conversion.
                HTMLCode.Append(StringTable.StringTable.GetText(183536) + f.ToString() + StringTable.StringTable.GetText(177232) + FormatFontText(arrFont[3], SignColLS[9]) + StringTable.StringTable.GetText(29626));
                // After the duration total, one of these fixed fillers is appended to cover the
                // unit, price and FactorRasmi-specific columns that stay visible in this row.
                // Which filler is used depends on how many of those columns are shown, so it has
                // to agree with how f was counted above.
                if (di.FactorCount == 2 && di.FactorDuration == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[15]))
                {
                    // Summary values go through ConvertNumberSeparators, while item cells and
                    // party-block values only go through ConvertDigitsByLanguage.
                    HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[15])) + StringTable.StringTable.GetText(29626));
                    // The filler follows how many of the unit, price and FactorRasmi-specific
                    // columns are visible: one filler for three, another for two, another for one,
                    // and none for zero. Under FactorRasmi 2 only unit and price count. For
                    // example, under FactorRasmi 3 with unit shown, price hidden, DiscountUnit at
                    // 2 and a real entry 11, two columns are visible, so the two-column filler is
                    // used and f gained 1 above for the hidden price column.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2)
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (di.FactorUnit == 2 || di.FactorAmountFi == 2)
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        // In this chain && binds tighter than ||, so the middle condition reads as
                        // three separate pairs, each needing two of the unit, price and group
                        // columns. Any term added to it needs its own parentheses.
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11])))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(184074));
                        }
                        else if (di.FactorUnit == 2 && di.FactorAmountFi == 2 || di.FactorUnit == 2 && di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11]) || di.FactorAmountFi == 2 && (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11])))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (di.FactorUnit == 2 || di.FactorAmountFi == 2 || (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11])))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (di.FactorUnit == 2 && di.FactorAmountFi == 2 && (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11])))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(184074));
                        }
                        else if (di.FactorUnit == 2 && di.FactorAmountFi == 2 || di.FactorUnit == 2 && di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11]) || di.FactorAmountFi == 2 && (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11])))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(183962));
                        }
                        else if (di.FactorUnit == 2 || di.FactorAmountFi == 2 || (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[11])))
                        {
                            HTMLCode.Append(StringTable.StringTable.GetText(184030));
                        }
                    }
                }
                // The start-time summary is shown or hidden through entry 17, but the value
                // printed is entry 16.
                if (di.FactorStartTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[16])) + StringTable.StringTable.GetText(29626));
                }
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if (di.FactorEndTime == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        // FactorRasmi 2 prints two summary cells here, entries 17 and 19. That
                        // pair is why this group counts as 2 in f.
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[17])) + StringTable.StringTable.GetText(29626));
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[19])) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (di.DiscountUnit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[19])) + StringTable.StringTable.GetText(29626));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                {
                    if (di.ShopPrice == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[17]))
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[19])) + StringTable.StringTable.GetText(29626));
                    }
                }
                if (di.FactorServiceFi == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[20]))
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[20])) + StringTable.StringTable.GetText(29626));
                }
                // The final cell of the summary row always holds entry 9, under the total column
                // that is always printed.
                HTMLCode.Append(StringTable.StringTable.GetText(177178) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignValueLS[9])) + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29950));
            }
            // Entries 10 and 11 are printed as separate full-width lines only when they hold a
            // real value. This matches their effect on IsExDiv above.
            if (!DateFormatter.IsPlaceholderValue(SignValueLS[10]))
            {
                HTMLCode.Append(StringTable.StringTable.GetText(184142) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignColLS[10])) + StringTable.StringTable.GetText(184280) + DateFormatter.ConvertNumberSeparators(SignValueLS[10]) + StringTable.StringTable.GetText(29902));
            }
            if (!DateFormatter.IsPlaceholderValue(SignValueLS[11]))
            {
                HTMLCode.Append(StringTable.StringTable.GetText(184142) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignColLS[11])) + StringTable.StringTable.GetText(184280) + DateFormatter.ConvertNumberSeparators(SignValueLS[11]) + StringTable.StringTable.GetText(29902));
            }
            // Entry 12 is always printed, with no placeholder check.
            HTMLCode.Append(StringTable.StringTable.GetText(184394) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[12])) + StringTable.StringTable.GetText(184462) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignValueLS[12])) + StringTable.StringTable.GetText(29902));

            // Entry 13 holds the amount in words and is printed only when the setting asks for it.
            if (di.FactorAmountLetter == 2)
            {
                HTMLCode.Append(StringTable.StringTable.GetText(184506) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[13])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[13]) + StringTable.StringTable.GetText(29902));
            }

            // Entry 18 needs ShowYourProfit at 2 and a real value. It plays no part in IsExDiv or
            // in the column counts.
            if (di.ShowYourProfit == 2 && !DateFormatter.IsPlaceholderValue(SignValueLS[18]))
            {
                HTMLCode.Append(StringTable.StringTable.GetText(184142) + FormatFontText(arrFont[3], DateFormatter.ConvertNumberSeparators(SignColLS[18])) + StringTable.StringTable.GetText(184280) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignValueLS[18])) + StringTable.StringTable.GetText(29902));
            }

            // SignDescStr is inserted as given, with no conversion or wrapping, so the caller must
            // pass finished markup or an empty string.
            HTMLCode.Append(SignDescStr);

            // The debt lines read entries 22 and 23, so they are attempted only when the caption
            // list has more than 22 entries.
            if (SignColLS.Count > 22)
            {
                // The guard counts SignColLS only. SignValueLS must be at least as long. When
                // FactorDebtor and FactorDebtorLetter are both 2, entry 23 must exist in both
                // lists.
                if (di.FactorDebtor == 2)
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(184394) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[22])) + StringTable.StringTable.GetText(184462) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignValueLS[22])) + StringTable.StringTable.GetText(29902));
                }

                // With both debt settings on, entry 22 prints as an amount and entry 23 in words.
                // With only the letter setting on, entry 22 alone goes into the words layout.
                if (di.FactorDebtor == 2 && di.FactorDebtorLetter == 2)
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(184506) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[23])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[23]) + StringTable.StringTable.GetText(29902));
                }
                else if (di.FactorDebtorLetter == 2)
                {
                    HTMLCode.Append(StringTable.StringTable.GetText(184506) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[22])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[22]) + StringTable.StringTable.GetText(29902));
                }
            }

            // An empty entry 14 prints nothing even when notes are enabled. The replace turns the
            // stored line separator into the markup used for a line break in the page.
            if (di.FactorDesc == 2 && SignValueLS[14] != "")
            {
                // Only the empty string is screened out here. Entry 14 must not be null when notes
                // are on, and a value that IsPlaceholderValue would flag is still printed.
                HTMLCode.Append(StringTable.StringTable.GetText(184574) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[14])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[14].Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }
            // The free description and signature settings are always read from SignDescList index
            // 1, so that list needs at least two entries.
            if (di.SignDescList[1].DescEnable && di.SignDescList[1].Desc != "")
            {
                // As with the notes, only the empty string is screened out, so Desc must not be
                // null while DescEnable is set. Unlike the notes line, this one has no caption
                // cell and no font wrapping.
                HTMLCode.Append(StringTable.StringTable.GetText(184574) + DateFormatter.ConvertDigitsByLanguage(di.SignDescList[1].Desc.Replace(StringTable.StringTable.GetText(17620), StringTable.StringTable.GetText(29696))) + StringTable.StringTable.GetText(29902));
            }

            // Entry 21 is skipped only when it is empty. A value that IsPlaceholderValue would
            // flag is still printed.
            if (di.TpUID == 2 && SignValueLS[21] != "")
            {
                HTMLCode.Append(StringTable.StringTable.GetText(184574) + FormatFontText(arrFont[3], DateFormatter.ConvertDigitsByLanguage(SignColLS[21])) + StringTable.StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(SignValueLS[21]) + StringTable.StringTable.GetText(29902));
            }

            if (di.SignDescList[1].SignEnable)
            {
                // TempSignText is the content placed under the first signature caption. When
                // digital signing is enabled it becomes markup that points into the executable's
                // directory.
                string TempSignText = StringTable.StringTable.GetText(177368);
                if (di.SignDescList[1].SignDigitalEnable)
                {
                    TempSignText = StringTable.StringTable.GetText(177408) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.StringTable.GetText(184690);
                }

                // The same marker that ordered the party blocks also changes the signature layout.
                // In this branch the signature content follows the first caption. In the else
                // branch, when there are two or more signatures, it follows the second caption.
                if (ServiceFiPercent.Contains(StringTable.StringTable.GetText(153660)))
                {
                    // SignCount values other than 1 to 4 print no signature boxes. Three or four
                    // signatures are split over two appended pieces.
                    if (di.SignDescList[1].SignCount == 1)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(184936));
                    }
                    else if (di.SignDescList[1].SignCount == 2)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(185278) + FormatFontText(arrFont[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                    }
                    else if (di.SignDescList[1].SignCount == 3)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(185278) + FormatFontText(arrFont[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        // The third signature starts a second appended piece. With three
                        // signatures that piece closes after Sign3, and with four, Sign4 joins it.
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185552));
                    }
                    else if (di.SignDescList[1].SignCount == 4)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(185278) + FormatFontText(arrFont[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(178426));
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185942) + FormatFontText(arrFont[3], di.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
                else
                {
                    // A single signature prints the same in both branches. Only counts 2 to 4
                    // place the signature content differently.
                    if (di.SignDescList[1].SignCount == 1)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(184936));
                    }
                    else if (di.SignDescList[1].SignCount == 2)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + FormatFontText(arrFont[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(29902));
                    }
                    else if (di.SignDescList[1].SignCount == 3)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + FormatFontText(arrFont[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(29902));
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185552));
                    }
                    else if (di.SignDescList[1].SignCount == 4)
                    {
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign1) + StringTable.StringTable.GetText(185942) + FormatFontText(arrFont[3], di.SignDescList[1].Sign2) + StringTable.StringTable.GetText(29696) + TempSignText + StringTable.StringTable.GetText(29902));
                        HTMLCode.Append(StringTable.StringTable.GetText(184740) + FormatFontText(arrFont[3], di.SignDescList[1].Sign3) + StringTable.StringTable.GetText(185942) + FormatFontText(arrFont[3], di.SignDescList[1].Sign4) + StringTable.StringTable.GetText(178426));
                    }
                }
            }

            // This closes the main invoice body before the optional footer and the print date.
            HTMLCode.Append(StringTable.StringTable.GetText(29976));

            // The value 3 for these two settings places the phone and address in this footer line
            // rather than elsewhere. Each one that is enabled is followed by the separator markup.
            if (ValdaLor.Code.Utils.DisplayData.Tel == 3 || ValdaLor.Code.Utils.DisplayData.Address == 3)
            {
                string s3 = "";
                if (ValdaLor.Code.Utils.DisplayData.Tel == 3) s3 += FormatFontText(arrFont[1], DateFormatter.ConvertDigitsByLanguage(di.TelText)) + StringTable.StringTable.GetText(29696);
                // Unlike in the party blocks, the address here is not passed through
                // ConvertDigitsByLanguage, so its digits print as stored.
                if (ValdaLor.Code.Utils.DisplayData.Address == 3) s3 += FormatFontText(arrFont[2], di.AddressText) + StringTable.StringTable.GetText(29696);
                HTMLCode.Append(StringTable.StringTable.GetText(29996));
                HTMLCode.Append(StringTable.StringTable.GetText(186264) + s3 + StringTable.StringTable.GetText(29626));
                HTMLCode.Append(StringTable.StringTable.GetText(29726));
            }

            // The print date block reuses s from the header and uses the alternate color only when
            // PrintDateColor is 1. Both time and date are taken at the moment of building, so a
            // page built once and printed later shows the build time.
            if (ValdaLor.Code.Utils.DisplayData.PrintDate == 2)
            {
                string TimeColor = StringTable.StringTable.GetText(28830);
                if (ValdaLor.Code.Utils.DisplayData.PrintDateColor == 1)
                {
                    TimeColor = StringTable.StringTable.GetText(28864);
                }
                HTMLCode.Append(StringTable.StringTable.GetText(186934) + TimeColor + StringTable.StringTable.GetText(32040) + s + StringTable.StringTable.GetText(32068));
                HTMLCode.Append(StringTable.StringTable.GetText(187098));
                HTMLCode.Append(StringTable.StringTable.GetText(32242) + DateFormatter.ConvertDigitsByLanguage(DateTime.Now.ToString(StringTable.StringTable.GetText(29712))) + StringTable.StringTable.GetText(32248) + DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(DateTime.Today)));
                HTMLCode.Append(StringTable.StringTable.GetText(24576));
            }
            // The footer also needs s, and the closing markup must come last, after any optional
            // blocks.
            HTMLCode.Append(BuildPageFooter(s));
            HTMLCode.Append(StringTable.StringTable.GetText(24616));

            return HTMLCode.ToString();
        }
    }
}
