/*
 * Builds three printable page strings: a table page with column headings, rows and an optional
 * totals row; a label and value receipt page; and a narrow receipt sized from a configured width.
 * Each builder starts from a header helper that returns a font array and a font name through out
 * parameters. It then appends fixed fragments, looked up by number in StringTable, around the
 * caller's text and returns the whole page as one string. Most caller text goes through
 * DateFormatter.ConvertDigitsByLanguage, and most labels are wrapped by FormatFontText with font
 * index 3. All three builders read signature and contact settings from the shared
 * ValdaLor.Code.Utils.DisplayData object and use only its first SignDescList entry.
 */
namespace ReceiptPrinting2 {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using ValdaLor.Code;
    using StringTable;
    using PersianDateUtilities;


    /// <summary>
    /// Holds only static builders, and none keeps state between calls, so each result depends on
    /// the arguments and on the shared display settings at the time of the call.
    /// </summary>
    internal class ReceiptBuilder : ReceiptPrinting.PrintTemplates
    {
        /// <summary>
        /// Builds a table page with these parts: a title row that carries the column count, a
        /// heading row from columns, one row per entry in rows, an optional totals row, an optional
        /// note row, the signature rows and the contact line. headerFlag is only passed on to
        /// BuildPageHeader. columns, rows and note must not be null, but totals may be null. An
        /// empty rows list simply writes no body rows.
        /// </summary>
        public static string BuildTicketPage(string title, List<string> columns, List<string[]> rows, string[] totals, bool headerFlag, string note)
        {
            // Keeps a reference to the shared display settings. Read is called on this object
            // later in the method, before the contact fields are checked.
            DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            string fontName;
            Font[] fonts;
            var html = new StringBuilder();
            // BuildPageHeader fills fonts and fontName. fonts[1] through fonts[4] are used below
            // and fontName goes to the footer, so the array must hold at least five fonts.
            html.Append(BuildPageHeader(headerFlag, out fonts, out fontName));
            int columnCount = columns.Count;
            // fonts[4] is used only here, described into the opening fragment, while fonts[3]
            // styles the title, the headings, the totals and the signer names.
            html.Append(StringTable.GetText(29756) + DescribeFont(fonts[4]) + StringTable.GetText(29850));
            html.Append(StringTable.GetText(177130));
            // The column count written into the title row is taken from columns, so it matches the
            // number of heading cells appended next.
            html.Append(StringTable.GetText(29856) + columnCount.ToString() + StringTable.GetText(177148) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.GetText(29902));
            html.Append(StringTable.GetText(29926));
            foreach (var column in columns) {
                html.Append(StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(column)) + StringTable.GetText(29626));
            }
            html.Append(StringTable.GetText(29950));
            html.Append(StringTable.GetText(177212));
            foreach (var row in rows) {
                html.Append(StringTable.GetText(29926));
                // The cell count comes from the first row, so every row is read to that length.
                // For example, a row of 4 entries under a first row of 3 prints 3 cells, and a row
                // shorter than the first throws IndexOutOfRangeException.
                for (int cell = 0; cell < rows[0].Length; cell++) {
                    // Body cells get digit conversion but no FormatFontText, unlike the title and
                    // headings.
                    html.Append(StringTable.GetText(29964) + DateFormatter.ConvertDigitsByLanguage(row[cell]) + StringTable.GetText(29626));
                }
                html.Append(StringTable.GetText(29950));
            }

            // totals[0] is the label, and entries from index 1 on are values. Empty values are
            // left out rather than written as blank cells.
            if (totals != null) {
                int filledCount = 0;
                // Counts the nonempty values so the label cell can be given the count of the
                // remaining columns.
                for (int index = 1; index < totals.Length; index++) {
                    if (totals[index] != "")
                        filledCount++;
                }
                // Example: 5 columns and totals {label, "", "12", "30"} give filledCount 2, so 3
                // is written with the label cell, followed by two value cells. If the filled
                // values reach or pass the column count, no totals row is written at all.
                if ((columnCount - filledCount) > 0) {
                    html.Append(StringTable.GetText(29856) + (columnCount - filledCount).ToString() + StringTable.GetText(177232) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(totals[0])) + StringTable.GetText(29626));
                    for (int index = 1; index < totals.Length; index++) {
                        if (totals[index] != "")
                            html.Append(StringTable.GetText(177178) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(totals[index])) + StringTable.GetText(29626));
                    }
                    html.Append(StringTable.GetText(29950));
                }
            }
            // An empty note skips this row. The swap of table string 17620 for 29696 is the same
            // one this class applies to notes and descriptions before digit conversion.
            if (note != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(note.Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // signImage defaults to table string 177368. It becomes an image fragment built on
            // AppSession.ExecutableDirectory when digital signing is on, but only if the title
            // does not contain table string 153684.
            if (display.SignDescList[0].SignEnable) {
                string signImage = StringTable.GetText(177368);
                if (display.SignDescList[0].SignDigitalEnable && !title.Contains(StringTable.GetText(153684))) {
                    signImage = StringTable.GetText(177408) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.GetText(177534);
                }
                // A title containing either of two table strings picks a layout where the image
                // follows Sign1. Otherwise, when there are two or more signers, the image follows
                // Sign2. With one signer both layouts write the same fragment.
                if (title.Contains(StringTable.GetText(177584)) || title.Contains(StringTable.GetText(177600))) {
                    // Counts 3 and 4 add a second row, for Sign3 alone or for Sign3 and Sign4. Any
                    // SignCount outside 1 to 4 writes no signature rows, but the closing fragment
                    // below is still appended.
                    if (display.SignDescList[0].SignCount == 1) {
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(177810));
                    }
                    else if (display.SignDescList[0].SignCount == 2) {
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(178152)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                    }
                    else if (display.SignDescList[0].SignCount == 3) {
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(178152)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(178498));
                    }
                    else if (display.SignDescList[0].SignCount == 4) {
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(178152)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(178888)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign4) + StringTable.GetText(178426));
                    }
                }
                else {
                    if (display.SignDescList[0].SignCount == 1) {
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(177810));
                    }
                    else if (display.SignDescList[0].SignCount == 2) {
                        // In this layout Sign1 and Sign2 share the first row, and the image comes
                        // after Sign2.
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(178888)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                    }
                    else if (display.SignDescList[0].SignCount == 3) {
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(178888)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(178498));
                    }
                    else if (display.SignDescList[0].SignCount == 4) {
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(178888)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                        html.Append(StringTable.GetText(177614) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(178888)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign4) + StringTable.GetText(178426));
                    }
                }
            }
            html.Append(StringTable.GetText(29976));
            // Read is called after the signature settings have been used and before Tel and
            // Address are checked. The two receipt builders check those fields without calling it
            // first.
            display.Read();
            // The contact line is written only when Tel or Address equals 3. If both do, the phone
            // text comes first. The phone text gets digit conversion with fonts[1], while the
            // address is written as it is with fonts[2].
            if (display.Tel == 3 || display.Address == 3) {
                string contact = "";
                if (display.Tel == 3) {
                    contact += FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(display.TelText)) + StringTable.GetText(29696);
                }
                if (display.Address == 3) {
                    contact += FormatFontText(fonts[2], display.AddressText) + StringTable.GetText(29696);
                }
                html.Append(StringTable.GetText(29996));
                html.Append(StringTable.GetText(179210) + contact + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29726));
            }
            // The footer receives the font name from the header call, and a closing fragment then
            // ends the page.
            html.Append(BuildPageFooter(fontName));
            html.Append(StringTable.GetText(24616));
            return html.ToString();
        }

        /// <summary>
        /// Builds a label and value receipt page from parallel labels and values lists read by
        /// fixed index. Indices 0 through 7 are always read, so both lists need at least eight
        /// entries. Indices 8 to 10 are read only under the count tests below.
        /// </summary>
        public static string BuildReceiptPage(string title, bool headerFlag, List<string> labels, List<string> values, List<string> extra, List<string[]> rows)
        {
            DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            string fontName;
            Font[] fonts;
            var html = new StringBuilder();
            html.Append(BuildPageHeader(headerFlag, out fonts, out fontName));
            html.Append(StringTable.GetText(29756) + DescribeFont(fonts[4]) + StringTable.GetText(29850));
            html.Append(StringTable.GetText(29926));
            html.Append(StringTable.GetText(179360) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(29950));
            html.Append(StringTable.GetText(29926));
            // When values[0] is set, entries 1 and 0 share one row as four cells, with entry 1
            // first. Otherwise entry 1 is written alone, and its value cell uses table string
            // 177262 as its leading fragment.
            if (values[0] != "") {
                html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[1])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(179418) + DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[0])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(179418) + DateFormatter.ConvertDigitsByLanguage(values[0]) + StringTable.GetText(29626));
            }
            else {
                html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[1])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.GetText(29626));
            }
            html.Append(StringTable.GetText(29950));

            // With more than nine values, entries 8 and 9 form a row the same way: both pairs when
            // values[9] is set, or entry 8 alone otherwise. The row is started and ended whenever
            // the count test passes.
            if (values.Count > 9) {
                html.Append(StringTable.GetText(29926));
                if (values[9] != "") {
                    html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[8])) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(179418) + DateFormatter.ConvertDigitsByLanguage(values[8]) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[9])) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(179418) + DateFormatter.ConvertDigitsByLanguage(values[9]) + StringTable.GetText(29626));
                }
                else {
                    html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[8])) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(values[8]) + StringTable.GetText(29626));
                }
                html.Append(StringTable.GetText(29950));
            }

            // Entry 2 gets its own row only when set, and its value cell uses the same leading
            // fragment as the lone entries above.
            if (values[2] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[2])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(values[2]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // Only values[3] decides whether entries 3 and 4 are printed together, so values[4] is
            // written even when it is empty.
            if (values[3] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[3])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(179418) + DateFormatter.ConvertDigitsByLanguage(values[3]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[4])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(179418) + DateFormatter.ConvertDigitsByLanguage(values[4]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // Entry 10 is read only under the same count test as entries 8 and 9.
            if (values.Count > 9) {
                if (values[10] != "") {
                    html.Append(StringTable.GetText(29926));
                    html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[10])) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(values[10]) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(29950));
                }
            }
            // Entries 5 and 6 are always written. Unlike the other values, values[5] also goes
            // through FormatFontText.
            html.Append(StringTable.GetText(29926));
            html.Append(StringTable.GetText(179524) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[5])) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(179582) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(values[5])) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(29950));
            html.Append(StringTable.GetText(29926));
            // The label and value share one cell here, joined by table string 3554.
            html.Append(StringTable.GetText(179640) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[6])) + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[6]) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(29950));
            if (values[7] != "") {
                html.Append(StringTable.GetText(29926));
                // values[7] must not be null. It gets the same string swap as the ticket note
                // before digit conversion.
                html.Append(StringTable.GetText(179698) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[7])) + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[7].Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // Entry 8 is written again here in the note layout when set. With more than nine
            // values it therefore also appears in the paired row above.
            if (values.Count > 8 && values[8] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(179698) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[8])) + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[8].Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // The description is written only when it is enabled and non-empty, with the same
            // string swap as the notes.
            if (display.SignDescList[0].DescEnable && display.SignDescList[0].Desc != "") {
                html.Append(StringTable.GetText(179804) + DateFormatter.ConvertDigitsByLanguage(display.SignDescList[0].Desc.Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29902));
            }
            // Uses the same signature layouts as the ticket page but with different row fragments.
            // The digital image is used whenever SignDigitalEnable is on, with no title check.
            if (display.SignDescList[0].SignEnable) {
                string signImage = StringTable.GetText(177368);
                if (display.SignDescList[0].SignDigitalEnable) {
                    signImage = StringTable.GetText(177408) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.GetText(177534);
                }
                if (title.Contains(StringTable.GetText(177584)) || title.Contains(StringTable.GetText(177600))) {
                    if (display.SignDescList[0].SignCount == 1) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(180138));
                    }
                    else if (display.SignDescList[0].SignCount == 2) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(180504)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                    }
                    else if (display.SignDescList[0].SignCount == 3) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(180504)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(180802));
                    }
                    else if (display.SignDescList[0].SignCount == 4) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(180504)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(181216)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign4) + StringTable.GetText(178426));
                    }
                }
                else {
                    if (display.SignDescList[0].SignCount == 1) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(180138));
                    }
                    else if (display.SignDescList[0].SignCount == 2) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(181216)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                    }
                    else if (display.SignDescList[0].SignCount == 3) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(181216)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(180802));
                    }
                    else if (display.SignDescList[0].SignCount == 4) {
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(181216)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                        html.Append(StringTable.GetText(179918) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(181216)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign4) + StringTable.GetText(178426));
                    }
                }
            }
            // The contact block follows and reads Tel and Address as they stand, because this
            // method never calls Read.
            html.Append(StringTable.GetText(29976));
            if (display.Tel == 3 || display.Address == 3) {
                string contact = "";
                if (display.Tel == 3) {
                    contact += FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(display.TelText)) + StringTable.GetText(29696);
                }
                if (display.Address == 3) {
                    contact += FormatFontText(fonts[2], display.AddressText) + StringTable.GetText(29696);
                }
                html.Append(StringTable.GetText(29996));
                html.Append(StringTable.GetText(179210) + contact + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29726));
            }
            // Ends the page with BuildPageFooter using the header's font name, then the closing
            // fragment.
            html.Append(BuildPageFooter(fontName));
            html.Append(StringTable.GetText(24616));
            return html.ToString();
        }

        /// <summary>
        /// Builds the narrow receipt from the same indexed labels and values as BuildReceiptPage.
        /// It is sized from display.FishWidth and uses BuildFishPageHeader, which needs no header
        /// flag. It ends with an optional print date and the backup folder text in place of
        /// BuildPageFooter.
        /// </summary>
        public static string BuildNarrowReceipt(string title, List<string> labels, List<string> values, List<string> extra, List<string[]> rows)
        {
            DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            // FishWidth must parse as an int, or int.Parse throws FormatException. Taking 6 off
            // turns a setting of 80 into 74, and that value feeds the opening fragment, the font
            // description and the signature image size.
            int width = int.Parse(display.FishWidth);
            width -= 6;
            string fontName;
            Font[] fonts;
            var html = new StringBuilder();
            html.Append(BuildFishPageHeader(out fonts, out fontName));
            // DescribeFontWithCount receives the reduced width along with fonts[4].
            html.Append(StringTable.GetText(31808) + width.ToString() + StringTable.GetText(31840) + DescribeFontWithCount(fonts[4], width) + StringTable.GetText(29850));
            html.Append(StringTable.GetText(29926));
            html.Append(StringTable.GetText(179360) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(title)) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(29950));
            // Each entry gets its own row of a label cell and a value cell. Entry 0 comes first
            // and is left out when empty, while entry 1 is always written.
            if (values[0] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(181562) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[0])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(181598) + DateFormatter.ConvertDigitsByLanguage(values[0]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            html.Append(StringTable.GetText(29926));
            html.Append(StringTable.GetText(181562) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[1])) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(181598) + DateFormatter.ConvertDigitsByLanguage(values[1]) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(29950));
            // With more than nine values, entries 8 and 9 each get a row when set, independently
            // of each other.
            if (values.Count > 9) {
                if (values[8] != "") {
                    html.Append(StringTable.GetText(29926));
                    html.Append(StringTable.GetText(181562) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[8])) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(181598) + DateFormatter.ConvertDigitsByLanguage(values[8]) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(29950));
                }
                if (values[9] != "") {
                    html.Append(StringTable.GetText(29926));
                    html.Append(StringTable.GetText(181562) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[9])) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(181598) + DateFormatter.ConvertDigitsByLanguage(values[9]) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(29950));
                }
            }
            // Entry 2's label and value go into a single cell.
            if (values[2] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[2])) + DateFormatter.ConvertDigitsByLanguage(values[2]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // As in BuildReceiptPage, values[3] alone decides whether both entries 3 and 4 are
            // written.
            if (values[3] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(181562) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[3])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(181598) + DateFormatter.ConvertDigitsByLanguage(values[3]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(181562) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[4])) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(181598) + DateFormatter.ConvertDigitsByLanguage(values[4]) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // Entry 10 uses the receipt page's cell fragments rather than this builder's own.
            if (values.Count > 9) {
                if (values[10] != "") {
                    html.Append(StringTable.GetText(29926));
                    html.Append(StringTable.GetText(179418) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[10])) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(177262) + DateFormatter.ConvertDigitsByLanguage(values[10]) + StringTable.GetText(29626));
                    html.Append(StringTable.GetText(29950));
                }
            }
            html.Append(StringTable.GetText(29926));
            // Entry 5 uses the same two fragments as BuildReceiptPage but in swapped order, label
            // with 179582 and value with 179524.
            html.Append(StringTable.GetText(179582) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[5])) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(179524) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(values[5])) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(29950));
            html.Append(StringTable.GetText(29926));
            html.Append(StringTable.GetText(179640) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[6])) + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[6]) + StringTable.GetText(29626));
            html.Append(StringTable.GetText(29950));
            if (values[7] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[7])) + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[7].Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // Entry 8 is repeated in the note layout when set, as in BuildReceiptPage.
            if (values.Count > 8 && values[8] != "") {
                html.Append(StringTable.GetText(29926));
                html.Append(StringTable.GetText(181634) + FormatFontText(fonts[3], DateFormatter.ConvertDigitsByLanguage(labels[8])) + StringTable.GetText(3554) + DateFormatter.ConvertDigitsByLanguage(values[8].Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29950));
            }
            // The description appears only when it is enabled and non-empty, using this builder's
            // own leading fragment.
            if (display.SignDescList[0].DescEnable && display.SignDescList[0].Desc != "") {
                html.Append(StringTable.GetText(181670) + DateFormatter.ConvertDigitsByLanguage(display.SignDescList[0].Desc.Replace(StringTable.GetText(17620), StringTable.GetText(29696))) + StringTable.GetText(29902));
            }
            // Uses the same signature branches as the other builders with this builder's own row
            // fragments. Here the digital image fragment also carries the scaled width.
            if (display.SignDescList[0].SignEnable) {
                string signImage = StringTable.GetText(177368);
                if (display.SignDescList[0].SignDigitalEnable) {
                    // The digital signature image is sized to 40 percent of the reduced width. For
                    // a width of 74 that is 29.6, which is written with the invariant culture's
                    // number format.
                    signImage = StringTable.GetText(181714) + (width * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetText(181772) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + StringTable.GetText(177534);
                }
                if (title.Contains(StringTable.GetText(177584)) || title.Contains(StringTable.GetText(177600))) {
                    if (display.SignDescList[0].SignCount == 1) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(182052));
                    }
                    else if (display.SignDescList[0].SignCount == 2) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(182418)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                    }
                    else if (display.SignDescList[0].SignCount == 3) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(182418)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(182716));
                    }
                    else if (display.SignDescList[0].SignCount == 4) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(182418)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(178426));
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(183130)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign4) + StringTable.GetText(178426));
                    }
                }
                else {
                    if (display.SignDescList[0].SignCount == 1) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(29696) + signImage + StringTable.GetText(182052));
                    }
                    else if (display.SignDescList[0].SignCount == 2) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(183130)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                    }
                    else if (display.SignDescList[0].SignCount == 3) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(183130)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(182716));
                    }
                    else if (display.SignDescList[0].SignCount == 4) {
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign1) + StringTable.GetText(183130)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign2) + StringTable.GetText(29696) + signImage + StringTable.GetText(29902));
                        html.Append(StringTable.GetText(181832) + FormatFontText(fonts[3], display.SignDescList[0].Sign3) + StringTable.GetText(183130)
                            + FormatFontText(fonts[3], display.SignDescList[0].Sign4) + StringTable.GetText(178426));
                    }
                }
            }
            html.Append(StringTable.GetText(29976));
            if (display.Tel == 3 || display.Address == 3) {
                string contact = "";
                if (display.Tel == 3) {
                    contact += FormatFontText(fonts[1], DateFormatter.ConvertDigitsByLanguage(display.TelText)) + StringTable.GetText(29696);
                }
                if (display.Address == 3) {
                    contact += FormatFontText(fonts[2], display.AddressText) + StringTable.GetText(29696);
                }
                html.Append(StringTable.GetText(29996));
                html.Append(StringTable.GetText(179210) + contact + StringTable.GetText(29626));
                html.Append(StringTable.GetText(29726));
            }
            // The date line is written only when PrintDate equals 2. A PrintDateColor of 1 selects
            // table string 28864 instead of 28830 for the alignment fragment, and fontName is
            // placed into the line's opening fragment.
            if (display.PrintDate == 2) {
                string alignment = StringTable.GetText(28830);
                if (display.PrintDateColor == 1) {
                    alignment = StringTable.GetText(28864);
                }
                html.Append(StringTable.GetText(31902) + alignment + StringTable.GetText(32040) + fontName + StringTable.GetText(32068));
                html.Append(StringTable.GetText(32090));
                // The time comes from DateTime.Now formatted with table string 29712, and the date
                // comes from DateTime.Today through FormatDateByLanguage. Both get digit
                // conversion.
                html.Append(StringTable.GetText(32242) + DateFormatter.ConvertDigitsByLanguage(System.DateTime.Now.ToString(StringTable.GetText(29712))) + StringTable.GetText(32248) + DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(DateTime.Today)));
                html.Append(StringTable.GetText(24576));
            }
            // The closing block uses fontName and puts AppSession.BackupFolder in its own row.
            // This builder ends here without calling BuildPageFooter.
            html.Append(StringTable.GetText(32278) + fontName + StringTable.GetText(32470));
            html.Append(StringTable.GetText(29926));
            html.Append(StringTable.GetText(32090) + SwaeoA7x5FVaEiLqbf.AppSession.BackupFolder + StringTable.GetText(29474));
            html.Append(StringTable.GetText(29950));
            html.Append(StringTable.GetText(29976));
            html.Append(StringTable.GetText(24616));
            return html.ToString();
        }
    }
}
