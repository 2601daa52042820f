/*
 * Builds the application's tabbed settings dialog and renders HTML previews of a sample invoice
 * for A4, A5 and thermal paper. The constructor loads the display settings into Info, the Load
 * handler either hands this form to each settings control or strips the designer tabs in local
 * mode, and the settings controls can then call PrintMethod to get preview markup. PrintMethod
 * sends A4 and A5 to PrintA5 and thermal to PrintFish; both share PrintTitles for the header and
 * read the fixed sample rows in the fields. Every number, date and time is passed through
 * LocalizeDigits or LocalizeNumber so digits follow Info.NumberLanguage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Common;
using Identity;
using PersianDateUtilities;
using ReceiptPrinting;
using SwaeoA7x5FVaEiLqbf;
using Str = StringTable.StringTable;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Settings dialog that holds the eight settings controls and produces the invoice previews
    /// they show.
    /// </summary>
    public class MainSettingsForm : LocalForm
    {
        /// <summary>
        /// Display and print options read in the constructor; every preview branch keys off its
        /// integer codes and text.
        /// </summary>
        public Code.DisplayInfo Info;

        /// <summary>
        /// Column header labels of the sample table; the last slot is rewritten on every preview
        /// with the current currency, so its value here is only a placeholder.
        /// </summary>
        private string[] arr1s = new string[] { "المجموع ", "الخصم ", "الصافي ", "المدفوع ", "(" };
        /// <summary>
        /// Three sample rows of five columns. Columns 3 and 4 are parsed with the invariant culture
        /// before formatting, so those entries must be plain invariant numbers or the preview
        /// throws a FormatException.
        /// </summary>
        private string[,] data1s = new string[,]
        {
            { Str.GetText(27632), Str.GetText(27650), Str.GetText(27668), Str.GetText(27686), Str.GetText(27708) },
            { Str.GetText(27730), Str.GetText(27748), Str.GetText(27766), Str.GetText(27784), Str.GetText(27804) },
            { Str.GetText(27826), Str.GetText(27844), Str.GetText(27862), Str.GetText(27880), Str.GetText(27894) },
        };
        /// <summary>
        /// Summary row: index 0 is the label, and indexes 1 and 2 are amounts that are formatted
        /// only when not empty.
        /// </summary>
        private string[] data2s = new string[] { Str.GetText(8004), Str.GetText(27910), Str.GetText(27924) };
        /// <summary>
        /// Title cell text shown above the column headers in every preview.
        /// </summary>
        private string tit1s = "الوصف";
        /// <summary>
        /// Tab to select once loading finishes, taken from the constructor.
        /// </summary>
        private int index;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage profileTabPage;
        private System.Windows.Forms.TabPage displayTabPage;
        private System.Windows.Forms.TabPage a4TabPage;
        private System.Windows.Forms.TabPage a5TabPage;
        private System.Windows.Forms.TabPage thermalTabPage;
        private System.Windows.Forms.TabPage themeTabPage;
        private System.Windows.Forms.TabPage printTabPage;
        private System.Windows.Forms.TabPage smsTabPage;
        private ValdaLor.SettingsUC.ProfileSettings profileSettings;
        private ValdaLor.SettingsUC.DisplaySettings displaySettings;
        private ValdaLor.SettingsUC.A4Settings a4Settings;
        private ValdaLor.SettingsUC.A5Settings a5Settings;
        private ValdaLor.SettingsUC.ThermalSettings thermalSettings;
        private ValdaLor.SettingsUC.ThemeSettings themeSettings;
        private ValdaLor.SettingsUC.PrintSettings printSettings;
        private ValdaLor.SettingsUC.SMSSettings sMSSettings;

        /// <summary>
        /// Info is created before InitializeComponent and read right after, so it is populated
        /// before the Load handler calls the settings controls' Init methods.
        /// </summary>
        public MainSettingsForm(int index)
        {
            Info = new Code.DisplayInfo();
            InitializeComponent();
            this.index = index;
            Info.Read();
        }

        private void MainSettingsForm_Load(object sender, EventArgs e)
        {
            // Outside local mode every settings control is initialised; six of them get this form
            // so they can reach its preview and settings members.
            if (!AccessDatabase.isLocalMode)
            {
                profileSettings.Init(this);
                displaySettings.Init(this);
                themeSettings.Init(this);
                a4Settings.Init(this);
                a5Settings.Init(this);
                thermalSettings.Init(this);
                printSettings.Init();
                sMSSettings.Init();
            }
            else
            {
                // The designer adds exactly eight tab pages, so eight removals at index 0 empty
                // the control; in local mode only what AddPatternTab adds stays.
                tabControl.Controls.RemoveAt(0);
                tabControl.Controls.RemoveAt(0);
                tabControl.Controls.RemoveAt(0);
                tabControl.Controls.RemoveAt(0);
                tabControl.Controls.RemoveAt(0);
                tabControl.Controls.RemoveAt(0);
                tabControl.Controls.RemoveAt(0);
                tabControl.Controls.RemoveAt(0);
            }
            // Runs in both modes, after the designer tabs are either initialised or removed.
            AppSession.AddPatternTab(tabControl);

            // Pads short tab captions: a 10-character caption gets five passes of two spaces, ten
            // spaces in all. The loop bound is fixed by the starting length, so appending does not
            // change the pass count.
            foreach (TabPage tb in tabControl.TabPages)
            {
                if (tb.Text.Length < 15)
                {
                    for (int i = tb.Text.Length; i < 15; i++)
                    {
                        tb.Text += "  ";
                    }
                }
            }

            // Applied last, after tabs may have been removed and added, so index refers to the
            // final tab order.
            tabControl.SelectedIndex = index;
        }

        /// <summary>
        /// Both buttons only set the dialog result and close; closing also fires
        /// MainSettingsForm_FormClosed.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Digit conversion plus separator swap: code 1 gives Latin digits with '/' turned into
        /// '.', any other code gives Persian digits with '.' turned into '/'. Used for formatted
        /// amounts.
        /// </summary>
        private string LocalizeNumber(string date)
        {
            if (Info.NumberLanguage == 1)
            {
                return DateFormatter.ToLatinDigits(date).Replace('/', '.');
            }
            else
            {
                return DateFormatter.ToPersianDigits(date).Replace('.', '/');
            }
        }

        /// <summary>
        /// Same digit choice as LocalizeNumber but leaves separators alone; used for text, dates
        /// and times.
        /// </summary>
        private string LocalizeDigits(string date)
        {
            if (Info.NumberLanguage == 1)
            {
                return DateFormatter.ToLatinDigits(date);
            }
            else
            {
                return DateFormatter.ToPersianDigits(date);
            }
        }

        /// <summary>
        /// Code 1 gives a Gregorian date; in a .NET custom format the '/' becomes the current
        /// culture's date separator. Any other code uses the Persian calendar helper.
        /// </summary>
        private string FormatDate(DateTime date)
        {
            if (Info.DateLanguage == 1)
            {
                return date.ToString("yyyy/MM/dd");
            }
            else
            {
                return DateFormatter.FormatPersianDateSlash(date);
            }
        }

        /// <summary>
        /// Maps the paper code to a renderer: 2 is thermal, 1 is A5 (PrintA5 with mode 1), and
        /// every other value, including 0 and negatives, falls back to A4.
        /// </summary>
        public string PrintMethod(int page)
        {
            switch (page)
            {
                case 2:
                    return PrintFish();
                case 1:
                    return PrintA5(1);
                default:
                    return PrintA5(0);
            }
        }

        /// <summary>
        /// Mode 0 renders A4 from Fonts[0..4]; mode 1 renders A5 from Fonts[5..9] with a narrower
        /// width, shorter height, A5 logo size and smaller size value. In each set, index 0 styles
        /// the name, 1 the phone, 2 the address, 3 header and cell text, and 4 is passed to
        /// DescribeFont.
        /// </summary>
        private string PrintA5(int mod)
        {
            var font = new Font[5]
            {
                Info.Fonts[0],
                Info.Fonts[1],
                Info.Fonts[2],
                Info.Fonts[3],
                Info.Fonts[4],
            };
            string w = "725.98";
            string h = "827.72";
            string sizetitle = Info.LogoSizeA4;
            string sizeclose = "24px";

            if (mod == 1)
            {
                font[0] = Info.Fonts[5];
                font[1] = Info.Fonts[6];
                font[2] = Info.Fonts[7];
                font[3] = Info.Fonts[8];
                font[4] = Info.Fonts[9];
                w = "527.95";
                h = "614.17";
                sizetitle = Info.LogoSizeA5;
                sizeclose = "18px";
            }

            // Replaces the last label instead of appending, so repeated previews do not grow it; n
            // stays 5.
            arr1s[arr1s.Length - 1] = "قبل الخصم (" + displaySettings.GetCurrency() + Str.GetText(7514);
            int n = arr1s.Length;
            // The header is built before the StringBuilder starts and inserted later as one
            // fragment.
            string htmltitle = PrintTitles(font, sizetitle);
            string htmlline = displaySettings.GetLineHtml();
            string taw = "2";
            string tah = "1";

            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n");
            html.Append("<meta http-equiv=\"Content-Type\" content=\"text/html;charset=utf-8\">");

            // The four colour values and the line value fill the five border classes lc1 to lc5;
            // GetColorsHtml must return at least four entries.
            string[] colors = displaySettings.GetColorsHtml();
            html.Append("<style>\r\n");
            html.Append(".lc1 { border: 1px solid " + colors[3] + "; border-collapse:collapse; margin:auto }\r\n");
            html.Append(".lc2 { border: 1px solid " + colors[2] + "; border-collapse:collapse; margin:auto }\r\n");
            html.Append(".lc3 { border: 1px solid " + htmlline + "; border-collapse:collapse; margin:auto }\r\n");
            html.Append(".lc4 { border: 1px solid " + colors[1] + "; border-collapse:collapse; margin:auto }\r\n");
            html.Append(".lc5 { border: 1px solid " + colors[0] + "; border-collapse:collapse; margin:auto }\r\n");
            html.Append("</style>\r\n");

            // PrintDateColor 1 shows the date grey (#cccccc); any other value keeps black.
            string sortdate = "#000000";
            if (Info.PrintDateColor == 1)
            {
                sortdate = "#cccccc";
            }

            html.Append(Str.GetText(28898));
            html.Append(Str.GetText(29032));
            // Combines the size value, the page width w and AppSession.BackupFolder into one
            // markup fragment.
            html.Append(Str.GetText(29204) + sizeclose + Str.GetText(29230) + w + Str.GetText(29430) + AppSession.BackupFolder + Str.GetText(29474));
            html.Append(Str.GetText(29530) + htmltitle + "</td>");
            html.Append(Str.GetText(29204) + sizeclose + Str.GetText(29230) + w + Str.GetText(29640) + sortdate + Str.GetText(29652));
            // The date and 12-hour time ("hh:mm", no AM/PM marker) are printed only when PrintDate
            // is 2.
            if (Info.PrintDate == 2)
            {
                html.Append("<tr style=\"font-size:1pt; line-height:30px;\">\r\n<td width=\"40%\">" + LocalizeDigits(FormatDate(DateTime.Today)) + " - " + LocalizeDigits(DateTime.Now.ToString("hh:mm")));
            }

            html.Append("</td>");
            html.Append(Str.GetText(29726));
            html.Append(Str.GetText(29756) + PrintTemplates.DescribeFont(font[4]) + Str.GetText(29850));
            // The header count n is written into the markup of the title cell, which is styled
            // with font[3].
            html.Append(Str.GetText(29856) + n.ToString() + Str.GetText(29894) + tah + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(tit1s)) + "</td>\r\n</tr>\r\n</tbody>\r\n</table>");
            html.Append("<tr>");

            foreach (string s in arr1s)
            {
                html.Append(Str.GetText(29938) + taw + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(s)) + "</td>");
            }

            html.Append("</tr>");
            // Columns 3 and 4 are formatted amounts, differing only in the flag given to
            // ToNumberString; the other columns are printed as text after digit conversion.
            for (int q = 0; q < data1s.GetLength(0); q++)
            {
                html.Append("<tr>");
                for (int w2 = 0; w2 < data1s.GetLength(1); w2++)
                {
                    string val = data1s[q, w2];
                    if (w2 == 3)
                    {
                        double z = double.Parse(data1s[q, w2], CultureInfo.InvariantCulture);
                        val = LocalizeNumber(Code.Utils.ToNumberString(z, false, Info));
                    }
                    else if (w2 == 4)
                    {
                        double z = double.Parse(data1s[q, w2], CultureInfo.InvariantCulture);
                        val = LocalizeNumber(Code.Utils.ToNumberString(z, true, Info));
                    }

                    html.Append("<td align=\"center\">" + LocalizeDigits(val) + "</td>");
                }

                html.Append("</tr>");
            }

            // cx counts filled amounts after the label. With both filled, cx is 2 and n - cx is 5
            // - 2 = 3, which goes into the label cell's markup; the row is written only while n -
            // cx is positive.
            if ((data2s != null))
            {
                int cx = 0;
                for (int q = 1; q < data2s.Length; q++)
                {
                    if (data2s[q] != "")
                    {
                        cx += 1;
                    }
                }

                if ((n - cx > 0))
                {
                    html.Append(Str.GetText(29856) + (n - cx).ToString() + Str.GetText(29894) + taw + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(data2s[0])) + "</td>");
                    for (int q = 1; q < data2s.Length; q++)
                    {
                        if (data2s[q] != "")
                        {
                            double z = 0;
                            string val = data2s[q];
                            if (q == 1)
                            {
                                z = double.Parse(data2s[q]);
                                val = LocalizeNumber(Code.Utils.ToNumberString(z, false, Info));
                            }
                            else if (q == 2)
                            {
                                z = double.Parse(data2s[q]);
                                val = LocalizeNumber(Code.Utils.ToNumberString(z, true, Info));
                            }

                            html.Append(Str.GetText(29938) + taw + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(val)) + "</td>");
                        }
                    }

                    html.Append("</tr>");
                }
            }

            html.Append(Str.GetText(29976));
            // Codes work per field: 2 puts phone or address in the header (see PrintTitles), 3
            // puts it in this footer line, other values leave it out. Each entry ends with " - ".
            if (Info.Tel == 3 || Info.Address == 3)
            {
                string add = "";
                if (Info.Tel == 3)
                {
                    add += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText)) + " - ";
                }

                if (Info.Address == 3)
                {
                    add += PrintTemplates.FormatFontText(font[2], Info.AddressText) + " - ";
                }

                html.Append(Str.GetText(29996));
                html.Append(Str.GetText(30098) + add + "</td>");
                html.Append(Str.GetText(29726));
            }

            // Page height h is handed to the shared footer builder.
            html.Append(PrintTemplates.BuildPageFooter(h));
            html.Append("</body>\r\n</html>");
            return html.ToString();
        }

        /// <summary>
        /// Builds the header fragment. When Name is 2, Logo picks the layout: 1 text only, 2 logo
        /// then name, 3 name then logo, 4 a table with the name before the logo, 5 the logo before
        /// the name. Logo values outside 1–5 give an empty header.
        /// </summary>
        private string PrintTitles(Font[] font, string size)
        {
            string htmltitle = "";
            if (Info.Name == 2)
            {
                switch (Info.Logo)
                {
                    case 1:
                        htmltitle += PrintTemplates.FormatFontText(font[0], LocalizeDigits(Info.NameText)) + " - ";
                        if (Info.Tel == 2)
                            htmltitle += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText)) + " - ";
                        if (Info.Address == 2)
                            htmltitle += PrintTemplates.FormatFontText(font[2], Info.AddressText) + " - ";
                        break;
                    case 2:
                        // Logo markup is built from the size value and
                        // AppSession.ExecutableDirectory.
                        htmltitle += Str.GetText(30246) + size + Str.GetText(30274) + AppSession.ExecutableDirectory + Str.GetText(30296);
                        htmltitle += PrintTemplates.FormatFontText(font[0], LocalizeDigits(Info.NameText)) + " - ";
                        if (Info.Tel == 2)
                            htmltitle += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText)) + " - ";
                        if (Info.Address == 2)
                            htmltitle += PrintTemplates.FormatFontText(font[2], Info.AddressText) + " - ";
                        break;
                    case 3:
                        htmltitle += PrintTemplates.FormatFontText(font[0], LocalizeDigits(Info.NameText)) + " - ";
                        htmltitle += Str.GetText(30246) + size + Str.GetText(30274) + AppSession.ExecutableDirectory + Str.GetText(30296);
                        if (Info.Tel == 2)
                            htmltitle += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText)) + " - ";
                        if (Info.Address == 2)
                            htmltitle += PrintTemplates.FormatFontText(font[2], Info.AddressText) + " - ";
                        break;
                    // Table layouts put phone and address on a separate row, joined by " - " only
                    // when both are shown; that row is skipped when neither code is 2.
                    case 4:
                        htmltitle += Str.GetText(30338);
                        htmltitle += "<tr>\r\n<td align=\"right\" width=\"50%\" cellspacing=\"0\">" + PrintTemplates.FormatFontText(font[0], LocalizeDigits(Info.NameText)) + "</td>";
                        htmltitle += Str.GetText(30540) + size + Str.GetText(30274) + AppSession.ExecutableDirectory + Str.GetText(30712);
                        htmltitle += "</tr>";
                        if (Info.Tel == 2 || Info.Address == 2)
                        {
                            htmltitle += Str.GetText(30752);
                            if (Info.Tel == 2)
                            {
                                htmltitle += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText));
                            }

                            if (Info.Tel == 2 && Info.Address == 2)
                            {
                                htmltitle += " - ";
                            }

                            if (Info.Address == 2)
                            {
                                htmltitle += PrintTemplates.FormatFontText(font[2], Info.AddressText);
                            }

                            htmltitle += "</td>\r\n</tr>\r\n</tbody>\r\n</table>";
                        }

                        htmltitle += Str.GetText(29976);
                        break;
                    case 5:
                        htmltitle += Str.GetText(30338);
                        htmltitle += Str.GetText(30934) + size + Str.GetText(30274) + AppSession.ExecutableDirectory + Str.GetText(30712);
                        htmltitle += "<td align=\"right\" width=\"50%\" cellspacing=\"0\">" + PrintTemplates.FormatFontText(font[0], LocalizeDigits(Info.NameText)) + "</td>";
                        htmltitle += "</tr>";
                        if (Info.Tel == 2 || Info.Address == 2)
                        {
                            htmltitle += Str.GetText(30752);
                            if (Info.Tel == 2)
                            {
                                htmltitle += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText));
                            }

                            if (Info.Tel == 2 && Info.Address == 2)
                            {
                                htmltitle += " - ";
                            }

                            if (Info.Address == 2)
                            {
                                htmltitle += PrintTemplates.FormatFontText(font[2], Info.AddressText);
                            }

                            htmltitle += "</td>\r\n</tr>\r\n</tbody>\r\n</table>";
                        }

                        htmltitle += Str.GetText(29976);
                        break;
                }
            }
            else
            {
                // When Name is not 2 the shop name is never printed; the logo appears for any Logo
                // value except 1, followed by phone and address whose codes are 2.
                if (Info.Logo != 1)
                {
                    htmltitle += Str.GetText(30246) + size + Str.GetText(30274) + AppSession.ExecutableDirectory + Str.GetText(30296);
                }

                if (Info.Tel == 2)
                    htmltitle += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText)) + " - ";
                if (Info.Address == 2)
                    htmltitle += PrintTemplates.FormatFontText(font[2], Info.AddressText) + " - ";
            }

            return htmltitle;
        }

        /// <summary>
        /// Thermal preview built from Fonts[10..14] and the fish width setting. Compared with
        /// PrintA5, data cells use font[4] and the tad value, the date block comes after the footer
        /// line, and the page closes with a table built from h and the backup folder.
        /// </summary>
        private string PrintFish()
        {
            // The width must parse as an integer or int.Parse throws; 6 is subtracted, so 80
            // becomes 74, and that value goes into the table markup and DescribeFontWithCount.
            int width = int.Parse(Info.FishWidth);
            width -= 6;
            var font = new Font[5]
            {
                Info.Fonts[10],
                Info.Fonts[11],
                Info.Fonts[12],
                Info.Fonts[13],
                Info.Fonts[14],
            };
            string h = "827.72";
            string sizetitle = Info.LogoSizeFish;
            // Same last-label rewrite as PrintA5, keeping the column count at 5.
            arr1s[arr1s.Length - 1] = "قبل الخصم (" + displaySettings.GetCurrency() + Str.GetText(7514);
            int n = arr1s.Length;
            string htmltitle = PrintTitles(font, sizetitle);
            string htmlline = displaySettings.GetLineHtml();
            string taw = "2";
            string tah = "1";
            string tad = Str.GetText(31252);

            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n");
            html.Append("<meta http-equiv=\"Content-Type\" content=\"text/html;charset=utf-8\">");
            html.Append("<style>\r\n");
            // Only the first style rule takes a runtime value, the line setting; the rest are
            // fixed text.
            html.Append(Str.GetText(31276) + htmlline + "; border-collapse:collapse; margin:auto }\r\n");
            html.Append(Str.GetText(31496));
            html.Append(Str.GetText(31552));
            html.Append(Str.GetText(31612));
            html.Append(Str.GetText(31668));
            html.Append(Str.GetText(31728));
            html.Append(Str.GetText(31748));
            html.Append("</style>\r\n");
            html.Append(Str.GetText(28898));
            html.Append(Str.GetText(29996));
            html.Append(Str.GetText(29530) + htmltitle + "</td>");
            html.Append(Str.GetText(29726));
            html.Append(Str.GetText(31808) + width.ToString() + Str.GetText(31840) + PrintTemplates.DescribeFontWithCount(font[4], width) + Str.GetText(29850));
            html.Append(Str.GetText(29856) + n.ToString() + Str.GetText(29894) + tah + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(tit1s)) + "</td>\r\n</tr>\r\n</tbody>\r\n</table>");
            html.Append("<tr>");
            foreach (string s in arr1s)
            {
                html.Append(Str.GetText(29938) + taw + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(s)) + "</td>");
            }

            html.Append("</tr>");
            // Same column rule as PrintA5: columns 3 and 4 are invariant-parsed amounts, and every
            // cell here uses font[4].
            for (int q = 0; q < data1s.GetLength(0); q++)
            {
                html.Append("<tr>");
                for (int w = 0; w < data1s.GetLength(1); w++)
                {
                    string val = data1s[q, w];
                    if (w == 3)
                    {
                        double z = double.Parse(data1s[q, w], CultureInfo.InvariantCulture);
                        val = LocalizeNumber(Code.Utils.ToNumberString(z, false, Info));
                    }
                    else if (w == 4)
                    {
                        double z = double.Parse(data1s[q, w], CultureInfo.InvariantCulture);
                        val = LocalizeNumber(Code.Utils.ToNumberString(z, true, Info));
                    }

                    html.Append(Str.GetText(29938) + tad + Str.GetText(29850) + PrintTemplates.FormatFontText(font[4], LocalizeDigits(val)) + "</td>");
                }

                html.Append("</tr>");
            }

            // Summary row logic matches PrintA5: the label cell gets n - cx, then only the filled
            // amounts follow.
            if ((data2s != null))
            {
                int cx = 0;
                for (int q = 1; q < data2s.Length; q++)
                {
                    if (data2s[q] != "")
                    {
                        cx += 1;
                    }
                }

                if ((n - cx > 0))
                {
                    html.Append(Str.GetText(29856) + (n - cx).ToString() + Str.GetText(29894) + taw + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(data2s[0])) + "</td>");
                    for (int q = 1; q < data2s.Length; q++)
                    {
                        if (data2s[q] != "")
                        {
                            double z = 0;
                            string val = data2s[q];
                            if (q == 1)
                            {
                                z = double.Parse(data2s[q]);
                                val = LocalizeNumber(Code.Utils.ToNumberString(z, false, Info));
                            }
                            else if (q == 2)
                            {
                                z = double.Parse(data2s[q]);
                                val = LocalizeNumber(Code.Utils.ToNumberString(z, true, Info));
                            }

                            html.Append(Str.GetText(29938) + taw + Str.GetText(29850) + PrintTemplates.FormatFontText(font[3], LocalizeDigits(val)) + "</td>");
                        }
                    }

                    html.Append("</tr>");
                }
            }

            html.Append(Str.GetText(29976));
            // Codes of 3 add the phone and address footer line, as in PrintA5.
            if (Info.Tel == 3 || Info.Address == 3)
            {
                string add = "";
                if (Info.Tel == 3)
                {
                    add += PrintTemplates.FormatFontText(font[1], LocalizeDigits(Info.TelText)) + " - ";
                }

                if (Info.Address == 3)
                {
                    add += PrintTemplates.FormatFontText(font[2], Info.AddressText) + " - ";
                }

                html.Append(Str.GetText(29996));
                html.Append(Str.GetText(29530) + add + "</td>");
                html.Append(Str.GetText(29726));
            }

            // Unlike the A4/A5 layout, time and date sit on separate rows in their own table,
            // coloured grey when PrintDateColor is 1.
            if (Info.PrintDate == 2)
            {
                string sortdate = "#000000";
                if (Info.PrintDateColor == 1)
                {
                    sortdate = "#cccccc";
                }

                html.Append("<table style=\"color:" + sortdate + Str.GetText(32040) + h + Str.GetText(32068));
                html.Append(Str.GetText(32090));
                html.Append(Str.GetText(32242) + LocalizeDigits(DateTime.Now.ToString("hh:mm")) + "</td></tr><tr><td dir=\"rtl\"> " + LocalizeDigits(FormatDate(DateTime.Today)));
                html.Append("</td></tr>\r\n</tbody></table>");
            }

            // The page height h and AppSession.BackupFolder go into the final table before the
            // document closes.
            html.Append(Str.GetText(32278) + h + Str.GetText(32470));
            html.Append("<tr>");
            html.Append(Str.GetText(32090) + AppSession.BackupFolder + Str.GetText(29474));
            html.Append("</tr>");
            html.Append(Str.GetText(29976));
            html.Append("</body>\r\n</html>");
            return html.ToString();
        }

        /// <summary>
        /// Reloads the pattern data and display info, then calls SetBackground on the grandparent
        /// control. The cast throws unless Parent.Parent is a DalroTor.MainForm.
        /// </summary>
        private void SetSettings(object sender, FormClosedEventArgs e)
        {
            Code.Pattern.ReadDB();
            Code.Utils.ReadDisplayInfo();
            ((DalroTor.MainForm)this.Parent.Parent).SetBackground();
        }

        /// <summary>
        /// Wired to FormClosed, so the main window background refreshes whether the dialog closed
        /// through OK, Cancel or the window frame.
        /// </summary>
        private void MainSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            AppBootstrap.MainWindow.SetBackground();
        }

        /// <summary>
        /// Releases the designer container's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tab pages are added in the order profile, display, theme, A4, A5,
        /// thermal, print, SMS, which is the order the Load handler's removals rely on. Each
        /// settings control fills its page and uses right-to-left layout, and only the Load and
        /// FormClosed handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSettingsForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.profileTabPage = new System.Windows.Forms.TabPage();
            this.profileSettings = new ValdaLor.SettingsUC.ProfileSettings();
            this.displayTabPage = new System.Windows.Forms.TabPage();
            this.displaySettings = new ValdaLor.SettingsUC.DisplaySettings();
            this.themeTabPage = new System.Windows.Forms.TabPage();
            this.themeSettings = new ValdaLor.SettingsUC.ThemeSettings();
            this.a4TabPage = new System.Windows.Forms.TabPage();
            this.a4Settings = new ValdaLor.SettingsUC.A4Settings();
            this.a5TabPage = new System.Windows.Forms.TabPage();
            this.a5Settings = new ValdaLor.SettingsUC.A5Settings();
            this.thermalTabPage = new System.Windows.Forms.TabPage();
            this.thermalSettings = new ValdaLor.SettingsUC.ThermalSettings();
            this.printTabPage = new System.Windows.Forms.TabPage();
            this.printSettings = new ValdaLor.SettingsUC.PrintSettings();
            this.smsTabPage = new System.Windows.Forms.TabPage();
            this.sMSSettings = new ValdaLor.SettingsUC.SMSSettings();
            this.tabControl.SuspendLayout();
            this.profileTabPage.SuspendLayout();
            this.displayTabPage.SuspendLayout();
            this.themeTabPage.SuspendLayout();
            this.a4TabPage.SuspendLayout();
            this.a5TabPage.SuspendLayout();
            this.thermalTabPage.SuspendLayout();
            this.printTabPage.SuspendLayout();
            this.smsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.profileTabPage);
            this.tabControl.Controls.Add(this.displayTabPage);
            this.tabControl.Controls.Add(this.themeTabPage);
            this.tabControl.Controls.Add(this.a4TabPage);
            this.tabControl.Controls.Add(this.a5TabPage);
            this.tabControl.Controls.Add(this.thermalTabPage);
            this.tabControl.Controls.Add(this.printTabPage);
            this.tabControl.Controls.Add(this.smsTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = Str.GetText(12386);
            this.tabControl.RightToLeftLayout = true;
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(944, 521);
            this.tabControl.TabIndex = 0;
            // 
            // profileTabPage
            // 
            this.profileTabPage.Controls.Add(this.profileSettings);
            this.profileTabPage.Location = new System.Drawing.Point(4, 22);
            this.profileTabPage.Name = Str.GetText(32484);
            this.profileTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.profileTabPage.Size = new System.Drawing.Size(936, 495);
            this.profileTabPage.TabIndex = 0;
            this.profileTabPage.Text = Str.GetText(32504);
            this.profileTabPage.UseVisualStyleBackColor = true;
            // 
            // profileSettings
            // 
            this.profileSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileSettings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profileSettings.Location = new System.Drawing.Point(3, 3);
            this.profileSettings.Name = Str.GetText(32522);
            this.profileSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.profileSettings.Size = new System.Drawing.Size(930, 489);
            this.profileSettings.TabIndex = 0;
            // 
            // displayTabPage
            // 
            this.displayTabPage.Controls.Add(this.displaySettings);
            this.displayTabPage.Location = new System.Drawing.Point(4, 22);
            this.displayTabPage.Name = Str.GetText(12412);
            this.displayTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.displayTabPage.Size = new System.Drawing.Size(936, 495);
            this.displayTabPage.TabIndex = 1;
            this.displayTabPage.Text = Str.GetText(16978);
            this.displayTabPage.UseVisualStyleBackColor = true;
            // 
            // displaySettings
            // 
            this.displaySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displaySettings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displaySettings.Location = new System.Drawing.Point(3, 3);
            this.displaySettings.Name = Str.GetText(32558);
            this.displaySettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.displaySettings.Size = new System.Drawing.Size(930, 489);
            this.displaySettings.TabIndex = 0;
            // 
            // themeTabPage
            // 
            this.themeTabPage.Controls.Add(this.themeSettings);
            this.themeTabPage.Location = new System.Drawing.Point(4, 22);
            this.themeTabPage.Name = Str.GetText(13340);
            this.themeTabPage.Size = new System.Drawing.Size(936, 495);
            this.themeTabPage.TabIndex = 5;
            this.themeTabPage.Text = Str.GetText(32594);
            this.themeTabPage.UseVisualStyleBackColor = true;
            // 
            // themeSettings
            // 
            this.themeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themeSettings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.themeSettings.Location = new System.Drawing.Point(0, 0);
            this.themeSettings.Name = Str.GetText(32622);
            this.themeSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.themeSettings.Size = new System.Drawing.Size(936, 495);
            this.themeSettings.TabIndex = 0;
            // 
            // a4TabPage
            // 
            this.a4TabPage.Controls.Add(this.a4Settings);
            this.a4TabPage.Location = new System.Drawing.Point(4, 22);
            this.a4TabPage.Name = Str.GetText(13790);
            this.a4TabPage.Size = new System.Drawing.Size(936, 495);
            this.a4TabPage.TabIndex = 2;
            this.a4TabPage.Text = Str.GetText(2302);
            this.a4TabPage.UseVisualStyleBackColor = true;
            // 
            // a4Settings
            // 
            this.a4Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a4Settings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.a4Settings.Location = new System.Drawing.Point(0, 0);
            this.a4Settings.Name = Str.GetText(32654);
            this.a4Settings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.a4Settings.Size = new System.Drawing.Size(936, 495);
            this.a4Settings.TabIndex = 0;
            // 
            // a5TabPage
            // 
            this.a5TabPage.Controls.Add(this.a5Settings);
            this.a5TabPage.Location = new System.Drawing.Point(4, 22);
            this.a5TabPage.Name = Str.GetText(14264);
            this.a5TabPage.Size = new System.Drawing.Size(936, 495);
            this.a5TabPage.TabIndex = 3;
            this.a5TabPage.Text = Str.GetText(3168);
            this.a5TabPage.UseVisualStyleBackColor = true;
            // 
            // a5Settings
            // 
            this.a5Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a5Settings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.a5Settings.Location = new System.Drawing.Point(0, 0);
            this.a5Settings.Name = Str.GetText(32680);
            this.a5Settings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.a5Settings.Size = new System.Drawing.Size(936, 495);
            this.a5Settings.TabIndex = 0;
            // 
            // thermalTabPage
            // 
            this.thermalTabPage.Controls.Add(this.thermalSettings);
            this.thermalTabPage.Location = new System.Drawing.Point(4, 22);
            this.thermalTabPage.Name = Str.GetText(14740);
            this.thermalTabPage.Size = new System.Drawing.Size(936, 495);
            this.thermalTabPage.TabIndex = 4;
            this.thermalTabPage.Text = Str.GetText(21228);
            this.thermalTabPage.UseVisualStyleBackColor = true;
            // 
            // thermalSettings
            // 
            this.thermalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thermalSettings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thermalSettings.Location = new System.Drawing.Point(0, 0);
            this.thermalSettings.Name = Str.GetText(32706);
            this.thermalSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.thermalSettings.Size = new System.Drawing.Size(936, 495);
            this.thermalSettings.TabIndex = 0;
            // 
            // printTabPage
            // 
            this.printTabPage.Controls.Add(this.printSettings);
            this.printTabPage.Location = new System.Drawing.Point(4, 22);
            this.printTabPage.Name = Str.GetText(32742);
            this.printTabPage.Size = new System.Drawing.Size(936, 495);
            this.printTabPage.TabIndex = 6;
            this.printTabPage.Text = Str.GetText(32762);
            this.printTabPage.UseVisualStyleBackColor = true;
            // 
            // printSettings
            // 
            this.printSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printSettings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printSettings.Location = new System.Drawing.Point(0, 0);
            this.printSettings.Name = Str.GetText(32790);
            this.printSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.printSettings.Size = new System.Drawing.Size(936, 495);
            this.printSettings.TabIndex = 0;
            // 
            // smsTabPage
            // 
            this.smsTabPage.Controls.Add(this.sMSSettings);
            this.smsTabPage.Location = new System.Drawing.Point(4, 22);
            this.smsTabPage.Name = Str.GetText(32822);
            this.smsTabPage.Size = new System.Drawing.Size(936, 495);
            this.smsTabPage.TabIndex = 7;
            this.smsTabPage.Text = Str.GetText(32842);
            this.smsTabPage.UseVisualStyleBackColor = true;
            // 
            // sMSSettings
            // 
            this.sMSSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sMSSettings.Font = new System.Drawing.Font(Str.GetText(3106), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sMSSettings.Location = new System.Drawing.Point(0, 0);
            this.sMSSettings.Name = Str.GetText(32866);
            this.sMSSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sMSSettings.Size = new System.Drawing.Size(936, 495);
            this.sMSSettings.TabIndex = 0;
            // 
            // MainSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 521);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Str.GetText(27296))));
            this.Name = Str.GetText(32894);
            this.Text = Str.GetText(32930);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.MainSettingsForm_Load);
            this.tabControl.ResumeLayout(false);
            this.profileTabPage.ResumeLayout(false);
            this.displayTabPage.ResumeLayout(false);
            this.themeTabPage.ResumeLayout(false);
            this.a4TabPage.ResumeLayout(false);
            this.a5TabPage.ResumeLayout(false);
            this.thermalTabPage.ResumeLayout(false);
            this.printTabPage.ResumeLayout(false);
            this.smsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
