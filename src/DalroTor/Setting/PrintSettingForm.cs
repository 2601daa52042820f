using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.SettingsUC;

namespace DalroTor.Setting
{
    /// <summary>
    /// The print settings the invoice and report builders read: the default paper (A4 or A5) and,
    /// for each paper, its five fonts and logo size. Edits a copy of the stored settings; OK
    /// stores it and reloads the program's settings.
    /// </summary>
    public class PrintSettingForm : LocalForm
    {
        private readonly DisplayInfo info = new DisplayInfo();
        /// <summary>
        /// -1 means no paper is shown yet, so the first selection change, made in Load, stores no
        /// logo size.
        /// </summary>
        private int paper = -1;

        private ComboBox cmbPaper;
        private Button[] fontButtons;
        private NumericTextBox txtLogoSize;
        private Button btnOK, btnCancel;
        private FontDialog fontDialog;

        public PrintSettingForm()
        {
            InitializeComponent();
        }

        private void PrintSettingForm_Load(object sender, EventArgs e)
        {
            info.Read();
            // PaperSize 2 is A4 (list item 0), 1 is A5 (item 1), as the print windows map it.
            cmbPaper.SelectedIndex = info.PaperSize == 1 ? 1 : 0;
        }

        /// <summary>
        /// A4 uses print fonts 0 to 4, A5 fonts 5 to 9.
        /// </summary>
        private void cmbPaper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This must run before paper changes, so the typed size goes to the paper being left,
            // not the one being shown.
            StoreLogoSize();
            paper = cmbPaper.SelectedIndex;
            FontConverter converter = new FontConverter();
            for (int i = 0; i < fontButtons.Length; i++)
            {
                // For example, A5 (paper 1) with button 3 shows font 8.
                fontButtons[i].Text = converter.ConvertToString(info.Fonts[paper * 5 + i]);
            }
            txtLogoSize.Text = paper == 0 ? info.LogoSizeA4 : info.LogoSizeA5;
        }

        /// <summary>
        /// Keeps the shown paper's logo size, between 30 and 500 pixels.
        /// </summary>
        private void StoreLogoSize()
        {
            if (paper < 0)
            {
                return;
            }
            // Out-of-range values are clamped: 20 is kept as "30" and 800 as "500". The invariant
            // culture keeps the stored text free of culture-specific digits.
            string size = Math.Max(30, Math.Min(500, (int)txtLogoSize.GetValue())).ToString(CultureInfo.InvariantCulture);
            if (paper == 0)
            {
                info.LogoSizeA4 = size;
            }
            else
            {
                info.LogoSizeA5 = size;
            }
        }

        private void Font_Click(object sender, EventArgs e)
        {
            // Tag holds the button's row, 0 to 4, set in InitializeComponent.
            int index = paper * 5 + (int)((Control)sender).Tag;
            fontDialog.Font = info.Fonts[index];
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                info.Fonts[index] = fontDialog.Font;
                ((Control)sender).Text = new FontConverter().ConvertToString(fontDialog.Font);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The shown paper's logo size is only in the text box until this runs, so it must come
            // before the saves.
            StoreLogoSize();
            info.SaveFonts();
            // Value 67 is the default paper: "1" for A5 and "2" for A4, the reverse of the list
            // order.
            info.ShowValues[67] = cmbPaper.SelectedIndex == 1 ? "1" : "2";
            info.SaveValues();
            // Rereads the settings so the rest of the program uses the new values.
            Utils.DisplayData.Read();
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Designer

        private void InitializeComponent()
        {
            cmbPaper = new ComboBox();
            fontButtons = new Button[5];
            txtLogoSize = new NumericTextBox();
            btnOK = new Button();
            btnCancel = new Button();
            fontDialog = new FontDialog();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Dock = DockStyle.Top;
            table.Height = 260;
            table.Padding = new Padding(8);
            cmbPaper.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPaper.Items.AddRange(new object[] { "A4", "A5" });
            cmbPaper.SelectedIndexChanged += cmbPaper_SelectedIndexChanged;
            PageLayout.AddRow(table, "کاغذ پیش‌فرض", cmbPaper);
            for (int i = 0; i < fontButtons.Length; i++)
            {
                fontButtons[i] = new Button();
                fontButtons[i].Tag = i;
                fontButtons[i].Click += Font_Click;
                PageLayout.AddRow(table, "قلم " + PageLayout.FontNames[i], fontButtons[i]);
            }
            PageLayout.AddRow(table, "اندازه آرم (پیکسل)", txtLogoSize);

            btnOK.Location = new Point(96, 272);
            btnOK.Size = new Size(80, 28);
            btnOK.Text = "تأیید";
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(10, 272);
            btnCancel.Size = new Size(80, 28);
            btnCancel.Text = "انصراف";

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 310);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(table);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintSettingForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات چاپ";
            Load += PrintSettingForm_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
