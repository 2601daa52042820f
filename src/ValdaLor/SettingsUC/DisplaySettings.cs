using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// How numbers, dates and tables look: the currency (Currency row), rounding of amounts and
    /// quantities (Round row), the table line and background colours (Colors row), the digits and
    /// calendar (Show slots 65, 66) and the printed date and its colour (Show slots 8, 84).
    /// </summary>
    public class DisplaySettings : UserControl
    {
        /// <summary>
        /// The rounding choices, in list order, as FormatMoney/FormatValue store them: 1000 leaves
        /// a number as it is, less than zero keeps that many decimals, zero or more rounds to that
        /// power of ten.
        /// </summary>
        private static readonly int[] Roundings = { 1000, -3, -2, -1, 0, 1, 2, 3 };
        /// <summary>
        /// This list matches Roundings index for index. Reordering or adding in one list without
        /// the other saves the wrong rounding.
        /// </summary>
        private static readonly string[] RoundingNames = { "بدون گرد کردن", "سه رقم اعشار", "دو رقم اعشار", "یک رقم اعشار", "عدد صحیح", "گرد به ده", "گرد به صد", "گرد به هزار" };

        private DisplayInfo Info;
        /// <summary>
        /// This flag is set while Init fills the controls. Each assignment fires Field_Changed,
        /// which would otherwise write half-loaded control values back to Info.
        /// </summary>
        private bool loading;

        private ComboBox cmbCurrency, cmbRoundMoney, cmbRoundValue, cmbNumberLanguage, cmbDateLanguage;
        private CheckBox chkPrintDate, chkPrintDateColor;
        private Button btnLine, btnTitle, btnHeader, btnOdd, btnEven;
        private ColorDialog colorDialog;

        public DisplaySettings()
        {
            InitializeComponent();
        }

        public void Init(MainSettingsForm parent)
        {
            Info = parent.Info;
            loading = true;
            cmbCurrency.Text = Info.Currency;
            // A stored value not in Roundings gives an IndexOf of -1, which shows as index 0, "no
            // rounding". It is then saved as 1000 after the next edit.
            cmbRoundMoney.SelectedIndex = Math.Max(0, Array.IndexOf(Roundings, Info.FormatMoney));
            cmbRoundValue.SelectedIndex = Math.Max(0, Array.IndexOf(Roundings, Info.FormatValue));
            // 1 is Latin digits / the Gregorian calendar; any other value the Persian ones.
            cmbNumberLanguage.SelectedIndex = Info.NumberLanguage == 1 ? 1 : 0;
            cmbDateLanguage.SelectedIndex = Info.DateLanguage == 1 ? 1 : 0;
            // PrintDate counts as on only when it is 2, while PrintDateColor counts as on only
            // when it is 1.
            chkPrintDate.Checked = Info.PrintDate == 2;
            chkPrintDateColor.Checked = Info.PrintDateColor == 1;
            // Line holds "width style colour".
            btnLine.BackColor = ColorTranslator.FromHtml(Info.Line.Split(' ')[2]);
            btnTitle.BackColor = ColorTranslator.FromHtml(Info.BackColorTitle);
            btnHeader.BackColor = ColorTranslator.FromHtml(Info.BackColorHeader);
            btnOdd.BackColor = ColorTranslator.FromHtml(Info.BackColorOdd);
            btnEven.BackColor = ColorTranslator.FromHtml(Info.BackColorEven);
            loading = false;
        }

        /// <summary>
        /// The currency as typed, not yet saved (the previews show it).
        /// </summary>
        public string GetCurrency()
        {
            return cmbCurrency.Text;
        }

        /// <summary>
        /// The table line colour as chosen, as an HTML colour.
        /// </summary>
        public string GetLineHtml()
        {
            return ToHtml(btnLine.BackColor);
        }

        /// <summary>
        /// The chosen backgrounds of the title, header, odd and even rows, as HTML colours.
        /// </summary>
        public string[] GetColorsHtml()
        {
            return new string[] { ToHtml(btnTitle.BackColor), ToHtml(btnHeader.BackColor), ToHtml(btnOdd.BackColor), ToHtml(btnEven.BackColor) };
        }

        private static string ToHtml(Color color)
        {
            // Alpha is dropped, and named colours become hex. For example, R 255, G 0, B 128 gives
            // "#FF0080".
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        private void Color_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            colorDialog.Color = button.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                button.BackColor = colorDialog.Color;
                // Only OK updates Info. The colour buttons reach Field_Changed only through this
                // call.
                Field_Changed(sender, e);
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            // This skips events fired during Init and any that arrive before Info is set.
            if (loading || Info == null)
            {
                return;
            }

            Info.Currency = cmbCurrency.Text;
            Info.FormatMoney = Roundings[cmbRoundMoney.SelectedIndex];
            Info.FormatValue = Roundings[cmbRoundValue.SelectedIndex];
            // Only 1 or 2 is written, so a loaded value other than 1 is stored as 2 after any
            // edit.
            Info.NumberLanguage = cmbNumberLanguage.SelectedIndex == 1 ? 1 : 2;
            Info.DateLanguage = cmbDateLanguage.SelectedIndex == 1 ? 1 : 2;
            Info.PrintDate = chkPrintDate.Checked ? 2 : 1;
            Info.PrintDateColor = chkPrintDateColor.Checked ? 1 : 2;
            string[] line = Info.Line.Split(' ');
            // The width and style parts are kept as loaded, and only the colour part is replaced.
            Info.Line = line[0] + " " + line[1] + " " + GetLineHtml();
            string[] colors = GetColorsHtml();
            Info.BackColorTitle = colors[0];
            Info.BackColorHeader = colors[1];
            Info.BackColorOdd = colors[2];
            Info.BackColorEven = colors[3];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Info is synced from the controls first, so the save does not depend on an earlier
            // change event.
            Field_Changed(sender, e);
            AccessDatabase.SaveSetting("Currency", Info.Currency);
            // The Round row is "money#value", for example "-2#0".
            AccessDatabase.SaveSetting("Round", Info.FormatMoney + "#" + Info.FormatValue);
            // The Colors row has seven space-separated parts: width, style, line colour, then
            // title, header, odd and even backgrounds.
            AccessDatabase.SaveSetting("Colors", Info.Line + " " + string.Join(" ", GetColorsHtml()));
            // The Show slots must be set before SaveValues, which writes them.
            Utils.DisplayData.ShowValues[8] = Info.PrintDate.ToString();
            Utils.DisplayData.ShowValues[65] = Info.NumberLanguage.ToString();
            Utils.DisplayData.ShowValues[66] = Info.DateLanguage.ToString();
            Utils.DisplayData.ShowValues[84] = Info.PrintDateColor.ToString();
            Utils.DisplayData.SaveValues();
            MessageBoxFa.Show("تنظیمات با موفقیت ذخیره شد.", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        #region Designer

        private Button ColorButton()
        {
            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.Height = 24;
            button.Click += Color_Click;
            return button;
        }

        private void InitializeComponent()
        {
            cmbCurrency = new ComboBox();
            cmbRoundMoney = PageLayout.List(RoundingNames);
            cmbRoundValue = PageLayout.List(RoundingNames);
            cmbNumberLanguage = PageLayout.List("فارسی", "انگلیسی");
            cmbDateLanguage = PageLayout.List("شمسی", "میلادی");
            chkPrintDate = new CheckBox();
            chkPrintDateColor = new CheckBox();
            btnLine = ColorButton();
            btnTitle = ColorButton();
            btnHeader = ColorButton();
            btnOdd = ColorButton();
            btnEven = ColorButton();
            colorDialog = new ColorDialog();
            SuspendLayout();
            cmbCurrency.Items.AddRange(new object[] { "ریال", "تومان" });
            chkPrintDate.Text = "تاریخ و ساعت در سربرگ چاپ شود";
            chkPrintDateColor.Text = "تاریخ کم‌رنگ چاپ شود";

            TableLayoutPanel numbers = PageLayout.Group(this, "اعداد و تاریخ", DockStyle.Fill, 0);
            PageLayout.AddRow(numbers, "واحد پول", cmbCurrency);
            PageLayout.AddRow(numbers, "گرد کردن مبلغ", cmbRoundMoney);
            PageLayout.AddRow(numbers, "گرد کردن مقدار", cmbRoundValue);
            PageLayout.AddRow(numbers, "ارقام", cmbNumberLanguage);
            PageLayout.AddRow(numbers, "تقویم", cmbDateLanguage);
            PageLayout.AddRow(numbers, "", chkPrintDate);
            PageLayout.AddRow(numbers, "", chkPrintDateColor);
            TableLayoutPanel colors = PageLayout.Group(this, "رنگ جدول‌ها", DockStyle.Left, 360);
            PageLayout.AddRow(colors, "خطوط", btnLine);
            PageLayout.AddRow(colors, "عنوان", btnTitle);
            PageLayout.AddRow(colors, "سرستون", btnHeader);
            PageLayout.AddRow(colors, "ردیف فرد", btnOdd);
            PageLayout.AddRow(colors, "ردیف زوج", btnEven);

            cmbCurrency.TextChanged += Field_Changed;
            foreach (ComboBox combo in new ComboBox[] { cmbRoundMoney, cmbRoundValue, cmbNumberLanguage, cmbDateLanguage })
            {
                combo.SelectedIndexChanged += Field_Changed;
            }
            chkPrintDate.CheckedChanged += Field_Changed;
            chkPrintDateColor.CheckedChanged += Field_Changed;

            PageLayout.SaveButton(this, btnSave_Click);
            Name = "DisplaySettings";
            RightToLeft = RightToLeft.Yes;
            Size = new Size(930, 489);
            ResumeLayout(false);
        }

        #endregion
    }
}
