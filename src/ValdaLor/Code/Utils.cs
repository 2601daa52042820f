using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using PersianDateUtilities;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>
    /// Program-wide helpers: the display settings in use, number formatting, the separators of the
    /// multi-value setting texts, fonts, exit and restart, and a few web and file helpers. The
    /// database and export helpers are further parts of this class.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The display and print settings the whole program reads; filled by DisplayData.Read().
        /// </summary>
        public static DisplayInfo DisplayData = new DisplayInfo();

        /// <summary>
        /// Separators of the rows and of the fields inside one row of the multi-value texts kept
        /// in the Setting and SMS tables: the ones Pattern.SaveDB writes.
        /// </summary>
        public static readonly string[] SepRows = { ";" };
        public static readonly string[] SepCols = { "=" };

        /// <summary>
        /// Set when the program closes itself, so the main window closes without its backup
        /// questions.
        /// </summary>
        public static bool AutoExit;

        public static PrivateFontCollection PfcYekan
        {
            get { return DisplayData.PfcYekan; }
        }

        public static PrivateFontCollection PfcYekanEn
        {
            get { return DisplayData.PfcYekanEn; }
        }

        /// <summary>
        /// Splits on the given separators and keeps empty fields (DisplayInfo's one-argument
        /// calls).
        /// </summary>
        public static string[] Split(this string text, string[] separator)
        {
            return text.Split(separator, StringSplitOptions.None);
        }

        #region Numbers

        /// <summary>
        /// A number as printed: rounded by DisplayData.FormatMoney (money) or FormatValue, grouped
        /// with ',' and written in the digits and decimal mark of DisplayData.NumberLanguage.
        /// </summary>
        public static string ToNumberString(double value, bool money)
        {
            return ToNumberString(value, money, DisplayData);
        }

        /// <summary>
        /// The same with the given settings (the settings form previews unsaved ones).
        /// </summary>
        public static string ToNumberString(double value, bool money, DisplayInfo info)
        {
            string text = FormatNumber(value, money ? info.FormatMoney : info.FormatValue);
            if (info.NumberLanguage == 1)
                return DateFormatter.ToLatinDigits(text);
            return DateFormatter.ToPersianDigits(text).Replace('.', '/');
        }

        /// <summary>
        /// A number for lists and text boxes, rounded like ToNumberString but always in Latin
        /// digits with ',' groups and '.' decimals, so that callers can parse it back. Callers
        /// pass true for money and false for counts.
        /// </summary>
        public static string ToNumberStringList(double value, bool dontDisplayRiyal)
        {
            return FormatNumber(value, dontDisplayRiyal ? DisplayData.FormatMoney : DisplayData.FormatValue);
        }

        /// <summary>
        /// Rounding as FormatMoney/FormatValue say: zero or more is the power of ten to round to,
        /// less than zero the number of decimal places (trailing zeros dropped). A power beyond a
        /// double's digits (the unread default 1000) leaves the value unrounded. The minus sign
        /// goes last, where it reads first in right-to-left text; callers strip it before
        /// parsing (Numeral.ToNumberStringDouble).
        /// </summary>
        private static string FormatNumber(double value, int round)
        {
            if (double.IsNaN(value))
                return "NaN";
            if (double.IsInfinity(value))
                return value > 0 ? "∞" : "∞-";
            string format = "#,0";
            if (round < 0)
            {
                int places = Math.Min(-round, 15);
                value = Math.Round(value, places);
                format += "." + new string('#', places);
            }
            else if (round <= 15)
            {
                double unit = Math.Pow(10, round);
                value = Math.Round(value / unit, 0) * unit;
            }
            else
            {
                format += ".##########";
            }
            string text = Math.Abs(value).ToString(format, CultureInfo.InvariantCulture);
            return value < 0 && text != "0" ? text + "-" : text;
        }

        #endregion

        #region Display

        /// <summary>
        /// Puts the currency chosen in the settings in place of the default currency word in the
        /// column headers. Runs before any rows are added.
        /// </summary>
        public static void EditListViewCurrency(ref ListView list)
        {
            foreach (ColumnHeader column in list.Columns)
                column.Text = ReplaceCurrency(column.Text);
        }

        /// <summary>
        /// The same for the column names offered in a report's checked list.
        /// </summary>
        public static void EditCheckedListCurrency(ref CheckedListBox list)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                string text = list.Items[i] as string;
                if (text != null && ReplaceCurrency(text) != text)
                {
                    // Replacing an item clears its check, so the check is put back.
                    CheckState state = list.GetItemCheckState(i);
                    list.Items[i] = ReplaceCurrency(text);
                    list.SetItemCheckState(i, state);
                }
            }
        }

        private static string ReplaceCurrency(string text)
        {
            // The default currency word is the one CurrencyLabel starts with.
            string word = StringTable.StringTable.GetText(69096);
            string currency = CurrencyLabel.Currency;
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(word) || string.IsNullOrEmpty(currency))
                return text;
            return text.Replace(word, currency);
        }

        /// <summary>
        /// Replaces a word in the text of the control, of every control inside it and of every
        /// tool strip item there.
        /// </summary>
        public static void TextReplace(Control control, string oldText, string newText)
        {
            control.Text = control.Text.Replace(oldText, newText);
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
                TextReplace(strip.Items, oldText, newText);
            foreach (Control child in control.Controls)
                TextReplace(child, oldText, newText);
        }

        private static void TextReplace(ToolStripItemCollection items, string oldText, string newText)
        {
            foreach (ToolStripItem item in items)
            {
                if (!string.IsNullOrEmpty(item.Text))
                    item.Text = item.Text.Replace(oldText, newText);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    TextReplace(dropDown.DropDownItems, oldText, newText);
            }
        }

        /// <summary>
        /// The program font for a font index (0-7): pairs of Yekan, YekanEn, Koodak and Tahoma,
        /// the smaller size first; Tahoma 12 when a font cannot be made.
        /// </summary>
        public static Font GetSoftwareFont(int index)
        {
            Font ret = null;
            try
            {
                switch (index)
                {
                    case 0:
                        ret = new Font(DisplayData.PfcYekan.Families[0], 12.5F, FontStyle.Regular);
                        break;
                    case 1:
                        ret = new Font(DisplayData.PfcYekan.Families[0], 14.5F, FontStyle.Regular);
                        break;
                    case 2:
                        ret = new Font(DisplayData.PfcYekanEn.Families[0], 14F, FontStyle.Regular);
                        break;
                    case 3:
                        ret = new Font(DisplayData.PfcYekanEn.Families[0], 16F, FontStyle.Regular);
                        break;
                    case 4:
                        ret = new Font(DisplayData.PfcKoodak.Families[0], 13F, FontStyle.Bold);
                        break;
                    case 5:
                        ret = new Font(DisplayData.PfcKoodak.Families[0], 15F, FontStyle.Bold);
                        break;
                    case 6:
                        ret = new Font("Tahoma", 12F, FontStyle.Regular);
                        break;
                    case 7:
                        ret = new Font("Tahoma", 14F, FontStyle.Regular);
                        break;
                }
            }
            catch
            {
                ret = new Font("Tahoma", 12F, FontStyle.Regular);
            }
            return ret;
        }

        /// <summary>
        /// Reloads the display settings (after the settings dialog).
        /// </summary>
        public static void ReadDisplayInfo()
        {
            DisplayData.Read();
        }

        #endregion

        #region Program, web and files

        /// <summary>
        /// Closes every window without the closing questions and ends the process; the checks
        /// that call it rely on nothing running after it.
        /// </summary>
        public static void ExitApp()
        {
            AutoExit = true;
            Application.Exit();
            Environment.Exit(0);
        }

        /// <summary>
        /// Starts the program again and ends this process.
        /// </summary>
        public static void RestartApp()
        {
            AutoExit = true;
            ProcessStartInfo start = new ProcessStartInfo(Application.ExecutablePath);
            start.UseShellExecute = false;
            start.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            Process.Start(start);
            Application.Exit();
            Environment.Exit(0);
        }

        /// <summary>
        /// True when a network is up and a well-known web host answers within three seconds.
        /// </summary>
        public static bool IsConnectedtoInternet()
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                    return false;
                using (TcpClient client = new TcpClient())
                {
                    return client.ConnectAsync("www.google.com", 80).Wait(3000) && client.Connected;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The body of a web page (UTF-8), fetched with TLS 1.2 allowed.
        /// </summary>
        public static string GetUrlData(string url)
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// Copies a folder with its files and subfolders, overwriting files of the same name.
        /// </summary>
        public static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(source))
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)));
        }

        #endregion
    }
}
