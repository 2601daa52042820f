/*
 * Lets the user edit A4 print settings (five fonts, one extra font and a logo size), shows a live
 * HTML preview of them, and saves them to the Display table. Init must run first: it takes the
 * parent form and its shared DisplayInfo, then fills the button captions from '#'-delimited font
 * text. Each edit changes that shared DisplayInfo, and most edits re-render the preview through
 * the parent's PrintMethod(0). Saving copies the edited values into Utils.DisplayData and writes
 * back the rebuilt '#'-delimited strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System.Globalization;
using Common;

namespace ValdaLor.SettingsUC {
    /// <summary>
    /// A4 Settings.
    /// </summary>
    public class A4Settings : UserControl {
        #region Code

        /// <summary>
        /// Settings object shared with the parent form; edits go here first and reach
        /// Utils.DisplayData only on save.
        /// </summary>
        private DisplayInfo Info;
        /// <summary>
        /// Parent form, set by Init; while it is null, PrintMethod does nothing.
        /// </summary>
        private MainSettingsForm MF;

        /// <summary> Constructor </summary>
        public A4Settings() {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the A4 settings’UC.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public void Init(MainSettingsForm parent) {
            MF = parent;

            Info = MF.Info;
            // The Leave handler is attached here, not in the designer, because it needs Info to be
            // set first.
            this.txtLogoSizeA4.Leave += new EventHandler(txtLogoSizeA4_Leave);

            char[] delimiters = new char[] { '#' };
            // FontText must hold at least five '#'-separated tokens or the indexing below throws.
            // Token i goes to the button whose Tag is i, so cmdFont5 (Tag 0) gets tokens[0] and
            // cmdFont2 (Tag 4) gets tokens[4].
            string[] tempFonts = Info.FontText.Split(delimiters);

            this.txtLogoSizeA4.Text = Info.LogoSizeA4;
            this.cmdFont5.Text = tempFonts[0];
            this.cmdFont4.Text = tempFonts[1];
            this.cmdFont3.Text = tempFonts[2];
            this.cmdFont1.Text = tempFonts[3];
            this.cmdFont2.Text = tempFonts[4];

            string[] tempFont = Info.ExtraFontText.Split(delimiters);
            this.cmdEFont1.Text = tempFont[0];
        }

        /// <summary>
        /// Refreshes the print preview.
        /// </summary>
        public void PrintMethod() {
            if (MF != null) {
                // The preview is a full HTML document built by the parent and shown in the
                // embedded browser.
                wbPrint.DocumentText = MF.PrintMethod(0);
                return;
            }
        }

        private void txtLogoSizeA4_Leave(object sender, EventArgs e) {
            // Values below 30 become "80" and values above 500 become "120". For example, 25 gives
            // 80, 600 gives 120, and 200 is kept as typed.
            int size = (int)this.txtLogoSizeA4.GetValue();

            if (size < 30) {
                Info.LogoSizeA4 = "80";
                txtLogoSizeA4.Text = "80";

                PrintMethod();
                return;
            }

            if (size > 500) {
                Info.LogoSizeA4 = "120";
                txtLogoSizeA4.Text = "120";

                PrintMethod();
                return;
            }

            Info.LogoSizeA4 = txtLogoSizeA4.Text;
            PrintMethod();
        }

        private void Font_TextChanged(object sender, EventArgs e) {
            // Handles Click for all five font buttons. The button's Tag ("0" to "4") is the index
            // into Info.Fonts.
            int index = int.Parse(((Control)sender).Tag.ToString());

            // Opens the dialog on the current font. On Cancel, nothing changes.
            ttFonts.Font = Info.Fonts[index];

            if (ttFonts.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                FontConverter fontConv = new FontConverter();
                // The caption uses the current culture, but the saved text uses the invariant
                // culture.
                string fontText = fontConv.ConvertToString(ttFonts.Font);

                ((Control)sender).Text = fontText;
                Info.Fonts[index] = ttFonts.Font;
                PrintMethod();
            }
        }

        /// <summary>
        /// Works like Font_TextChanged but for ExtraFonts[0], and it does not refresh the preview.
        /// </summary>
        private void cmdEFont1_Click(object sender, EventArgs e) {
            ttFonts.Font = Info.ExtraFonts[0];

            if (ttFonts.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                FontConverter fontConv = new FontConverter();
                string fontText = fontConv.ConvertToString(ttFonts.Font);

                ((Control)sender).Text = fontText;
                Info.ExtraFonts[0] = ttFonts.Font;
            }
        }

        private void SettingsSave_Click(object sender, EventArgs e) {

            Utils.OpenConnection();
            FontConverter fontConv = new FontConverter();
            string tempText = "";

            //Update all A4 Settings

            for (int i = 0; i < 5; i++) {
                Utils.DisplayData.Fonts[i] = Info.Fonts[i];
                tempText =
                tempText + fontConv.ConvertToString(null, CultureInfo.InvariantCulture, Info.Fonts[i]) + "#";
            }

            string tempText2 = "";
            // Fonts 5 to 14 are written back as they already are in Utils.DisplayData, not from
            // Info, so their stored values are kept.
            for (int i = 5; i < 10; i++) {


                tempText2 =
                tempText2 +
                fontConv.ConvertToString(null, CultureInfo.InvariantCulture, Utils.DisplayData.Fonts[i]) + "#";
            }

            string tempText3 = "";
            for (int i = 10; i < 15; i++) {


                tempText3 =
                tempText3 +
                fontConv.ConvertToString(null, CultureInfo.InvariantCulture, Utils.DisplayData.Fonts[i]) + "#";
            }


            Utils.DisplayData.LogoSizeA4 = Info.LogoSizeA4;

            string tempText4 = tempText + tempText2 + tempText3 + Info.LogoSizeA4 +
            "#" + Utils.DisplayData.LogoSizeA5 + "#" + Utils.DisplayData.LogoSizeFish +
            "#" + Utils.DisplayData.FishWidth;
            // Single quotes are doubled so the text stays inside the SQL string literal. With no
            // WHERE clause, every Display row is updated.
            AccessDatabase.ExecuteNonQuery2(
               "UPDATE Display SET " +
               "FontText = '" + tempText4.Replace("'", "''") + "' ");

            string tempText5 = "";
            // All three extra fonts are serialized, even though this page edits only the first
            // one.
            for (int i = 0; i < 3; i++) {
                Utils.DisplayData.ExtraFonts[i] = Info.ExtraFonts[i];
                tempText5 =
                tempText5 + fontConv.ConvertToString(null, CultureInfo.InvariantCulture, Info.ExtraFonts[i]) + "#";
            }

            AccessDatabase.ExecuteNonQuery2(
              "UPDATE Display SET " +
              "ExtraFontText = '" + tempText5.Replace("'", "''") + "' ");


            // The connection opened at the start of this method is closed before the confirmation
            // box appears.
            AccessDatabase.Connection.Close();
            MessageBoxFa.Show("تم حفظ التغييرات بنجاح",
                "نجاح",
                ValdaLor.Controls.MessageBoxFaButtons.OK,
                ValdaLor.Controls.MessageBoxFaIcon.Information);
        }

        private void UserControl_VisibleChanged(object sender, EventArgs e) {
            // Re-renders the preview each time the control becomes visible, so edits made on other
            // pages show up. Any exception from rendering is swallowed.
            if (!this.Disposing) {
                if (this.Visible) {
                    try {
                        PrintMethod();
                    } catch { }
                }
            }
        }

        #endregion Code

        #region Designer

        #pragma warning disable 1591

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the button Tags to the Info.Fonts indices used by Font_TextChanged. The extra-font
        /// group starts hidden.
        /// </summary>
        private void InitializeComponent() {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.grpExtraFont = new System.Windows.Forms.GroupBox();
            this.cmdEFont1 = new System.Windows.Forms.Button();
            this.lblEFont1 = new System.Windows.Forms.Label();
            this.grpAll = new System.Windows.Forms.GroupBox();
            this.lblFont1 = new System.Windows.Forms.Label();
            this.lblFont2 = new System.Windows.Forms.Label();
            this.cmdFont1 = new System.Windows.Forms.Button();
            this.lblFont = new System.Windows.Forms.Label();
            this.cmdFont2 = new System.Windows.Forms.Button();
            this.cmdFont3 = new System.Windows.Forms.Button();
            this.cmdFont4 = new System.Windows.Forms.Button();
            this.cmdFont5 = new System.Windows.Forms.Button();
            this.lblFont3 = new System.Windows.Forms.Label();
            this.lblFont6 = new System.Windows.Forms.Label();
            this.lblFont5 = new System.Windows.Forms.Label();
            this.lblFont4 = new System.Windows.Forms.Label();
            this.txtLogoSizeA4 = new ValdaLor.Controls.NumericTextBox();
            this.SettingsSave = new System.Windows.Forms.Button();
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.wbPrint = new System.Windows.Forms.WebBrowser();
            this.ttFonts = new System.Windows.Forms.FontDialog();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.grpExtraFont.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Controls.Add(this.grpExtraFont);
            this.splitContainer.Panel1.Controls.Add(this.grpAll);
            this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.Controls.Add(this.SettingsSave);
            this.splitContainer.Panel2.Controls.Add(this.grpPrint);
            this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer.Size = new System.Drawing.Size(900, 500);
            this.splitContainer.SplitterDistance = 400;
            this.splitContainer.TabIndex = 3;
            // 
            // grpExtraFont
            // 
            this.grpExtraFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpExtraFont.Controls.Add(this.cmdEFont1);
            this.grpExtraFont.Controls.Add(this.lblEFont1);
            this.grpExtraFont.Location = new System.Drawing.Point(29, 225);
            this.grpExtraFont.Name = "grpExtraFont";
            this.grpExtraFont.Size = new System.Drawing.Size(360, 68);
            this.grpExtraFont.TabIndex = 8;
            this.grpExtraFont.TabStop = false;
            this.grpExtraFont.Text = "كافة الشاشات";
            this.grpExtraFont.Visible = false;
            // 
            // cmdEFont1
            // 
            this.cmdEFont1.AccessibleName = "0";
            this.cmdEFont1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEFont1.BackColor = System.Drawing.SystemColors.Info;
            this.cmdEFont1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdEFont1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdEFont1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEFont1.Location = new System.Drawing.Point(70, 25);
            this.cmdEFont1.Name = "cmdEFont1";
            this.cmdEFont1.Size = new System.Drawing.Size(160, 23);
            this.cmdEFont1.TabIndex = 1;
            this.cmdEFont1.Tag = "0";
            this.cmdEFont1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEFont1.UseVisualStyleBackColor = false;
            this.cmdEFont1.Click += new System.EventHandler(this.cmdEFont1_Click);
            // 
            // lblEFont1
            // 
            this.lblEFont1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEFont1.AutoSize = true;
            this.lblEFont1.Location = new System.Drawing.Point(236, 30);
            this.lblEFont1.Name = "lblEFont1";
            this.lblEFont1.Size = new System.Drawing.Size(70, 13);
            this.lblEFont1.TabIndex = 0;
            this.lblEFont1.Text = "كافة الشاشات";
            // 
            // grpAll
            // 
            this.grpAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAll.Controls.Add(this.lblFont1);
            this.grpAll.Controls.Add(this.lblFont2);
            this.grpAll.Controls.Add(this.cmdFont1);
            this.grpAll.Controls.Add(this.lblFont);
            this.grpAll.Controls.Add(this.cmdFont2);
            this.grpAll.Controls.Add(this.cmdFont3);
            this.grpAll.Controls.Add(this.cmdFont4);
            this.grpAll.Controls.Add(this.cmdFont5);
            this.grpAll.Controls.Add(this.lblFont6);
            this.grpAll.Controls.Add(this.lblFont5);
            this.grpAll.Controls.Add(this.lblFont4);
            this.grpAll.Controls.Add(this.lblFont3);
            this.grpAll.Controls.Add(this.txtLogoSizeA4);
            this.grpAll.Location = new System.Drawing.Point(29, 9);
            this.grpAll.Name = "grpAll";
            this.grpAll.Size = new System.Drawing.Size(360, 210);
            this.grpAll.TabIndex = 7;
            this.grpAll.TabStop = false;
            this.grpAll.Text = "كافة الشاشات";
            // 
            // lblFont1
            // 
            this.lblFont1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont1.AutoSize = true;
            this.lblFont1.Location = new System.Drawing.Point(24, 30);
            this.lblFont1.Name = "lblFont1";
            this.lblFont1.Size = new System.Drawing.Size(40, 13);
            this.lblFont1.TabIndex = 26;
            this.lblFont1.Text = "عنوان 1";
            // 
            // lblFont2
            // 
            this.lblFont2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont2.AutoSize = true;
            this.lblFont2.Location = new System.Drawing.Point(236, 30);
            this.lblFont2.Name = "lblFont2";
            this.lblFont2.Size = new System.Drawing.Size(98, 13);
            this.lblFont2.TabIndex = 21;
            this.lblFont2.Text = "طول السلعة و الوزن";
            // 
            // cmdFont1
            // 
            this.cmdFont1.AccessibleName = "0";
            this.cmdFont1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFont1.BackColor = System.Drawing.SystemColors.Info;
            this.cmdFont1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFont1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdFont1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFont1.Location = new System.Drawing.Point(70, 141);
            this.cmdFont1.Name = "cmdFont1";
            this.cmdFont1.Size = new System.Drawing.Size(160, 23);
            this.cmdFont1.TabIndex = 9;
            this.cmdFont1.Tag = "3";
            this.cmdFont1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFont1.UseVisualStyleBackColor = false;
            this.cmdFont1.Click += new System.EventHandler(this.Font_TextChanged);
            // 
            // lblFont
            // 
            this.lblFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(236, 146);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(70, 13);
            this.lblFont.TabIndex = 19;
            this.lblFont.Text = "اسماء الشركات";
            // 
            // cmdFont2
            // 
            this.cmdFont2.AccessibleName = "0";
            this.cmdFont2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFont2.BackColor = System.Drawing.SystemColors.Info;
            this.cmdFont2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFont2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdFont2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFont2.Location = new System.Drawing.Point(70, 170);
            this.cmdFont2.Name = "cmdFont2";
            this.cmdFont2.Size = new System.Drawing.Size(160, 23);
            this.cmdFont2.TabIndex = 11;
            this.cmdFont2.Tag = "4";
            this.cmdFont2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFont2.UseVisualStyleBackColor = false;
            this.cmdFont2.Click += new System.EventHandler(this.Font_TextChanged);
            // 
            // cmdFont3
            // 
            this.cmdFont3.AccessibleName = "0";
            this.cmdFont3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFont3.BackColor = System.Drawing.SystemColors.Info;
            this.cmdFont3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFont3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdFont3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFont3.Location = new System.Drawing.Point(70, 112);
            this.cmdFont3.Name = "cmdFont3";
            this.cmdFont3.Size = new System.Drawing.Size(160, 23);
            this.cmdFont3.TabIndex = 7;
            this.cmdFont3.Tag = "2";
            this.cmdFont3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFont3.UseVisualStyleBackColor = false;
            this.cmdFont3.Click += new System.EventHandler(this.Font_TextChanged);
            // 
            // cmdFont4
            // 
            this.cmdFont4.AccessibleName = "0";
            this.cmdFont4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFont4.BackColor = System.Drawing.SystemColors.Info;
            this.cmdFont4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFont4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdFont4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFont4.Location = new System.Drawing.Point(70, 83);
            this.cmdFont4.Name = "cmdFont4";
            this.cmdFont4.Size = new System.Drawing.Size(160, 23);
            this.cmdFont4.TabIndex = 5;
            this.cmdFont4.Tag = "1";
            this.cmdFont4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFont4.UseVisualStyleBackColor = false;
            this.cmdFont4.Click += new System.EventHandler(this.Font_TextChanged);
            // 
            // cmdFont5
            // 
            this.cmdFont5.AccessibleName = "0";
            this.cmdFont5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFont5.BackColor = System.Drawing.SystemColors.Info;
            this.cmdFont5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFont5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cmdFont5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFont5.Location = new System.Drawing.Point(70, 54);
            this.cmdFont5.Name = "cmdFont5";
            this.cmdFont5.Size = new System.Drawing.Size(160, 23);
            this.cmdFont5.TabIndex = 3;
            this.cmdFont5.Tag = "0";
            this.cmdFont5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFont5.UseVisualStyleBackColor = false;
            this.cmdFont5.Click += new System.EventHandler(this.Font_TextChanged);
            // 
            // lblFont3
            // 
            this.lblFont3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont3.AutoSize = true;
            this.lblFont3.Location = new System.Drawing.Point(236, 59);
            this.lblFont3.Name = "lblFont3";
            this.lblFont3.Size = new System.Drawing.Size(53, 13);
            this.lblFont3.TabIndex = 11;
            this.lblFont3.Text = "اسماء البنود";
            // 
            // lblFont6
            // 
            this.lblFont6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont6.AutoSize = true;
            this.lblFont6.Location = new System.Drawing.Point(236, 175);
            this.lblFont6.Name = "lblFont6";
            this.lblFont6.Size = new System.Drawing.Size(83, 13);
            this.lblFont6.TabIndex = 14;
            this.lblFont6.Text = "التوقيع / ملاحظة";
            // 
            // lblFont5
            // 
            this.lblFont5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont5.AutoSize = true;
            this.lblFont5.Location = new System.Drawing.Point(236, 117);
            this.lblFont5.Name = "lblFont5";
            this.lblFont5.Size = new System.Drawing.Size(65, 13);
            this.lblFont5.TabIndex = 13;
            this.lblFont5.Text = "البلد للتصدير";
            // 
            // lblFont4
            // 
            this.lblFont4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFont4.AutoSize = true;
            this.lblFont4.Location = new System.Drawing.Point(236, 88);
            this.lblFont4.Name = "lblFont4";
            this.lblFont4.Size = new System.Drawing.Size(61, 13);
            this.lblFont4.TabIndex = 12;
            this.lblFont4.Text = "ملاحظة 1 , 2";
            // 
            // txtLogoSizeA4
            // 
            this.txtLogoSizeA4.AcceptNegative = false;
            this.txtLogoSizeA4.AccessibleName = "LogoSizeA4";
            this.txtLogoSizeA4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogoSizeA4.Format = "0";
            this.txtLogoSizeA4.HasDecimal = false;
            this.txtLogoSizeA4.Location = new System.Drawing.Point(70, 27);
            this.txtLogoSizeA4.MaxLength = 17;
            this.txtLogoSizeA4.Name = "txtLogoSizeA4";
            this.txtLogoSizeA4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLogoSizeA4.Size = new System.Drawing.Size(160, 21);
            this.txtLogoSizeA4.TabIndex = 1;
            // 
            // SettingsSave
            // 
            this.SettingsSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SettingsSave.Location = new System.Drawing.Point(3, 460);
            this.SettingsSave.Name = "SettingsSave";
            this.SettingsSave.Size = new System.Drawing.Size(120, 37);
            this.SettingsSave.TabIndex = 3;
            this.SettingsSave.Text = "حفظ التغييرات";
            this.SettingsSave.UseVisualStyleBackColor = true;
            this.SettingsSave.Click += new System.EventHandler(this.SettingsSave_Click);
            // 
            // grpPrint
            // 
            this.grpPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPrint.Controls.Add(this.wbPrint);
            this.grpPrint.Location = new System.Drawing.Point(3, 9);
            this.grpPrint.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(490, 445);
            this.grpPrint.TabIndex = 1;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "شاشة الطباعة";
            // 
            // wbPrint
            // 
            this.wbPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPrint.Location = new System.Drawing.Point(3, 17);
            this.wbPrint.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbPrint.Name = "wbPrint";
            this.wbPrint.Size = new System.Drawing.Size(484, 425);
            this.wbPrint.TabIndex = 3;
            // 
            // ttFonts
            // 
            this.ttFonts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttFonts.ShowEffects = false;
            // 
            // A4Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "A4Settings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(900, 500);
            this.VisibleChanged += new System.EventHandler(this.UserControl_VisibleChanged);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.grpExtraFont.ResumeLayout(false);
            this.grpExtraFont.PerformLayout();
            this.grpAll.ResumeLayout(false);
            this.grpAll.PerformLayout();
            this.grpPrint.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser wbPrint;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox grpPrint;
        private System.Windows.Forms.GroupBox grpAll;
        private System.Windows.Forms.Label lblFont1;
        private System.Windows.Forms.Label lblFont2;
        private System.Windows.Forms.Button cmdFont1;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Button cmdFont2;
        private System.Windows.Forms.Button cmdFont3;
        private System.Windows.Forms.Button cmdFont4;
        private System.Windows.Forms.Button cmdFont5;
        private System.Windows.Forms.Label lblFont3;
        private System.Windows.Forms.Label lblFont6;
        private System.Windows.Forms.Label lblFont5;
        private System.Windows.Forms.Label lblFont4;
        private NumericTextBox txtLogoSizeA4;
        /// <summary>
        /// One font dialog is shared by all font buttons; each handler seeds it with the font being
        /// edited.
        /// </summary>
        private System.Windows.Forms.FontDialog ttFonts;
        private System.Windows.Forms.Button SettingsSave;
        private System.Windows.Forms.GroupBox grpExtraFont;
        private System.Windows.Forms.Button cmdEFont1;
        private System.Windows.Forms.Label lblEFont1;

        #pragma warning restore 1591

        #endregion Designer
    }
}
