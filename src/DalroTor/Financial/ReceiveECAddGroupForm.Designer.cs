namespace DalroTor.Financial
{
    using System.Runtime.CompilerServices;

    
    partial class ReceiveECAddGroupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveECAddGroupForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbRight = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtDate = new ValdaLor.EasyDateTime();
            this.txtBede = new ValdaLor.Controls.NumericTextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbToHesab = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.val1 = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.gbLeft = new System.Windows.Forms.GroupBox();
            this.lstPersons = new ValdaLor.Controls.EasyListCheckedBox();
            this.cmbGroupsPerson = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPers = new System.Windows.Forms.Label();
            this.gbRight.SuspendLayout();
            this.gbLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(606, 355);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "تأیــید";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(687, 355);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "انصــراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbRight
            // 
            this.gbRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gbRight.Controls.Add(this.label6);
            this.gbRight.Controls.Add(this.dtDate);
            this.gbRight.Controls.Add(this.txtBede);
            this.gbRight.Controls.Add(this.txtDesc);
            this.gbRight.Controls.Add(this.label3);
            this.gbRight.Controls.Add(this.cmbToHesab);
            this.gbRight.Controls.Add(this.label5);
            this.gbRight.Controls.Add(this.label4);
            this.gbRight.Controls.Add(this.label1);
            this.gbRight.Location = new System.Drawing.Point(392, 12);
            this.gbRight.Name = "gbRight";
            this.gbRight.Size = new System.Drawing.Size(370, 337);
            this.gbRight.TabIndex = 1;
            this.gbRight.TabStop = false;
            this.gbRight.Text = "اطلاعــات دریافت";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(22, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "توضیحـــات";
            // 
            // dtDate
            // 
            this.dtDate.AccessibleName = "dtDate";
            this.dtDate.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtDate.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dtDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtDate.Location = new System.Drawing.Point(134, 27);
            this.dtDate.Name = "dtDate";
            this.val1.SetRequired(this.dtDate, true);
            this.dtDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtDate.Size = new System.Drawing.Size(164, 22);
            this.dtDate.TabIndex = 2;
            this.dtDate.UsePersianFormat = true;
            // 
            // txtBede
            // 
            this.txtBede.AcceptNegative = false;
            this.txtBede.AccessibleName = "txtBede";
            this.txtBede.Format = "#,#.##";
            this.txtBede.HasDecimal = true;
            this.txtBede.Location = new System.Drawing.Point(134, 85);
            this.txtBede.MaxLength = 17;
            this.txtBede.Name = "txtBede";
            this.val1.SetRequired(this.txtBede, true);
            this.txtBede.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBede.Size = new System.Drawing.Size(164, 21);
            this.txtBede.TabIndex = 3;
            // 
            // txtDesc
            // 
            this.txtDesc.AcceptsReturn = true;
            this.txtDesc.AccessibleName = "area";
            this.txtDesc.Location = new System.Drawing.Point(22, 112);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(276, 207);
            this.txtDesc.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(304, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "مبــلغ";
            // 
            // cmbToHesab
            // 
            this.cmbToHesab.AccessibleName = "ToHesab";
            this.cmbToHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cmbToHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToHesab.FormattingEnabled = true;
            this.cmbToHesab.Location = new System.Drawing.Point(134, 55);
            this.cmbToHesab.Name = "cmbToHesab";
            this.val1.SetRequired(this.cmbToHesab, true);
            this.cmbToHesab.Size = new System.Drawing.Size(164, 21);
            this.cmbToHesab.TabIndex = 5;
            this.cmbToHesab.SelectedIndexChanged += new System.EventHandler(this.cmbToHesab_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "تاریخ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "به حســاب";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(304, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "بابت";
            // 
            // val1
            // 
            this.val1.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.val1_ValidatePro);
            // 
            // gbLeft
            // 
            this.gbLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gbLeft.Controls.Add(this.lstPersons);
            this.gbLeft.Controls.Add(this.cmbGroupsPerson);
            this.gbLeft.Controls.Add(this.label7);
            this.gbLeft.Location = new System.Drawing.Point(12, 12);
            this.gbLeft.Name = "gbLeft";
            this.gbLeft.Size = new System.Drawing.Size(370, 337);
            this.gbLeft.TabIndex = 0;
            this.gbLeft.TabStop = false;
            this.gbLeft.Text = "اشخاص";
            // 
            // lstPersons
            // 
            this.lstPersons.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstPersons.Location = new System.Drawing.Point(6, 58);
            this.lstPersons.Name = "lstPersons";
            this.lstPersons.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstPersons.Size = new System.Drawing.Size(358, 273);
            this.lstPersons.TabIndex = 29;
            // 
            // cmbGroupsPerson
            // 
            this.cmbGroupsPerson.AccessibleName = "Ashkhas";
            this.cmbGroupsPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupsPerson.FormattingEnabled = true;
            this.cmbGroupsPerson.Location = new System.Drawing.Point(123, 28);
            this.cmbGroupsPerson.Name = "cmbGroupsPerson";
            this.cmbGroupsPerson.Size = new System.Drawing.Size(164, 21);
            this.cmbGroupsPerson.TabIndex = 0;
            this.cmbGroupsPerson.SelectedIndexChanged += new System.EventHandler(this.cmbGroupsPerson_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(293, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "گـــــروه ها";
            // 
            // lblPers
            // 
            this.lblPers.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblPers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPers.Location = new System.Drawing.Point(0, 385);
            this.lblPers.Name = "lblPers";
            this.lblPers.Size = new System.Drawing.Size(774, 5);
            this.lblPers.TabIndex = 16;
            this.lblPers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ReceiveECAddGroupForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(774, 390);
            this.Controls.Add(this.lblPers);
            this.Controls.Add(this.gbLeft);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceiveECAddGroupForm";
            this.Text = "ثــبت گــروهی وجــه دریافتــی";
            this.Load += new System.EventHandler(this.ReceiveCashAddGroupForm_Load);
            this.gbRight.ResumeLayout(false);
            this.gbRight.PerformLayout();
            this.gbLeft.ResumeLayout(false);
            this.gbLeft.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbRight;
        private ValdaLor.Controls.ValidatorExtender val1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbToHesab;
        private System.Windows.Forms.Label label3;
        private ValdaLor.Controls.NumericTextBox txtBede;
        private ValdaLor.EasyDateTime dtDate;
        private System.Windows.Forms.GroupBox gbLeft;
        private System.Windows.Forms.ComboBox cmbGroupsPerson;
        private System.Windows.Forms.Label label7;
        private ValdaLor.Controls.EasyListCheckedBox lstPersons;
        private System.Windows.Forms.Label lblPers;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDesc;
    }
}
