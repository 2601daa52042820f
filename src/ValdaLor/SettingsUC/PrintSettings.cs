using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// The default paper of the print windows (Show slot 67: 2 is A4, 1 is A5) and the optional
    /// parts the invoice and receipt builders print (each a Show slot, 2 printed and 1 left out).
    /// Works on the program's settings, Utils.DisplayData.
    /// </summary>
    public class PrintSettings : UserControl
    {
        /// <summary>
        /// Show slots of the optional parts, in the order of their check boxes.
        /// </summary>
        private static readonly int[] Slots = { 13, 80, 14, 20, 21, 85, 4, 5, 6 };
        private static readonly string[] SlotNames =
        {
            "تلفن طرف حساب", "تلفن همراه طرف حساب", "آدرس طرف حساب", "مانده حساب", "مانده حساب به حروف",
            "درصد تخفیف و مالیات", "گروه کالا", "زیرگروه کالا", "سریال کالا"
        };

        private ComboBox cmbPaper;
        private CheckBox[] checks;

        public PrintSettings()
        {
            InitializeComponent();
        }

        public void Init()
        {
            cmbPaper.SelectedIndex = Utils.DisplayData.PaperSize == 1 ? 1 : 0;
            for (int i = 0; i < Slots.Length; i++)
            {
                checks[i].Checked = Utils.DisplayData.ShowValues[Slots[i]] == "2";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Utils.DisplayData.ShowValues[67] = cmbPaper.SelectedIndex == 1 ? "1" : "2";
            for (int i = 0; i < Slots.Length; i++)
            {
                Utils.DisplayData.ShowValues[Slots[i]] = checks[i].Checked ? "2" : "1";
            }
            Utils.DisplayData.SaveValues();
            MessageBoxFa.Show("تنظیمات با موفقیت ذخیره شد.", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        #region Designer

        private void InitializeComponent()
        {
            cmbPaper = PageLayout.List("A4", "A5");
            checks = new CheckBox[Slots.Length];
            SuspendLayout();

            TableLayoutPanel parts = PageLayout.Group(this, "بخش‌های چاپی فاکتور و رسید", DockStyle.Fill, 0);
            TableLayoutPanel paper = PageLayout.Group(this, "کاغذ", DockStyle.Top, 0);
            paper.Parent.Height = 60;
            PageLayout.AddRow(paper, "اندازه کاغذ", cmbPaper);
            for (int i = 0; i < Slots.Length; i++)
            {
                checks[i] = new CheckBox();
                checks[i].Text = SlotNames[i];
                PageLayout.AddRow(parts, "", checks[i]);
            }

            PageLayout.SaveButton(this, btnSave_Click);
            Name = "PrintSettings";
            RightToLeft = RightToLeft.Yes;
            Size = new Size(936, 495);
            ResumeLayout(false);
        }

        #endregion
    }
}
