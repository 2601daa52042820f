/*
 * Edits the A5 layout settings (a logo size, five font slots and one extra font) and shows a live
 * HTML preview. Init must run first: it takes the parent form's DisplayInfo, fills the buttons
 * from its '#'-separated font text and wires the logo box. Each edit changes only that DisplayInfo
 * and then asks the parent for fresh preview HTML. Saving copies the edited values into
 * Utils.DisplayData and writes one '*'-separated font string and an extra-font string to the
 * DisplayInfo table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using System.Xml.Serialization;
using System.Globalization;
using Common;


namespace ValdaLor.SettingsUC
{
    public class A5Settings : System.Windows.Forms.UserControl
    {
        public A5Settings()
        {
            m_components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Working copy taken from the parent in Init; edits stay here until SaveSetings copies
        /// them into Utils.DisplayData.
        /// </summary>
        DisplayInfo info;
        ValdaLor.Forms.MainSettingsForm parent;
        System.ComponentModel.IContainer m_components;

        /// <summary>
        /// FontText needs at least 10 '#' parts and ExtraFontText at least 2, or indexing throws.
        /// Each button reads the part whose index equals its Tag, e.g. btn_font6 reads part 8 and
        /// has Tag "8", which btn_font_Click uses as the font index.
        /// </summary>
        public  void Init(ValdaLor.Forms.MainSettingsForm parent)
        {
            this.parent = parent;
            info = parent.Info;
            nt_logo.Leave += new EventHandler(nt_logo_LostFocus);
            string[] fontText = info.FontText.Split('#');
            nt_logo.Text = info.LogoSizeA5;
            btn_font2.Text = fontText[5];
            btn_font3.Text = fontText[6];
            btn_font4.Text = fontText[7];
            btn_font6.Text = fontText[8];
            btn_font5.Text = fontText[9];
            String[] fonttext = info.ExtraFontText.Split('#');
            btn_extrafonttotal.Text = fonttext[1];
        }

        /// <summary>
        /// Does nothing until Init has set parent; otherwise the parent builds the HTML and the
        /// browser shows it.
        /// </summary>
        public void PrintMethod()
        {
            if (parent != null)
            {
                wb.DocumentText = parent.PrintMethod(1);


            }
        }

        /// <summary>
        /// Clamps the logo size to 30..500 and always refreshes the preview, e.g. 12 becomes "30"
        /// and 750 becomes "500". A value such as 120 is stored as the box's text, not the parsed
        /// number.
        /// </summary>
        void nt_logo_LostFocus(object sender, EventArgs e)
        {
            int size = (int)nt_logo.GetValue();
            if (size < 30)
            {
                info.LogoSizeA5 = "30";
                nt_logo.Text = "30";
                PrintMethod();
            }
            else if (size > 500)
            {
                info.LogoSizeA5 = "500";
                nt_logo.Text = "500";
                PrintMethod();
            }
            else
            {
                info.LogoSizeA5 = nt_logo.Text;
                PrintMethod();
            }
        }

        void btn_font_Click(object sender, EventArgs e)
        {
            // The Tag (5 to 9, set in InitializeComponent) selects the slot in info.Fonts.
            int i = int.Parse(((Control)sender).Tag.ToString());

            var fontOb = new FontConverter();

            fdgfond.Font = info.Fonts[i];
            // The dialog opens on the current font; Cancel leaves the button, the font and the
            // preview unchanged.
            if (fdgfond.ShowDialog() == DialogResult.OK)
            {
                string fontStr = fontOb.ConvertToString(fdgfond.Font);
                ((Control)sender).Text = fontStr;
                info.Fonts[i] = fdgfond.Font;
                PrintMethod();
            }
        }

        /// <summary>
        /// Only extra font slot 1 is edited here, and the preview is not refreshed.
        /// </summary>
        void Btn_extrafonttotal_Click(object sender, EventArgs e)
        {

            fdgfond.Font = info.ExtraFonts[1];
            if (fdgfond.ShowDialog() == DialogResult.OK)
            {
                var fontOb = new FontConverter();
                string fontStr = fontOb.ConvertToString(fdgfond.Font);
                ((Control)sender).Text = fontStr;
                info.ExtraFonts[1] = fdgfond.Font;
            }
        }

        /// <summary>
        /// Builds a list of 15 fonts in three groups of five. Only slots 5 to 9 come from this
        /// page; slots 0 to 4 and 10 to 14 are re-read from Utils.DisplayData, so fonts set
        /// elsewhere are kept.
        /// </summary>
        void SaveSetings(object sender, System.EventArgs e)
        {
            Utils.OpenConnection();

            var fontOb = new FontConverter();

            string str = "";

            for (int i = 0; i < 5; i++)
            {
                // Invariant culture keeps the stored font text the same whatever the user's
                // locale.
                str += fontOb.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, Utils.DisplayData.Fonts[i]) + "*";
            }

            string str2 = "";

            for (int i = 5; i < 10; i++)
            {
                Utils.DisplayData.Fonts[i] = info.Fonts[i];
                str2 += fontOb.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, info.Fonts[i]) + "*";
            }

            string str3 = "";

            for (int i = 10; i < 15; i++)
            {
                str3 += fontOb.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, Utils.DisplayData.Fonts[i]) + "*";
            }
            Utils.DisplayData.LogoSizeA5 = this.info.LogoSizeA5;
            // Format: 15 font strings, each followed by '*', then
            // LogoSizeA4*LogoSizeA5*LogoSizeFish*FishWidth.
            string txt = str + str2 + str3 + Utils.DisplayData.LogoSizeA4 + "*" + info.LogoSizeA5 + "*" + Utils.DisplayData.LogoSizeFish + "*" + Utils.DisplayData.FishWidth;
            // Quotes are doubled to keep the SQL literal intact. With no WHERE clause, every row
            // of DisplayInfo is updated.
            AccessDatabase.ExecuteNonQuery2("UPDATE [DisplayInfo] SET [Font] = '" + txt.Replace("'", "''") + "'");



            string esxttxt = "";

            // All three extra fonts are copied and saved, although this page only edits slot 1.
            for (int i = 0; i < 3; i++)
            {
                Utils.DisplayData.ExtraFonts[i] = info.ExtraFonts[i];
                esxttxt += fontOb.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, info.ExtraFonts[i]) + "*";
            }

            AccessDatabase.ExecuteNonQuery2("UPDATE [DisplayInfo] SET [ExtraFonts] = '" + esxttxt.Replace("'", "''") + "'");


            // Closes the connection that was opened at the start of this method.
            AccessDatabase.connection.Close();
            MessageBoxFa.Show("تنظمیات با موفقیت انجام شد.", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }




        void A5Settings_VisibleChanged(object sender, EventArgs e)
        {
            // Visibility can change while the control is being disposed; the preview is skipped
            // then.
            if (Disposing) return;

            if (Visible)
            {
                // Preview errors are swallowed so that showing the page never fails.
                try
                {
                    PrintMethod();
                }
                catch { }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(m_components != null)
                {
                    m_components.Dispose();
                }
            }
		    base.Dispose( disposing );
        }
		
        /// <summary>
        /// Lays out the controls. grp2, which holds the extra-font button, starts hidden.
        /// </summary>
        void InitializeComponent()
        {
            this.sDGeneralSetting = new System.Windows.Forms.SplitContainer();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.lbl_font1 = new System.Windows.Forms.Label();
            this.lbl_font2 = new System.Windows.Forms.Label();
            this.btn_font6 = new System.Windows.Forms.Button();
            this.lbl_font6 = new System.Windows.Forms.Label();
            this.btn_font5 = new System.Windows.Forms.Button();
            this.btn_font4 = new System.Windows.Forms.Button();
            this.btn_font3 = new System.Windows.Forms.Button();
            this.btn_font2 = new System.Windows.Forms.Button();
            this.lbl_fontfish = new System.Windows.Forms.Label();
            this.lbl_fontcake = new System.Windows.Forms.Label();
            this.lbl_font5 = new System.Windows.Forms.Label();
            this.lbl_font4 = new System.Windows.Forms.Label();
            this.nt_logo = new ValdaLor.Controls.NumericTextBox();
            this.btnA5apply = new System.Windows.Forms.Button();
            this.grpA5review = new System.Windows.Forms.GroupBox();
            this.wb = new System.Windows.Forms.WebBrowser();
            this.fdgfond = new System.Windows.Forms.FontDialog();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.btn_extrafonttotal = new System.Windows.Forms.Button();
            this.lblextraftont1 = new System.Windows.Forms.Label();
            
            this.sDGeneralSetting.Panel1.SuspendLayout();
            this.sDGeneralSetting.Panel2.SuspendLayout();
            this.sDGeneralSetting.SuspendLayout();
            this.grp1.SuspendLayout();
            this.grpA5review.SuspendLayout();
            this.grp2.SuspendLayout();
            this.SuspendLayout();
            // 
            // sDGeneralSetting
            // 
            
            this.sDGeneralSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sDGeneralSetting.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sDGeneralSetting.IsSplitterFixed = true;
            this.sDGeneralSetting.Location = new System.Drawing.Point(0, 0);
            this.sDGeneralSetting.Name = "sDGeneralSetting";
            // 
            // sDGeneralSetting.Panel1
            // 
            this.sDGeneralSetting.Panel1.AutoScroll = true;
            this.sDGeneralSetting.Panel1.BackColor = System.Drawing.Color.White;
            this.sDGeneralSetting.Panel1.Controls.Add(this.grp2);
			this.sDGeneralSetting.Panel1.Controls.Add(this.grp1);
            this.sDGeneralSetting.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // sDGeneralSetting.Panel2
            // 
            this.sDGeneralSetting.Panel2.BackColor = System.Drawing.Color.White;
            this.sDGeneralSetting.Panel2.Controls.Add(this.btnA5apply);
            this.sDGeneralSetting.Panel2.Controls.Add(this.grpA5review);
            this.sDGeneralSetting.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sDGeneralSetting.Size = new System.Drawing.Size(900, 500);
            this.sDGeneralSetting.SplitterDistance = 400;
            this.sDGeneralSetting.TabIndex = 3;
            // 
            // grpA5GenralSetting
            // 
            this.grp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            
            this.grp1.Controls.Add(this.lbl_font1);
            this.grp1.Controls.Add(this.lbl_font2);
            this.grp1.Controls.Add(this.btn_font6);
            this.grp1.Controls.Add(this.lbl_font6);
            this.grp1.Controls.Add(this.btn_font5);
            this.grp1.Controls.Add(this.btn_font4);
            this.grp1.Controls.Add(this.btn_font3);
            this.grp1.Controls.Add(this.btn_font2);
            this.grp1.Controls.Add(this.lbl_fontfish);
            this.grp1.Controls.Add(this.lbl_fontcake);
            this.grp1.Controls.Add(this.lbl_font5);
            this.grp1.Controls.Add(this.lbl_font4);
            this.grp1.Controls.Add(this.nt_logo);
            this.grp1.Location = new System.Drawing.Point(29, 9);
            this.grp1.Name = "grpA5GenralSetting";
            this.grp1.Size = new System.Drawing.Size(360, 210);
            this.grp1.TabIndex = 7;
            this.grp1.TabStop = false;
            this.grp1.Text = "تنظیمات فاکتور";
            // 
            // lbl_font1
            // 
            this.lbl_font1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_font1.AutoSize = true;
            this.lbl_font1.Location = new System.Drawing.Point(24, 30);
            this.lbl_font1.Name = "lbl_font1";
            this.lbl_font1.Size = new System.Drawing.Size(40, 13);
            this.lbl_font1.TabIndex = 26;
            this.lbl_font1.Text = "تاریخ :";
            // 
            // lbl_font2
            // 
            this.lbl_font2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_font2.AutoSize = true;
            this.lbl_font2.Location = new System.Drawing.Point(236, 30);
            this.lbl_font2.Name = "lbl_font2";
            this.lbl_font2.Size = new System.Drawing.Size(98, 13);
            this.lbl_font2.TabIndex = 21;
            this.lbl_font2.Text = "حروف سر فاکتور :";
            // 
            // btn_Font6
            // 
            this.btn_font6.AccessibleName = "Font";
            this.btn_font6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_font6.BackColor = System.Drawing.SystemColors.Info;
            this.btn_font6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_font6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_font6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_font6.Location = new System.Drawing.Point(70, 141);
            this.btn_font6.Name = "btn_Font6";
            this.btn_font6.Size = new System.Drawing.Size(160, 23);
            this.btn_font6.TabIndex = 9;
            this.btn_font6.Tag = "8";
            this.btn_font6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_font6.UseVisualStyleBackColor = false;
            this.btn_font6.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // lbl_font6
            // 
            this.lbl_font6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_font6.AutoSize = true;
            this.lbl_font6.Location = new System.Drawing.Point(236, 146);
            this.lbl_font6.Name = "lbl_font6";
            this.lbl_font6.Size = new System.Drawing.Size(70, 13);
            this.lbl_font6.TabIndex = 19;
            this.lbl_font6.Text = "حروف پایین :";
            // 
            // btn_Font5
            // 
            this.btn_font5.AccessibleName = "Font";
            this.btn_font5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_font5.BackColor = System.Drawing.SystemColors.Info;
            this.btn_font5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_font5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_font5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_font5.Location = new System.Drawing.Point(70, 170);
            this.btn_font5.Name = "btn_Font5";
            this.btn_font5.Size = new System.Drawing.Size(160, 23);
            this.btn_font5.TabIndex = 11;
            this.btn_font5.Tag = "9";
            this.btn_font5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_font5.UseVisualStyleBackColor = false;
            this.btn_font5.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // btn_Font4
            // 
            this.btn_font4.AccessibleName = "Font";
            this.btn_font4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_font4.BackColor = System.Drawing.SystemColors.Info;
            this.btn_font4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_font4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_font4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_font4.Location = new System.Drawing.Point(70, 112);
            this.btn_font4.Name = "btn_Font4";
            this.btn_font4.Size = new System.Drawing.Size(160, 23);
            this.btn_font4.TabIndex = 7;
            this.btn_font4.Tag = "7";
            this.btn_font4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_font4.UseVisualStyleBackColor = false;
            this.btn_font4.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // btn_Font3
            // 
            this.btn_font3.AccessibleName = "Font";
            this.btn_font3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_font3.BackColor = System.Drawing.SystemColors.Info;
            this.btn_font3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_font3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_font3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_font3.Location = new System.Drawing.Point(70, 83);
            this.btn_font3.Name = "btn_Font3";
            this.btn_font3.Size = new System.Drawing.Size(160, 23);
            this.btn_font3.TabIndex = 5;
            this.btn_font3.Tag = "6";
            this.btn_font3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_font3.UseVisualStyleBackColor = false;
            this.btn_font3.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // btn_Font2
            // 
            this.btn_font2.AccessibleName = "Font";
            this.btn_font2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_font2.BackColor = System.Drawing.SystemColors.Info;
            this.btn_font2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_font2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_font2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_font2.Location = new System.Drawing.Point(70, 54);
            this.btn_font2.Name = "btn_Font2";
            this.btn_font2.Size = new System.Drawing.Size(160, 23);
            this.btn_font2.TabIndex = 3;
            this.btn_font2.Tag = "5";
            this.btn_font2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_font2.UseVisualStyleBackColor = false;
            this.btn_font2.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // lbl_fontfish
            // 
            this.lbl_fontfish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_fontfish.AutoSize = true;
            this.lbl_fontfish.Location = new System.Drawing.Point(236, 175);
            this.lbl_fontfish.Name = "lbl_fontfish";
            this.lbl_fontfish.Size = new System.Drawing.Size(83, 13);
            this.lbl_fontfish.TabIndex = 14;
            this.lbl_fontfish.Text = "حروف ماهی :";
            // 
            // lbl_fontcake
            // 
            this.lbl_fontcake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_fontcake.AutoSize = true;
            this.lbl_fontcake.Location = new System.Drawing.Point(236, 117);
            this.lbl_fontcake.Name = "lbl_fontcake";
            this.lbl_fontcake.Size = new System.Drawing.Size(65, 13);
            this.lbl_fontcake.TabIndex = 13;
            this.lbl_fontcake.Text = "حروف کیک :";
            // 
            // lbl_font5
            // 
            this.lbl_font5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_font5.AutoSize = true;
            this.lbl_font5.Location = new System.Drawing.Point(236, 88);
            this.lbl_font5.Name = "lbl_font5";
            this.lbl_font5.Size = new System.Drawing.Size(61, 13);
            this.lbl_font5.TabIndex = 12;
            this.lbl_font5.Text = "قیمت فی :";
            // 
            // lbl_font4
            // 
            this.lbl_font4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_font4.AutoSize = true;
            this.lbl_font4.Location = new System.Drawing.Point(236, 59);
            this.lbl_font4.Name = "lbl_font4";
            this.lbl_font4.Size = new System.Drawing.Size(53, 13);
            this.lbl_font4.TabIndex = 11;
            this.lbl_font4.Text = "حروف را :";
            // 
            // nt_logo
            // 
            this.nt_logo.AcceptNegative = false;
            this.nt_logo.AccessibleName = "logo";
            this.nt_logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nt_logo.Format = "";
            this.nt_logo.HasDecimal = false;
            this.nt_logo.Location = new System.Drawing.Point(70, 27);
            this.nt_logo.MaxLength = 17;
            this.nt_logo.Name = "nt_logo";
            this.nt_logo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nt_logo.Size = new System.Drawing.Size(160, 21);
            this.nt_logo.TabIndex = 1;
            // 
            // btnA5apply
            // 
            this.btnA5apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnA5apply.Location = new System.Drawing.Point(3, 460);
            this.btnA5apply.Name = "btnA5apply";
            this.btnA5apply.Size = new System.Drawing.Size(120, 37);
            this.btnA5apply.TabIndex = 4;
            this.btnA5apply.Text = "ثبت";
            this.btnA5apply.UseVisualStyleBackColor = true;
            this.btnA5apply.Click += new System.EventHandler(this.SaveSetings);
            // 
            // grpA5review
            // 
            this.grpA5review.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            
            this.grpA5review.Controls.Add(this.wb);
            this.grpA5review.Location = new System.Drawing.Point(3, 9);
            this.grpA5review.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.grpA5review.Name = "grpA5review";
            this.grpA5review.Size = new System.Drawing.Size(490, 445);
            this.grpA5review.TabIndex = 1;
            this.grpA5review.TabStop = false;
            this.grpA5review.Text = "نمایش";
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(3, 17);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(484, 425);
            this.wb.TabIndex = 3;
            // 
            // fdgfond
            // 
            this.fdgfond.Font = new System.Drawing.Font("B Nazanin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdgfond.ShowEffects = false;
            // 
            // grp2
            // 
            this.grp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grp2.Controls.Add(this.btn_extrafonttotal);
            this.grp2.Controls.Add(this.lblextraftont1);
            this.grp2.Location = new System.Drawing.Point(29, 225);
            this.grp2.Name = "groupBox2";
            this.grp2.Size = new System.Drawing.Size(360, 68);
            this.grp2.TabIndex = 9;
            this.grp2.TabStop = false;
            this.grp2.Text = "تنظیمات";
            this.grp2.Visible = false;
            // 
            // btn_extrafonttotal
            // 
            this.btn_extrafonttotal.AccessibleName = "Font";
            this.btn_extrafonttotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_extrafonttotal.BackColor = System.Drawing.SystemColors.Info;
            this.btn_extrafonttotal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_extrafonttotal.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_extrafonttotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_extrafonttotal.Location = new System.Drawing.Point(70, 25);
            this.btn_extrafonttotal.Name = "btn_font1";
            this.btn_extrafonttotal.Size = new System.Drawing.Size(160, 23);
            this.btn_extrafonttotal.TabIndex = 1;
            this.btn_extrafonttotal.Tag = "0";
            this.btn_extrafonttotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_extrafonttotal.UseVisualStyleBackColor = false;
            this.btn_extrafonttotal.Click += new System.EventHandler(this.Btn_extrafonttotal_Click);
            // 
            // lblextraftont1
            // 
            this.lblextraftont1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblextraftont1.AutoSize = true;
            this.lblextraftont1.Location = new System.Drawing.Point(236, 30);
            this.lblextraftont1.Name = "lblExtra1";
            this.lblextraftont1.Size = new System.Drawing.Size(70, 13);
            this.lblextraftont1.TabIndex = 0;
            this.lblextraftont1.Text = "حروف فاکتور :";
            // 
            // A5Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sDGeneralSetting);
            this.Font = new System.Drawing.Font("B Nazanin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "A5Settings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(900, 500);
            this.VisibleChanged += new System.EventHandler(this.A5Settings_VisibleChanged);
            this.sDGeneralSetting.Panel1.ResumeLayout(false);
            this.sDGeneralSetting.Panel2.ResumeLayout(false);
            this.sDGeneralSetting.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.grpA5review.ResumeLayout(false);
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            this.ResumeLayout(false);

        }
        System.Windows.Forms.SplitContainer sDGeneralSetting;
        System.Windows.Forms.GroupBox grpA5review;
        System.Windows.Forms.WebBrowser wb;
        System.Windows.Forms.GroupBox grp1;
        System.Windows.Forms.Label lbl_font1;
        System.Windows.Forms.Label lbl_font2;
        System.Windows.Forms.Button btn_font6;
        System.Windows.Forms.Label lbl_font6;
        System.Windows.Forms.Button btn_font5;
        System.Windows.Forms.Button btn_font4;
        System.Windows.Forms.Button btn_font3;
        System.Windows.Forms.Button btn_font2;
        System.Windows.Forms.Label lbl_fontfish;
        System.Windows.Forms.Label lbl_fontcake;
        System.Windows.Forms.Label lbl_font5;
        System.Windows.Forms.Label lbl_font4;
        ValdaLor.Controls.NumericTextBox nt_logo;
        System.Windows.Forms.FontDialog fdgfond;
        private System.Windows.Forms.Button btnA5apply;
        private System.Windows.Forms.GroupBox grp2;
        private System.Windows.Forms.Button btn_extrafonttotal;
        private System.Windows.Forms.Label lblextraftont1;
 
 
    }
}
