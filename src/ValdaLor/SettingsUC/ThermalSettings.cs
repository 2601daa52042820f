using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The roll (thermal) printer's receipt: its five fonts (print fonts 10 to 14), logo size and
    /// paper width, with the parent's receipt preview. They are stored in the Font row.
    /// </summary>
    public class ThermalSettings : UserControl
    {
        /// <summary>
        /// The parent's DisplayInfo: font and size edits reach it at once and the stored settings
        /// only on Save.
        /// </summary>
        private DisplayInfo Info;
        private MainSettingsForm MF;

        private Button[] fontButtons;
        private NumericTextBox txtLogoSize, txtWidth;
        private FontDialog fontDialog;
        private WebBrowser wbPrint;

        public ThermalSettings()
        {
            InitializeComponent();
        }

        public void Init(MainSettingsForm parent)
        {
            MF = parent;
            Info = parent.Info;
            FontConverter converter = new FontConverter();
            for (int i = 0; i < fontButtons.Length; i++)
            {
                // Buttons 0 to 4 show print fonts 10 to 14.
                fontButtons[i].Text = converter.ConvertToString(Info.Fonts[10 + i]);
            }
            txtLogoSize.Text = Info.LogoSizeFish;
            txtWidth.Text = Info.FishWidth;
        }

        private void PrintMethod()
        {
            // MF is null until Init, so there is nothing to preview before then.
            if (MF != null)
            {
                wbPrint.DocumentText = MF.PrintMethod(2);
            }
        }

        private void Font_Click(object sender, EventArgs e)
        {
            // Tag holds the font number (10 to 14), not the button's position.
            int index = (int)((Control)sender).Tag;
            fontDialog.Font = Info.Fonts[index];
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // Only OK changes the font. Cancel leaves Info and the button text as they were.
                Info.Fonts[index] = fontDialog.Font;
                ((Control)sender).Text = new FontConverter().ConvertToString(fontDialog.Font);
                PrintMethod();
            }
        }

        /// <summary>
        /// Keeps the logo between 30 and 500 pixels and the paper between 40 and 120 mm; the
        /// receipt is laid out on whole millimetres.
        /// </summary>
        private void ReadSizes()
        {
            // For example, 600 becomes 500 and 12 becomes 30. The fields are rewritten to show the
            // kept values, in the invariant culture so the stored text does not depend on the
            // user's culture.
            int logo = Math.Max(30, Math.Min(500, (int)txtLogoSize.GetValue()));
            int width = Math.Max(40, Math.Min(120, (int)txtWidth.GetValue()));
            Info.LogoSizeFish = txtLogoSize.Text = logo.ToString(CultureInfo.InvariantCulture);
            Info.FishWidth = txtWidth.Text = width.ToString(CultureInfo.InvariantCulture);
        }

        private void Size_Leave(object sender, EventArgs e)
        {
            // Checked on leaving the field, not on each keystroke, so typing 80 does not get
            // raised to 40 at the 8.
            ReadSizes();
            PrintMethod();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Clamped again so the saved sizes are in range whether or not a size field was left.
            ReadSizes();
            // The other papers' fonts and sizes are written back as the program holds them.
            for (int i = 10; i < 15; i++)
            {
                Utils.DisplayData.Fonts[i] = Info.Fonts[i];
            }
            Utils.DisplayData.LogoSizeFish = Info.LogoSizeFish;
            Utils.DisplayData.FishWidth = Info.FishWidth;
            Utils.DisplayData.SaveFonts();
            MessageBoxFa.Show("تنظیمات با موفقیت ذخیره شد.", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private void ThermalSettings_VisibleChanged(object sender, EventArgs e)
        {
            // The preview is rebuilt each time the page is shown, but not while it is being
            // disposed.
            if (!Disposing && Visible)
            {
                // As on the A4 and A5 pages, a preview that fails leaves the page usable.
                try
                {
                    PrintMethod();
                }
                catch { }
            }
        }

        #region Designer

        private void InitializeComponent()
        {
            fontButtons = new Button[5];
            txtLogoSize = new NumericTextBox();
            txtWidth = new NumericTextBox();
            fontDialog = new FontDialog();
            wbPrint = new WebBrowser();
            GroupBox grpPrint = new GroupBox();
            SuspendLayout();

            grpPrint.Controls.Add(wbPrint);
            grpPrint.Dock = DockStyle.Fill;
            grpPrint.Text = "پیش‌نمایش";
            wbPrint.Dock = DockStyle.Fill;
            Controls.Add(grpPrint);
            TableLayoutPanel settings = PageLayout.Group(this, "چاپگر حرارتی", DockStyle.Right, 400);
            for (int i = 0; i < fontButtons.Length; i++)
            {
                fontButtons[i] = new Button();
                fontButtons[i].Height = 26;
                fontButtons[i].Tag = 10 + i;
                fontButtons[i].Click += Font_Click;
                PageLayout.AddRow(settings, "قلم " + PageLayout.FontNames[i], fontButtons[i]);
            }
            PageLayout.AddRow(settings, "اندازه آرم (پیکسل)", txtLogoSize);
            PageLayout.AddRow(settings, "عرض کاغذ (میلی‌متر)", txtWidth);
            txtLogoSize.Leave += Size_Leave;
            txtWidth.Leave += Size_Leave;

            PageLayout.SaveButton(this, btnSave_Click);
            Name = "ThermalSettings";
            RightToLeft = RightToLeft.Yes;
            Size = new Size(936, 495);
            VisibleChanged += ThermalSettings_VisibleChanged;
            ResumeLayout(false);
        }

        #endregion
    }
}
