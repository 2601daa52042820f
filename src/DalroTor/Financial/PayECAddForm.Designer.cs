namespace DalroTor.Financial
{
    partial class PayECAddForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayECAddForm));
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._grpPayEC = new System.Windows.Forms.GroupBox();
            this._lblPayEC_EGAccountCode = new System.Windows.Forms.Label();
            this._dPayDate_Date = new ValdaLor.EasyDateTime();
            this._btnAddPerson = new System.Windows.Forms.Button();
            this._cmbPayEC_PayeeName = new ValdaLor.Controls.EasyCompletionComboBox();
            this._tbPayEC_Value = new ValdaLor.Controls.NumericTextBox();
            this._tbPayEC_Description = new System.Windows.Forms.TextBox();
            this._lblPayEC_Description = new System.Windows.Forms.Label();
            this._cmbPayEC_EGAccountTitle = new System.Windows.Forms.ComboBox();
            this._lblPayDate_Date = new System.Windows.Forms.Label();
            this._lblPayEC_EGAccountTitle = new System.Windows.Forms.Label();
            this._lblPayEC_Value = new System.Windows.Forms.Label();
            this._lblPayEC_PayeeName = new System.Windows.Forms.Label();
            this._validator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this._lblColorBar = new System.Windows.Forms.Label();
            this._grpPayEC.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.Location = new System.Drawing.Point(239, 269);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(75, 23);
            this._btnOK.TabIndex = 8;
            this._btnOK.Text = "OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this.PayECAddForm_btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(320, 269);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 9;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.PayECAddForm_btnCancel_Click);
            // 
            // _grpPayEC
            // 
            this._grpPayEC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grpPayEC.Controls.Add(this._lblPayEC_EGAccountCode);
            this._grpPayEC.Controls.Add(this._dPayDate_Date);
            this._grpPayEC.Controls.Add(this._btnAddPerson);
            this._grpPayEC.Controls.Add(this._cmbPayEC_PayeeName);
            this._grpPayEC.Controls.Add(this._tbPayEC_Value);
            this._grpPayEC.Controls.Add(this._tbPayEC_Description);
            this._grpPayEC.Controls.Add(this._lblPayEC_Description);
            this._grpPayEC.Controls.Add(this._cmbPayEC_EGAccountTitle);
            this._grpPayEC.Controls.Add(this._lblPayDate_Date);
            this._grpPayEC.Controls.Add(this._lblPayEC_EGAccountTitle);
            this._grpPayEC.Controls.Add(this._lblPayEC_Value);
            this._grpPayEC.Controls.Add(this._lblPayEC_PayeeName);
            this._grpPayEC.Location = new System.Drawing.Point(12, 12);
            this._grpPayEC.Name = "_grpPayEC";
            this._grpPayEC.Size = new System.Drawing.Size(383, 251);
            this._grpPayEC.TabIndex = 0;
            this._grpPayEC.TabStop = false;
            this._grpPayEC.Text = "Payment";
            // 
            // _lblPayEC_EGAccountCode
            // 
            this._lblPayEC_EGAccountCode.Location = new System.Drawing.Point(17, 115);
            this._lblPayEC_EGAccountCode.Name = "_lblPayEC_EGAccountCode";
            this._lblPayEC_EGAccountCode.Size = new System.Drawing.Size(107, 13);
            this._lblPayEC_EGAccountCode.TabIndex = 11;
            this._lblPayEC_EGAccountCode.Text = "-";
            // 
            // _dPayDate_Date
            // 
            this._dPayDate_Date.AccessibleName = "Date";
            this._dPayDate_Date.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._dPayDate_Date.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._dPayDate_Date.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dPayDate_Date.Location = new System.Drawing.Point(129, 56);
            this._dPayDate_Date.Name = "_dPayDate_Date";
            this._validator.SetRequired(this._dPayDate_Date, true);
            this._dPayDate_Date.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._dPayDate_Date.Size = new System.Drawing.Size(164, 22);
            this._dPayDate_Date.TabIndex = 2;
            this._dPayDate_Date.UsePersianFormat = true;
            // 
            // _btnAddPerson
            // 
            this._btnAddPerson.Image = global::DalroTor.Properties.Resources.AddPerson;
            this._btnAddPerson.Location = new System.Drawing.Point(101, 29);
            this._btnAddPerson.Name = "_btnAddPerson";
            this._btnAddPerson.Size = new System.Drawing.Size(21, 21);
            this._btnAddPerson.TabIndex = 1;
            this._btnAddPerson.UseVisualStyleBackColor = true;
            this._btnAddPerson.Click += new System.EventHandler(this.PayECAddForm_btnAddPerson_Click);
            // 
            // _cmbPayEC_PayeeName
            // 
            this._cmbPayEC_PayeeName.AccessibleName = "Payee";
            this._cmbPayEC_PayeeName.FormattingEnabled = true;
            this._cmbPayEC_PayeeName.HighlightMatches = false;
            this._cmbPayEC_PayeeName.Location = new System.Drawing.Point(128, 29);
            this._cmbPayEC_PayeeName.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this._cmbPayEC_PayeeName.Name = "_cmbPayEC_PayeeName";
            this._validator.SetRequired(this._cmbPayEC_PayeeName, true);
            this._cmbPayEC_PayeeName.Size = new System.Drawing.Size(165, 21);
            this._cmbPayEC_PayeeName.TabIndex = 0;
            // 
            // _tbPayEC_Value
            // 
            this._tbPayEC_Value.AcceptNegative = false;
            this._tbPayEC_Value.AccessibleName = "Amount";
            this._tbPayEC_Value.Format = "#,##0.##";
            this._tbPayEC_Value.HasDecimal = true;
            this._tbPayEC_Value.Location = new System.Drawing.Point(129, 111);
            this._tbPayEC_Value.MaxLength = 17;
            this._tbPayEC_Value.Name = "_tbPayEC_Value";
            this._validator.SetRequired(this._tbPayEC_Value, true);
            this._tbPayEC_Value.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._tbPayEC_Value.Size = new System.Drawing.Size(164, 21);
            this._tbPayEC_Value.TabIndex = 3;
            // 
            // _tbPayEC_Description
            // 
            this._tbPayEC_Description.AcceptsReturn = true;
            this._tbPayEC_Description.AccessibleName = "Description";
            this._tbPayEC_Description.Location = new System.Drawing.Point(17, 138);
            this._tbPayEC_Description.Multiline = true;
            this._tbPayEC_Description.Name = "_tbPayEC_Description";
            this._tbPayEC_Description.Size = new System.Drawing.Size(276, 94);
            this._tbPayEC_Description.TabIndex = 6;
            // 
            // _lblPayEC_Description
            // 
            this._lblPayEC_Description.AutoSize = true;
            this._lblPayEC_Description.Location = new System.Drawing.Point(299, 142);
            this._lblPayEC_Description.Name = "_lblPayEC_Description";
            this._lblPayEC_Description.Size = new System.Drawing.Size(51, 13);
            this._lblPayEC_Description.TabIndex = 10;
            this._lblPayEC_Description.Text = "Description";
            // 
            // _cmbPayEC_EGAccountTitle
            // 
            this._cmbPayEC_EGAccountTitle.AccessibleName = "Account";
            this._cmbPayEC_EGAccountTitle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cmbPayEC_EGAccountTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbPayEC_EGAccountTitle.FormattingEnabled = true;
            this._cmbPayEC_EGAccountTitle.Location = new System.Drawing.Point(129, 84);
            this._cmbPayEC_EGAccountTitle.Name = "_cmbPayEC_EGAccountTitle";
            this._validator.SetRequired(this._cmbPayEC_EGAccountTitle, true);
            this._cmbPayEC_EGAccountTitle.Size = new System.Drawing.Size(164, 21);
            this._cmbPayEC_EGAccountTitle.TabIndex = 5;
            this._cmbPayEC_EGAccountTitle.SelectedIndexChanged += new System.EventHandler(this._cmbPayEC_EGAccountTitle_SelectedIndexChanged);
            // 
            // _lblPayDate_Date
            // 
            this._lblPayDate_Date.AutoSize = true;
            this._lblPayDate_Date.Location = new System.Drawing.Point(299, 61);
            this._lblPayDate_Date.Name = "_lblPayDate_Date";
            this._lblPayDate_Date.Size = new System.Drawing.Size(32, 13);
            this._lblPayDate_Date.TabIndex = 9;
            this._lblPayDate_Date.Text = "Date";
            // 
            // _lblPayEC_EGAccountTitle
            // 
            this._lblPayEC_EGAccountTitle.AutoSize = true;
            this._lblPayEC_EGAccountTitle.Location = new System.Drawing.Point(299, 88);
            this._lblPayEC_EGAccountTitle.Name = "_lblPayEC_EGAccountTitle";
            this._lblPayEC_EGAccountTitle.Size = new System.Drawing.Size(60, 13);
            this._lblPayEC_EGAccountTitle.TabIndex = 0;
            this._lblPayEC_EGAccountTitle.Text = "Account";
            // 
            // _lblPayEC_Value
            // 
            this._lblPayEC_Value.AutoSize = true;
            this._lblPayEC_Value.Location = new System.Drawing.Point(299, 115);
            this._lblPayEC_Value.Name = "_lblPayEC_Value";
            this._lblPayEC_Value.Size = new System.Drawing.Size(31, 13);
            this._lblPayEC_Value.TabIndex = 0;
            this._lblPayEC_Value.Text = "Amount";
            // 
            // _lblPayEC_PayeeName
            // 
            this._lblPayEC_PayeeName.AutoSize = true;
            this._lblPayEC_PayeeName.Location = new System.Drawing.Point(299, 33);
            this._lblPayEC_PayeeName.Name = "_lblPayEC_PayeeName";
            this._lblPayEC_PayeeName.Size = new System.Drawing.Size(58, 13);
            this._lblPayEC_PayeeName.TabIndex = 0;
            this._lblPayEC_PayeeName.Text = "Payee";
            // 
            // _validator
            // 
            this._validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this._validator_ValidatePro);
            // 
            // _lblColorBar
            // 
            this._lblColorBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this._lblColorBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._lblColorBar.Location = new System.Drawing.Point(0, 299);
            this._lblColorBar.Name = "_lblColorBar";
            this._lblColorBar.Size = new System.Drawing.Size(407, 5);
            this._lblColorBar.TabIndex = 17;
            this._lblColorBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PayECAddForm
            // 
            this.AcceptButton = this._btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(407, 304);
            this.Controls.Add(this._lblColorBar);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._grpPayEC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayECAddForm";
            this.Text = "Expenditure Payment";
            this.Load += new System.EventHandler(this.PayECAddForm_Load);
            this._grpPayEC.ResumeLayout(false);
            this._grpPayEC.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _grpPayEC;
        private ValdaLor.Controls.ValidatorExtender _validator;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Label _lblPayEC_PayeeName;
        private System.Windows.Forms.Label _lblPayEC_Value;
        private System.Windows.Forms.Label _lblPayDate_Date;
        private System.Windows.Forms.ComboBox _cmbPayEC_EGAccountTitle;
        private System.Windows.Forms.Label _lblPayEC_EGAccountTitle;
        private System.Windows.Forms.TextBox _tbPayEC_Description;
        private System.Windows.Forms.Label _lblPayEC_Description;
        private ValdaLor.Controls.NumericTextBox _tbPayEC_Value;
        private ValdaLor.Controls.EasyCompletionComboBox _cmbPayEC_PayeeName;
        private System.Windows.Forms.Button _btnAddPerson;
        private ValdaLor.EasyDateTime _dPayDate_Date;
        private System.Windows.Forms.Label _lblPayEC_EGAccountCode;
        private System.Windows.Forms.Label _lblColorBar;
    }
}
