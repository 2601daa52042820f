/*
 * Builds printable report documents by joining fragments fetched from the string table by numeric
 * id with fonts, colors, logo sizes and on/off flags read from the shared
 * ValdaLor.Code.Utils.DisplayData. Small font helpers wrap text in fragments carrying a Font's
 * family, size, bold and italic state, and ParseFont turns a separator-delimited name/size/style
 * string back into a Font. The page builders pick one of three five-font sets from
 * DisplayData.Fonts (entries 0–4 for A4, 5–9 otherwise, 10–14 for the fish and default layouts)
 * and hand them, with a paper string, back through out parameters. Callers must use those fonts
 * for the body and pass that paper string to BuildPageFooter, as RenderFullReport does when it
 * chains header, title, column, row, total, signature, contact and footer parts. Every method is
 * static and keeps no state, but each reads DisplayData anew, so output follows its values at call
 * time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Drawing;
using ValdaLor.Code;
using PersianDateUtilities;
using Strings = StringTable.StringTable;

namespace ReceiptPrinting
{
    /// <summary>
    /// Stateless collection of static builders; every fragment comes from StringTable by id, so the
    /// layout can change without editing this class.
    /// </summary>
    internal class PrintTemplates
    {
        /// <summary>
        /// Wraps text in fragments carrying the font's family name, its Size and the caller's style
        /// string, then bold and italic openers when those flags are set. The closers are added in
        /// reverse order (italic before bold), so when both are set the wrappers nest properly. A
        /// regular font gets no bold or italic fragments.
        /// </summary>
        public static string WrapTextWithFont(Font font, string text, string style)
        {
            string html = Strings.GetText(218444) + font.FontFamily.Name;
            html = html + Strings.GetText(218500) + font.Size.ToString() + Strings.GetText(218530);
            html = html + Strings.GetText(218624) + style + Strings.GetText(29652);
            // Bold opens first and closes last; keep this order paired with the closers below.
            if (font.Bold)
            {
                html += Strings.GetText(218644);
            }
            if (font.Italic)
            {
                html += Strings.GetText(218654);
            }
            html += text;
            // Mirror of the opener checks in reverse order; changing one side without the other
            // breaks the nesting.
            if (font.Italic)
            {
                html += Strings.GetText(218664);
            }
            if (font.Bold)
            {
                html += Strings.GetText(218676);
            }
            html += Strings.GetText(218688);
            return html;
        }

        /// <summary>
        /// Same wrapping as WrapTextWithFont without a caller style and with a different fragment
        /// after the size. Every visible caption in the header and report builders goes through
        /// this method, so name, phone, address, titles, column heads and totals all take their
        /// look from the chosen Font.
        /// </summary>
        public static string FormatFontText(Font font, string text)
        {
            string html = Strings.GetText(218444) + font.FontFamily.Name;
            html = html + Strings.GetText(218500) + font.Size.ToString() + Strings.GetText(218706);
            if (font.Bold)
            {
                html += Strings.GetText(218644);
            }
            if (font.Italic)
            {
                html += Strings.GetText(218654);
            }
            html += text;
            if (font.Italic)
            {
                html += Strings.GetText(218664);
            }
            if (font.Bold)
            {
                html += Strings.GetText(218676);
            }
            html += Strings.GetText(218688);
            return html;
        }

        /// <summary>
        /// Builds a style descriptor from the font's family and size, adds bold and italic
        /// fragments only when set, and closes with a fixed fragment. RenderFullReport uses it with
        /// font 4 to style the whole table.
        /// </summary>
        public static string DescribeFont(Font font)
        {
            string css = Strings.GetText(218802) + font.FontFamily.Name + Strings.GetText(218500) + font.Size.ToString() + Strings.GetText(218846);
            if (font.Bold)
            {
                css += Strings.GetText(218910);
            }
            if (font.Italic)
            {
                css += Strings.GetText(218952);
            }
            css += Strings.GetText(218996);
            return css;
        }

        /// <summary>
        /// Same descriptor as DescribeFont plus up to three numeric margin entries, each written as
        /// a fragment, the number, and the same suffix fragment.
        /// </summary>
        public static string DescribeFontWithMargins(Font font, int margin1, int margin2, int margin3)
        {
            string css = Strings.GetText(218802) + font.FontFamily.Name + Strings.GetText(218500) + font.Size.ToString() + Strings.GetText(218846);
            if (font.Bold)
            {
                css += Strings.GetText(218910);
            }
            if (font.Italic)
            {
                css += Strings.GetText(218952);
            }
            // margin1 is written only when nonzero; margin2 and margin3 are always written, so a
            // zero still appears for them.
            if (margin1 != 0)
            {
                css = css + Strings.GetText(219002) + margin1.ToString() + Strings.GetText(219022);
            }
            css = css + Strings.GetText(219032) + margin2.ToString() + Strings.GetText(219022);
            css = css + Strings.GetText(219062) + margin3.ToString() + Strings.GetText(219022);
            css += Strings.GetText(218996);
            return css;
        }

        /// <summary>
        /// Descriptor whose count value is inserted twice, in two separate entries right after the
        /// size, before the bold and italic fragments.
        /// </summary>
        public static string DescribeFontWithCount(Font font, int count)
        {
            string css = Strings.GetText(218802) + font.FontFamily.Name + Strings.GetText(218500) + font.Size.ToString() + Strings.GetText(219096) + count.ToString() + Strings.GetText(219184) + count.ToString() + Strings.GetText(219022);
            if (font.Bold)
            {
                css += Strings.GetText(218910);
            }
            if (font.Italic)
            {
                css += Strings.GetText(218952);
            }
            css += Strings.GetText(218996);
            return css;
        }

        /// <summary>
        /// Parses a font string of the form name, separator, size (with optional trailing letters),
        /// then an optional style section marked by a table fragment. Null, empty or
        /// whitespace-only input returns null. Missing parts fall back to 8.25 points and a regular
        /// style, so "Tahoma" alone gives Font("Tahoma", 8.25, Regular, Point).
        /// </summary>
        public static Font ParseFont(string value)
        {
            // Invariant culture fixes both the list separator candidate and the float parsing, so
            // the result does not depend on the machine's regional settings.
            CultureInfo culture = CultureInfo.InvariantCulture;
            string text = value;
            if (text == null)
            {
                return null;
            }
            string trimmed = text.Trim();
            if (trimmed.Length == 0)
            {
                return null;
            }
            // Candidates are tried in this order: Arabic semicolon, ';', the invariant list
            // separator's first character, then ','. The first one found at a position greater
            // than zero wins and is also used later to trim the size and split the style list.
            char[] separators = new char[] { '؛', ';', culture.TextInfo.ListSeparator[0], ',' };
            char separator = separators[0];
            string fontName = trimmed;
            string styleText = null;
            float fontSize = 8.25f;
            FontStyle fontStyle = FontStyle.Regular;
            GraphicsUnit unit = GraphicsUnit.Point;
            int index = -1;
            // If no candidate qualifies, the loop ends with separator set to ',' and index holding
            // the ',' search result. A separator at position 0 never counts, so the whole trimmed
            // text then becomes the font name.
            foreach (char candidate in separators)
            {
                index = trimmed.IndexOf(candidate);
                separator = candidate;
                if (index > 0)
                {
                    break;
                }
            }
            // Example "Tahoma, 10": ',' is found at 6, so fontName is "Tahoma" and the rest is
            // parsed for size.
            if (index > 0)
            {
                fontName = trimmed.Substring(0, index);
                // A separator as the last character (e.g. "Tahoma,") leaves size and style at
                // their defaults.
                if (index < trimmed.Length - 1)
                {
                    // The style section starts at the first occurrence of this marker fragment
                    // anywhere in the trimmed text; the size part is whatever lies between the
                    // separator and that marker.
                    int styleIndex = trimmed.IndexOf(Strings.GetText(219218));
                    string sizeAndUnit;
                    if (styleIndex != -1)
                    {
                        styleText = trimmed.Substring(styleIndex, trimmed.Length - styleIndex);
                        if (!styleText.StartsWith(Strings.GetText(219218)))
                        {
                            throw new Exception();
                        }
                        // Size text runs from just after the separator up to the marker; without a
                        // marker it runs to the end.
                        sizeAndUnit = trimmed.Substring(index + 1, styleIndex - index - 1);
                    }
                    else
                    {
                        sizeAndUnit = trimmed.Substring(index + 1, trimmed.Length - index - 1);
                    }
                    string sizeText = null;
                    string unitText = null;
                    sizeAndUnit = sizeAndUnit.Trim();
                    int length = sizeAndUnit.Length;
                    if (length > 0)
                    {
                        int position = 0;
                        // Digits, signs and punctuation stay in the size part; the first letter
                        // starts the unit part. Example " 10pt" trims to "10pt", position stops at
                        // 2, giving size "10" and unit "pt".
                        while (position < length && !char.IsLetter(sizeAndUnit[position]))
                        {
                            position++;
                        }
                        // Stray separators and spaces are stripped from both ends of the size and
                        // from the end of the unit text.
                        char[] trimChars = new char[] { separator, ' ' };
                        if (position > 0)
                        {
                            sizeText = sizeAndUnit.Substring(0, position).Trim(trimChars);
                        }
                        if (position < length)
                        {
                            unitText = sizeAndUnit.Substring(position).TrimEnd(trimChars);
                        }
                    }
                    if (sizeText != null)
                    {
                        // Swaps one table fragment for another in the size text before conversion,
                        // so the number reaches the float converter in the form it expects.
                        sizeText = sizeText.Replace(Strings.GetText(217538), Strings.GetText(71186));
                    }
                    string[] parts = new string[] { sizeText, unitText };
                    if (parts[0] != null)
                    {
                        try
                        {
                            // Converts with the invariant culture through the float TypeConverter,
                            // so "10.5" gives 10.5f. Any conversion failure is replaced by a plain
                            // Exception with no message.
                            fontSize = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, culture, parts[0]);
                        }
                        catch
                        {
                            throw new Exception();
                        }
                    }
                    if (styleText != null)
                    {
                        // The style names start after the first occurrence of this fragment inside
                        // the style section.
                        int equalsIndex = styleText.IndexOf(Strings.GetText(66412));
                        string styles = styleText.Substring(equalsIndex + 1, styleText.Length - Strings.GetText(219218).Length);
                        char[] styleSeparators = new char[] { separator };
                        // Style names are split on the same separator chosen for the size, so with
                        // ',' the text "Bold, Italic" yields two names, each trimmed before
                        // parsing.
                        foreach (string style in styles.Split(styleSeparators))
                        {
                            string styleName = style.Trim();
                            try
                            {
                                // Names are matched case-insensitively and OR-ed into the running
                                // style, so "bold" and "Italic" together give Bold | Italic.
                                // Enum.Parse also accepts numeric strings.
                                fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), styleName, true);
                            }
                            catch (Exception ex)
                            {
                                // Only InvalidEnumArgumentException is rethrown as is; any other
                                // parse error, such as the ArgumentException for an unknown name,
                                // becomes a plain Exception.
                                if (!(ex is InvalidEnumArgumentException))
                                {
                                    throw new Exception();
                                }
                                throw;
                            }
                            // Rejects any bit outside Bold, Italic, Underline and Strikeout, e.g.
                            // a numeric "32". Regular is zero and always passes.
                            FontStyle allStyles = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
                            if ((fontStyle | allStyles) != allStyles)
                            {
                                throw new InvalidEnumArgumentException(Strings.GetText(219234), (int)fontStyle, typeof(FontStyle));
                            }
                        }
                    }
                }
            }
            // The unit is never reassigned, so the Font is always built in points.
            return new Font(fontName, fontSize, fontStyle, unit);
        }

        /// <summary>
        /// Returns a stylesheet-style string for tables and hands back five fonts and a paper
        /// string through out parameters. IsA4 selects fonts 0–4 and paper fragment 3198; otherwise
        /// fonts 5–9 and fragment 3234. Row, line, header and title colors come from DisplayData.
        /// </summary>
        public static string BuildTableStylesheet(
            bool IsA4,
            out Font[] 字体,
            out string 纸张)
        {


            #region 数据
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;

            // Five slots is the shape every caller indexes: 0 name, 1 phone, 2 address, 3 titles
            // and cells, 4 the table descriptor.
            字体 = new Font[5];
            字体[0] = 样式.Fonts[0];
            字体[1] = 样式.Fonts[1];
            字体[2] = 样式.Fonts[2];
            字体[3] = 样式.Fonts[3];
            字体[4] = 样式.Fonts[4];

            // Default paper value for A4; replaced below when IsA4 is false.
            纸张 = Strings.GetText(3198);
            if (!IsA4)
            {
                字体[0] = 样式.Fonts[5];
                字体[1] = 样式.Fonts[6];
                字体[2] = 样式.Fonts[7];
                字体[3] = 样式.Fonts[8];
                字体[4] = 样式.Fonts[9];
                纸张 = Strings.GetText(3234);
            }
            #endregion

            // Fragments are appended in a fixed order, with the even and odd row colors, line
            // color, header and title background colors inserted between them as raw strings.
            StringBuilder s = new StringBuilder();
            s.Append(Strings.GetText(28060));
            s.Append(Strings.GetText(28244));
            // 隔行
            s.Append(Strings.GetText(28264) + 样式.BackColorEven + Strings.GetText(28344));
            s.Append(Strings.GetText(28354) + 样式.BackColorOdd + Strings.GetText(28344));
            // 表格线
            s.Append(Strings.GetText(219248) + 样式.Line + Strings.GetText(28344));
            s.Append(Strings.GetText(219362));
            s.Append(Strings.GetText(219440));
            s.Append(Strings.GetText(219518));
            s.Append(Strings.GetText(31496));
            // 背景
            s.Append(Strings.GetText(28614) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(219716) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(28718) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(219804) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(31748));
            s.Append(Strings.GetText(219856) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(219908) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(219996) + 样式.BackColorOdd + Strings.GetText(28706));
            s.Append(Strings.GetText(28810));
            s.Append(Strings.GetText(28898));
            return s.ToString();
        }

        /// <summary>
        /// Variant with fonts 10–14 and the A4 paper fragment regardless of size. Only the line
        /// color is taken from DisplayData; no row or header background colors are inserted.
        /// </summary>
        public static string BuildDefaultStylesheet(
            out Font[] 字体,
            out string 纸张)
        {


            #region 数据
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;

            字体 = new Font[5];
            字体[0] = 样式.Fonts[10];
            字体[1] = 样式.Fonts[11];
            字体[2] = 样式.Fonts[12];
            字体[3] = 样式.Fonts[13];
            字体[4] = 样式.Fonts[14];
            纸张 = Strings.GetText(3198);
            #endregion

            StringBuilder s = new StringBuilder();
            s.Append(Strings.GetText(28060));
            s.Append(Strings.GetText(28244));
            // 表格线
            s.Append(Strings.GetText(219248) + 样式.Line + Strings.GetText(28344));
            s.Append(Strings.GetText(31496));
            s.Append(Strings.GetText(31552));
            s.Append(Strings.GetText(31612));
            s.Append(Strings.GetText(31668));
            s.Append(Strings.GetText(31728));
            s.Append(Strings.GetText(31748));
            s.Append(Strings.GetText(28810));
            s.Append(Strings.GetText(28898));
            return s.ToString();
        }

        /// <summary>
        /// Builds the opening part of a report page: the stylesheet, a logo or name header from
        /// BuildHeaderContent, and an optional print-date line. IsA4 decides the font set, page
        /// size fragment, paper fragment, logo size and page width. Fonts and paper go back to the
        /// caller through the out parameters.
        /// </summary>
        public static string BuildPageHeader(
            bool IsA4,
            out Font[] 字体,
            out string 纸张)
        {

            #region 数据
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;
            字体 = new Font[5];
            字体[0] = 样式.Fonts[0];
            字体[1] = 样式.Fonts[1];
            字体[2] = 样式.Fonts[2];
            字体[3] = 样式.Fonts[3];
            字体[4] = 样式.Fonts[4];

            // Start with the A4 values; the branch below swaps all five of them together so they
            // never mix sizes.
            string pageSize = Strings.GetText(3234);
            纸张 = Strings.GetText(3198);
            string logoSize = 样式.LogoSizeA4;
            string pageWidth = Strings.GetText(27986);

            if (!IsA4)
            {
                字体[0] = 样式.Fonts[5];
                字体[1] = 样式.Fonts[6];
                字体[2] = 样式.Fonts[7];
                字体[3] = 样式.Fonts[8];
                字体[4] = 样式.Fonts[9];
                pageSize = Strings.GetText(3252);
                纸张 = Strings.GetText(3234);
                logoSize = 样式.LogoSizeA5;
                pageWidth = Strings.GetText(21218);
            }

            // Built after the size choice so the header uses the selected fonts and logo size.
            string head = BuildHeaderContent(字体, logoSize);
            #endregion

            StringBuilder s = new StringBuilder();
            s.Append(Strings.GetText(28060));
            s.Append(Strings.GetText(28244));
            s.Append(Strings.GetText(28264) + 样式.BackColorEven + Strings.GetText(28344));
            s.Append(Strings.GetText(28354) + 样式.BackColorOdd + Strings.GetText(28344));
            s.Append(Strings.GetText(28432) + 样式.Line + Strings.GetText(28344));
            s.Append(Strings.GetText(219362));
            s.Append(Strings.GetText(219440));
            s.Append(Strings.GetText(220088));
            s.Append(Strings.GetText(31496));
            s.Append(Strings.GetText(28614) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(219716) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(28718) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(219804) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(31748));
            s.Append(Strings.GetText(219856) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(219908) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(219996) + 样式.BackColorOdd + Strings.GetText(28706));
            s.Append(Strings.GetText(28810));
            // Default date color fragment; PrintDateColor 1 picks the other one, any other value
            // keeps the default.
            string dateColor = Strings.GetText(28830);
            if (样式.PrintDateColor == 1)
            {
                dateColor = Strings.GetText(28864);
            }
            s.Append(Strings.GetText(28898));
            s.Append(Strings.GetText(29032));
            // Page width and size are inserted here together with the AppSession.BackupFolder path
            // value.
            s.Append(Strings.GetText(29204) + pageWidth + Strings.GetText(29230) + pageSize + Strings.GetText(29430) + SwaeoA7x5FVaEiLqbf.AppSession.BackupFolder + Strings.GetText(29474));
            s.Append(Strings.GetText(29530) + head + Strings.GetText(29626));
            s.Append(Strings.GetText(29204) + pageWidth + Strings.GetText(29230) + pageSize + Strings.GetText(29640) + dateColor + Strings.GetText(29652));
            // Date and time appear only when PrintDate is 2. The date comes from DateTime.Today in
            // the language's date form and the time from DateTime.Now with a table format string,
            // both passed through ConvertDigitsByLanguage.
            if (样式.PrintDate == 2)
            {
                s.Append(Strings.GetText(29660) + DateFormatter.ConvertDigitsByLanguage(DateFormatter.FormatDateByLanguage(DateTime.Today)) + Strings.GetText(29696) + DateFormatter.ConvertDigitsByLanguage(DateTime.Now.ToString(Strings.GetText(29712))));
            }
            s.Append(Strings.GetText(29626));
            s.Append(Strings.GetText(29726));
            return s.ToString();
        }

        /// <summary>
        /// Like BuildPageHeader but uses the compact header (name and logo only) and replaces the
        /// print-date line with an invoice number and date line. Each title/value pair appears only
        /// when its DisplayData flag is 2.
        /// </summary>
        public static string BuildPageHeaderWithFactors(
            bool IsA4,
            out Font[] 字体,
            out string 纸张,
            string numberTitle,
            string numberValue,
            string dateTitle,
            string dateValue)
        {

            #region 数据
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;
            字体 = new Font[5];
            字体[0] = 样式.Fonts[0];
            字体[1] = 样式.Fonts[1];
            字体[2] = 样式.Fonts[2];
            字体[3] = 样式.Fonts[3];
            字体[4] = 样式.Fonts[4];
            string pageSize = Strings.GetText(3234);
            纸张 = Strings.GetText(3198);
            // Size fragment for the number/date line; the non-A4 branch swaps it along with the
            // other size values.
            string factorSize = Strings.GetText(21564);
            string logoSize = 样式.LogoSizeA4;
            string pageWidth = Strings.GetText(27986);

            if (!IsA4)
            {
                字体[0] = 样式.Fonts[5];
                字体[1] = 样式.Fonts[6];
                字体[2] = 样式.Fonts[7];
                字体[3] = 样式.Fonts[8];
                字体[4] = 样式.Fonts[9];
                pageSize = Strings.GetText(3252);
                纸张 = Strings.GetText(3234);
                factorSize = Strings.GetText(3216);
                logoSize = 样式.LogoSizeA5;
                pageWidth = Strings.GetText(21218);
            }

            // Compact header leaves phone and address out of the top block.
            string head = BuildCompactHeaderContent(字体, logoSize);
            #endregion

            StringBuilder s = new StringBuilder();
            s.Append(Strings.GetText(28060));
            s.Append(Strings.GetText(28244));
            s.Append(Strings.GetText(28264) + 样式.BackColorEven + Strings.GetText(28344));
            s.Append(Strings.GetText(28354) + 样式.BackColorOdd + Strings.GetText(28344));
            s.Append(Strings.GetText(28432) + 样式.Line + Strings.GetText(28344));
            s.Append(Strings.GetText(219362));
            s.Append(Strings.GetText(219440));
            s.Append(Strings.GetText(220088));
            s.Append(Strings.GetText(31496));
            s.Append(Strings.GetText(28614) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(219716) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(28718) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(219804) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(31748));
            s.Append(Strings.GetText(219856) + 样式.BackColorHeader + Strings.GetText(28706));
            s.Append(Strings.GetText(219908) + 样式.BackColorTitle + Strings.GetText(28706));
            s.Append(Strings.GetText(219996) + 样式.BackColorOdd + Strings.GetText(28706));
            s.Append(Strings.GetText(28810));
            s.Append(Strings.GetText(28898));
            s.Append(Strings.GetText(29032));
            s.Append(Strings.GetText(29204) + pageWidth + Strings.GetText(29230) + pageSize + Strings.GetText(29430) + SwaeoA7x5FVaEiLqbf.AppSession.BackupFolder + Strings.GetText(29474));
            s.Append(Strings.GetText(29530) + head + Strings.GetText(29626));
            s.Append(Strings.GetText(29204) + pageWidth + Strings.GetText(29230) + factorSize + Strings.GetText(32470));
            // Title and value are joined by fragment 220310 and both converted with
            // ConvertDigitsByLanguage; a line-break fragment follows the number so the date starts
            // on its own line.
            if (样式.FactorNumber == 2)
            {
                s.Append(DateFormatter.ConvertDigitsByLanguage(numberTitle) + Strings.GetText(220310) + DateFormatter.ConvertDigitsByLanguage(numberValue) + Strings.GetText(29696));
            }
            if (样式.FactorDate == 2)
            {
                s.Append(DateFormatter.ConvertDigitsByLanguage(dateTitle) + Strings.GetText(220310) + DateFormatter.ConvertDigitsByLanguage(dateValue));
            }
            s.Append(Strings.GetText(29626));
            s.Append(Strings.GetText(29726));
            return s.ToString();
        }

        /// <summary>
        /// Returns an empty string when the license is permanent. Otherwise it builds a block that
        /// uses the paper string from the header builder and embeds the AppSession executable
        /// directory and wallet file path.
        /// </summary>
        public static string BuildPageFooter(string 纸张)
        {
            StringBuilder footer = new StringBuilder();
            if (!Identity.AppBootstrap.License.IsPermanent)
            {
                footer.Append(Strings.GetText(220318) + 纸张 + Strings.GetText(220464));
                footer.Append(Strings.GetText(220514));
                footer.Append(Strings.GetText(220596) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(220696));
                footer.Append(Strings.GetText(220736) + SwaeoA7x5FVaEiLqbf.AppSession.WalletFilePath + Strings.GetText(220866));
                footer.Append(Strings.GetText(29950));
                footer.Append(Strings.GetText(220514));
                footer.Append(Strings.GetText(220916));
                footer.Append(Strings.GetText(29950));
                footer.Append(Strings.GetText(29976));
            }
            return footer.ToString();
        }

        /// <summary>
        /// Header for the fish layout: fonts 10–14, the A4 paper fragment, the fish logo size and
        /// the full header content, with no date line and only the line color from DisplayData.
        /// </summary>
        public static string BuildFishPageHeader(
            out Font[] 字体,
            out string 纸张)
        {

            #region 数据
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;

            字体 = new Font[5];
            字体[0] = 样式.Fonts[10];
            字体[1] = 样式.Fonts[11];
            字体[2] = 样式.Fonts[12];
            字体[3] = 样式.Fonts[13];
            字体[4] = 样式.Fonts[14];
            纸张 = Strings.GetText(3198);
            string logoSize = 样式.LogoSizeFish;
            string head = BuildHeaderContent(字体, logoSize);
            #endregion

            StringBuilder s = new StringBuilder();
            s.Append(Strings.GetText(28060));
            s.Append(Strings.GetText(28244));
            s.Append(Strings.GetText(31276) + 样式.Line + Strings.GetText(28344));
            s.Append(Strings.GetText(31496));
            s.Append(Strings.GetText(31552));
            s.Append(Strings.GetText(31612));
            s.Append(Strings.GetText(31668));
            s.Append(Strings.GetText(31728));
            s.Append(Strings.GetText(31748));
            s.Append(Strings.GetText(28810));
            s.Append(Strings.GetText(28898));
            s.Append(Strings.GetText(29996));
            s.Append(Strings.GetText(29530) + head + Strings.GetText(29626));
            s.Append(Strings.GetText(29726));
            return s.ToString();
        }

        /// <summary>
        /// Builds the name, logo, phone and address block for the top of the page. When Name is 2,
        /// Logo picks the layout: 1 no logo, 2 logo above the name, 3 logo below the name, 4 name
        /// and logo side by side, 5 logo then name side by side. Other Logo values give an empty
        /// header. Phone or Address set to 2 places them here; value 3 is handled after the body by
        /// RenderFullReport.
        /// </summary>
        protected static string BuildHeaderContent(Font[] 字体, string logoSize)
        {

            #region 数据
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;
            string head = "";

            // fonts[0] is used for the name, fonts[1] for the phone and fonts[2] for the address,
            // so the array needs at least three entries.
            if (样式.Name == 2)
            {
                switch (样式.Logo)
                {
                    // Name and phone go through digit conversion; the address text is passed
                    // unchanged in every branch.
                    case 1:
                        head = head + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29696);
                        if (样式.Tel == 2)
                        {
                            head = head + FormatFontText(字体[1], DateFormatter.ConvertDigitsByLanguage(样式.TelText)) + Strings.GetText(29696);
                        }
                        if (样式.Address == 2)
                        {
                            head = head + FormatFontText(字体[2], 样式.AddressText) + Strings.GetText(29696);
                        }
                        break;
                    case 2:
                        // Logo fragment embeds logoSize and the executable directory, then the
                        // name follows on the next line.
                        head = head + Strings.GetText(30246) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30296);
                        head = head + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29696);
                        if (样式.Tel == 2)
                        {
                            head = head + FormatFontText(字体[1], DateFormatter.ConvertDigitsByLanguage(样式.TelText)) + Strings.GetText(29696);
                        }
                        if (样式.Address == 2)
                        {
                            head = head + FormatFontText(字体[2], 样式.AddressText) + Strings.GetText(29696);
                        }
                        break;
                    case 3:
                        // Name first, then the logo fragment, then phone and address.
                        head = head + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29696);
                        head = head + Strings.GetText(30246) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30296);
                        if (样式.Tel == 2)
                        {
                            head = head + FormatFontText(字体[1], DateFormatter.ConvertDigitsByLanguage(样式.TelText)) + Strings.GetText(29696);
                        }
                        if (样式.Address == 2)
                        {
                            head = head + FormatFontText(字体[2], 样式.AddressText) + Strings.GetText(29696);
                        }
                        break;
                    case 4:
                        // Opens a two-cell container: name cell then logo cell, closed by 29950
                        // before the optional contact row.
                        head += Strings.GetText(30338);
                        head = head + Strings.GetText(30394) + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29626);
                        head = head + Strings.GetText(30540) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30712);
                        head += Strings.GetText(29950);
                        // Phone and address share one extra row, created only when at least one of
                        // them is enabled.
                        if (样式.Tel == 2 || 样式.Address == 2)
                        {
                            head += Strings.GetText(30752);
                            if (样式.Tel == 2)
                            {
                                head += FormatFontText(字体[1], DateFormatter.ConvertDigitsByLanguage(样式.TelText));
                            }
                            // The line break goes between them only when both are shown, so a
                            // single entry gets no stray break.
                            if (样式.Tel == 2 && 样式.Address == 2)
                            {
                                head += Strings.GetText(29696);
                            }
                            if (样式.Address == 2)
                            {
                                head += FormatFontText(字体[2], 样式.AddressText);
                            }
                            head += Strings.GetText(29902);
                        }
                        head += Strings.GetText(29976);
                        break;
                    case 5:
                        // Same container as case 4 with the cells swapped: logo cell first, then
                        // name cell.
                        head += Strings.GetText(30338);
                        head = head + Strings.GetText(30934) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30712);
                        head = head + Strings.GetText(31104) + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29626);
                        head += Strings.GetText(29950);
                        if (样式.Tel == 2 || 样式.Address == 2)
                        {
                            head += Strings.GetText(30752);
                            if (样式.Tel == 2)
                            {
                                head += FormatFontText(字体[1], DateFormatter.ConvertDigitsByLanguage(样式.TelText));
                            }
                            if (样式.Tel == 2 && 样式.Address == 2)
                            {
                                head += Strings.GetText(29696);
                            }
                            if (样式.Address == 2)
                            {
                                head += FormatFontText(字体[2], 样式.AddressText);
                            }
                            head += Strings.GetText(29902);
                        }
                        head += Strings.GetText(29976);
                        break;
                }
            }
            else
            {
                // Without the name, any Logo value except 1 shows the logo, followed by phone and
                // address when enabled.
                if (样式.Logo != 1)
                {
                    head = head + Strings.GetText(30246) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30296);
                }
                if (样式.Tel == 2)
                {
                    head = head + FormatFontText(字体[1], DateFormatter.ConvertDigitsByLanguage(样式.TelText)) + Strings.GetText(29696);
                }
                if (样式.Address == 2)
                {
                    head = head + FormatFontText(字体[2], 样式.AddressText) + Strings.GetText(29696);
                }
            }
            return head;
            #endregion

        }

        /// <summary>
        /// Reduced form of BuildHeaderContent with only name and logo, used by
        /// BuildPageHeaderWithFactors. Logo cases 1–5 mirror the full version; values outside 1–5
        /// give an empty string.
        /// </summary>
        private static string BuildCompactHeaderContent(Font[] 字体, string logoSize)
        {
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;
            string head = "";

            if (样式.Name == 2)
            {
                switch (样式.Logo)
                {
                    case 1:
                        head = head + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29696);
                        break;
                    case 2:
                        head = head + Strings.GetText(30246) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30296);
                        // Here the name has no trailing line-break fragment, unlike case 1 and
                        // case 3.
                        head += FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText));
                        break;
                    case 3:
                        head = head + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29696);
                        // The logo closes with fragment 221182 here instead of 30296 used in case
                        // 2.
                        head = head + Strings.GetText(30246) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(221182);
                        break;
                    case 4:
                        head += Strings.GetText(30338);
                        head = head + Strings.GetText(30394) + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29626);
                        head = head + Strings.GetText(30540) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30712);
                        // The side-by-side container is closed with 29726 here, while the full
                        // header closes it with 29976 after the contact row.
                        head += Strings.GetText(29726);
                        break;
                    case 5:
                        head += Strings.GetText(30338);
                        head = head + Strings.GetText(30934) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30712);
                        head = head + Strings.GetText(31104) + FormatFontText(字体[0], DateFormatter.ConvertDigitsByLanguage(样式.NameText)) + Strings.GetText(29626);
                        head += Strings.GetText(29726);
                        break;
                }
            }
            else
            {
                // Without the name, only the logo may appear; Logo 1 leaves the header empty.
                if (样式.Logo != 1)
                {
                    head = head + Strings.GetText(30246) + logoSize + Strings.GetText(30274) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(30296);
                }
            }
            return head;
        }

        /// <summary>
        /// Shortcut for RenderFullReport with no sub-headers, extra totals or footer totals.
        /// </summary>
        public static string RenderReport(string title, List<string> columns, List<string[]> rows, string[] totals, bool IsA4)
        {
            return RenderReportWithFooter(title, columns, rows, totals, IsA4, null);
        }

        /// <summary>
        /// Shortcut for RenderFullReport with no extra totals or footer totals.
        /// </summary>
        public static string RenderReportWithFooter(string title, List<string> columns, List<string[]> rows, string[] totals, bool IsA4, string[] subHeaders)
        {
            return RenderFullReport(title, columns, rows, totals, IsA4, subHeaders, null, null);
        }

        /// <summary>
        /// Builds a whole report page: header, table with title, column heads, optional sub-header
        /// row, data rows, up to three kinds of total rows, optional description and signature
        /// rows, an optional contact block, and the footer. Fonts and paper come from
        /// BuildPageHeader, so that call must come first.
        /// </summary>
        public static string RenderFullReport(string title, List<string> columns, List<string[]> rows, string[] totals, bool IsA4, string[] subHeaders, string[] extraTotals, string[] footerTotals)
        {
            DisplayInfo 样式 = ValdaLor.Code.Utils.DisplayData;
            string 纸张;
            Font[] 字体;
            StringBuilder s = new StringBuilder();
            // Fills the font array and paper string that every later step relies on.
            s.Append(BuildPageHeader(IsA4, out 字体, out 纸张));
            int columnCount = columns.Count;
            // The table opener is styled with DescribeFont(fonts[4]); every caption inside uses
            // fonts[3].
            s.Append(Strings.GetText(29756) + DescribeFont(字体[4]) + Strings.GetText(29850));
            s.Append(Strings.GetText(177130));
            // The title cell spans all columns, using columnCount as the span.
            s.Append(Strings.GetText(29856) + columnCount.ToString() + Strings.GetText(177148) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(title)) + Strings.GetText(29902));
            s.Append(Strings.GetText(29926));
            foreach (string column in columns)
            {
                s.Append(Strings.GetText(177178) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(column)) + Strings.GetText(29626));
            }
            s.Append(Strings.GetText(29950));
            s.Append(Strings.GetText(177212));
            // The first sub-header cell spans the columns not used by the others. Example: 5
            // columns and 3 entries give used 2, so the label spans 3 and the two remaining
            // entries take one cell each. The row is skipped when the span would be zero or less.
            if (subHeaders != null)
            {
                int used = subHeaders.Length - 1;
                if (columnCount - used > 0)
                {
                    s.Append(Strings.GetText(29856) + (columnCount - used).ToString() + Strings.GetText(177232) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(subHeaders[0])) + Strings.GetText(29626));
                    for (int i = 1; i < subHeaders.Length; i++)
                    {
                        s.Append(Strings.GetText(177178) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(subHeaders[i])) + Strings.GetText(29626));
                    }
                    s.Append(Strings.GetText(29950));
                }
            }
            foreach (string[] row in rows)
            {
                s.Append(Strings.GetText(29926));
                // The cell count for every row comes from rows[0].Length, so each row needs at
                // least that many entries; an empty rows list emits no data rows.
                for (int i = 0; i < rows[0].Length; i++)
                {
                    // Cells containing fragment 221212 are written unchanged; all others go
                    // through ConvertDigitsByLanguage.
                    if (row[i] != null && row[i].Contains(Strings.GetText(221212)))
                    {
                        s.Append(Strings.GetText(29964) + row[i] + Strings.GetText(29626));
                    }
                    else
                    {
                        s.Append(Strings.GetText(29964) + DateFormatter.ConvertDigitsByLanguage(row[i]) + Strings.GetText(29626));
                    }
                }
                s.Append(Strings.GetText(29950));
            }
            // Empty-string entries after the label are skipped, and the label spans the remaining
            // columns. Example: 6 columns and {"Sum", "", "", "10", "20"} give used 2, so "Sum"
            // spans 4, followed by cells 10 and 20. A null entry is not equal to "" and still
            // counts.
            if (totals != null)
            {
                int used = 0;
                for (int i = 1; i < totals.Length; i++)
                {
                    if (totals[i] != "")
                    {
                        used++;
                    }
                }
                if (columnCount - used > 0)
                {
                    s.Append(Strings.GetText(29856) + (columnCount - used).ToString() + Strings.GetText(177232) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(totals[0])) + Strings.GetText(29626));
                    for (int i = 1; i < totals.Length; i++)
                    {
                        if (totals[i] != "")
                        {
                            s.Append(Strings.GetText(177178) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(totals[i])) + Strings.GetText(29626));
                        }
                    }
                    s.Append(Strings.GetText(29950));
                }
            }
            // Same span rule as the sub-headers but with cell fragments 187486 and 183928, and
            // every entry after the label gets a cell, including empty ones.
            if (extraTotals != null)
            {
                int used = extraTotals.Length - 1;
                if (columnCount - used > 0)
                {
                    s.Append(Strings.GetText(29856) + (columnCount - used).ToString() + Strings.GetText(187486) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(extraTotals[0])) + Strings.GetText(29626));
                    for (int i = 1; i < extraTotals.Length; i++)
                    {
                        s.Append(Strings.GetText(183928) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(extraTotals[i])) + Strings.GetText(29626));
                    }
                    s.Append(Strings.GetText(29950));
                }
            }
            // Same span and cell layout as the sub-header row.
            if (footerTotals != null)
            {
                int used = footerTotals.Length - 1;
                if (columnCount - used > 0)
                {
                    s.Append(Strings.GetText(29856) + (columnCount - used).ToString() + Strings.GetText(177232) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(footerTotals[0])) + Strings.GetText(29626));
                    for (int i = 1; i < footerTotals.Length; i++)
                    {
                        s.Append(Strings.GetText(177178) + FormatFontText(字体[3], DateFormatter.ConvertDigitsByLanguage(footerTotals[i])) + Strings.GetText(29626));
                    }
                    s.Append(Strings.GetText(29950));
                }
            }
            int span = columns.Count;
            // Entry 4 of SignDescList holds this report's description and signatures. The
            // description row spans all columns and appears only when enabled and not empty.
            if (样式.SignDescList[4].DescEnable && 样式.SignDescList[4].Desc != "")
            {
                // Fragment 17620 is replaced with the line-break fragment, and digits go through
                // ToPersianDigits rather than ConvertDigitsByLanguage.
                s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(183566) + DateFormatter.ToPersianDigits(样式.SignDescList[4].Desc.Replace(Strings.GetText(17620), Strings.GetText(29696))) + Strings.GetText(29902));
            }
            if (样式.SignDescList[4].SignEnable)
            {
                // Default signature placeholder; when digital signing is on, it becomes an image
                // fragment built from the executable directory.
                string Signedit = Strings.GetText(177368);
                if (样式.SignDescList[4].SignDigitalEnable)
                {
                    Signedit = Strings.GetText(221228) + SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory + Strings.GetText(221338);
                }
                // SignCount 1 uses a single full-width cell fragment. Counts 2–4 emit one row per
                // signer with fragment 221494, and only Sign1 carries the placeholder or image.
                // Any other count adds no signature rows.
                if (样式.SignDescList[4].SignCount == 1)
                {
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221370) + FormatFontText(字体[3], 样式.SignDescList[4].Sign1) + Strings.GetText(29696) + Signedit + Strings.GetText(29902));
                }
                else if (样式.SignDescList[4].SignCount == 2)
                {
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign1) + Strings.GetText(29696) + Signedit + Strings.GetText(29902));
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign2) + Strings.GetText(221616));
                }
                else if (样式.SignDescList[4].SignCount == 3)
                {
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign1) + Strings.GetText(29696) + Signedit + Strings.GetText(29902));
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign2) + Strings.GetText(221616));
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign3) + Strings.GetText(221616));
                }
                else if (样式.SignDescList[4].SignCount == 4)
                {
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign1) + Strings.GetText(29696) + Signedit + Strings.GetText(29902));
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign2) + Strings.GetText(221616));
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign3) + Strings.GetText(221616));
                    s.Append(Strings.GetText(29856) + span.ToString() + Strings.GetText(221494) + FormatFontText(字体[3], 样式.SignDescList[4].Sign4) + Strings.GetText(221616));
                }
            }
            // Closes the table before the trailing contact block and footer.
            s.Append(Strings.GetText(29976));
            // Read is called on the shared DisplayData here, before the Tel and Address checks
            // below, so those checks see the values it leaves.
            样式.Read();
            // Phone or address set to 3 places them in a separate block after the table instead of
            // in the header.
            if (样式.Tel == 3 || 样式.Address == 3)
            {
                string contact = "";
                if (样式.Tel == 3)
                {
                    contact = contact + FormatFontText(字体[1], DateFormatter.ConvertDigitsByLanguage(样式.TelText)) + Strings.GetText(29696);
                }
                if (样式.Address == 3)
                {
                    contact = contact + FormatFontText(字体[2], 样式.AddressText) + Strings.GetText(29696);
                }
                s.Append(Strings.GetText(29996));
                s.Append(Strings.GetText(30098) + contact + Strings.GetText(29626));
                s.Append(Strings.GetText(29726));
            }
            // The footer gets the same paper string the header chose, then a final closing
            // fragment ends the document.
            s.Append(BuildPageFooter(纸张));
            s.Append(Strings.GetText(24616));
            return s.ToString();
        }

        /// <summary>
        /// Joins the enabled, non-blank phone, mobile and address values with a separator fragment
        /// and attaches them to the name. All three strings must be non-null because Trim is called
        /// on each. Thermal prints put the contact on a new line; other print types wrap it between
        /// fragments 6972 and 7514 on the same line.
        /// </summary>
        public static string BuildAddressLine(string name, string tel, string mobile, string address, PrintTypes printType)
        {
            string contact = "";
            // Each part is included only when its trimmed value is non-blank and its DisplayData
            // Factor flag is 2.
            if (tel.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorTel == 2)
            {
                contact = contact + tel.Trim() + Strings.GetText(95334);
            }
            if (mobile.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorMobile == 2)
            {
                contact = contact + mobile.Trim() + Strings.GetText(95334);
            }
            if (address.Trim() != "" && ValdaLor.Code.Utils.DisplayData.FactorAddress == 2)
            {
                contact = contact + address.Trim() + Strings.GetText(95334);
            }
            // Drops the last three characters to remove the trailing separator, which removes
            // exactly that separator only while fragment 95334 is three characters long.
            if (contact != "")
            {
                contact = contact.Substring(0, contact.Length - 3);
            }
            string line = "";
            // With no contact parts, both print types return the name alone.
            if (printType == PrintTypes.Thermal)
            {
                if (contact == "")
                {
                    line = name;
                }
                else
                {
                    line = name + Strings.GetText(29696) + contact;
                }
            }
            else
            {
                if (contact == "")
                {
                    line = name;
                }
                else
                {
                    line = name + Strings.GetText(6972) + contact + Strings.GetText(7514);
                }
            }
            return line;
        }
    }
}
