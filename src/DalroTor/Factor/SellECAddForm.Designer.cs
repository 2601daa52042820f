namespace DalroTor.Factor
{
    partial class SellECAddForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellECAddForm));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.addProductButton = new System.Windows.Forms.Button();
            this.addPersonButton = new System.Windows.Forms.Button();
            this.addSecondProductButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.priceBankAccountLabel = new System.Windows.Forms.Label();
            this.unitPriceBankAccountLabel = new System.Windows.Forms.Label();
            this.secondProductLabel = new System.Windows.Forms.Label();
            this.secondProductComboBox = new ValdaLor.Controls.EasyCompletionComboBox();
            this.secondAmountTextBox = new ValdaLor.Controls.NumericTextBox();
            this.secondAmountLabel = new System.Windows.Forms.Label();
            this.sellDate = new ValdaLor.EasyDateTime();
            this.bankComboBox = new System.Windows.Forms.ComboBox();
            this.bankLabel = new System.Windows.Forms.Label();
            this.productLabel = new System.Windows.Forms.Label();
            this.productComboBox = new ValdaLor.Controls.EasyCompletionComboBox();
            this.personComboBox = new ValdaLor.Controls.EasyCompletionComboBox();
            this.amountTextBox = new ValdaLor.Controls.NumericTextBox();
            this.priceTextBox = new ValdaLor.Controls.NumericTextBox();
            this.unitPriceTextBox = new ValdaLor.Controls.NumericTextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.personLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.priceLabel = new System.Windows.Forms.Label();
            this.unitPriceLabel = new System.Windows.Forms.Label();
            this.amountLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.validator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.bottomStripLabel = new System.Windows.Forms.Label();
            this.mainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // addProductButton
            // 
            this.addProductButton.Image = global::DalroTor.Properties.Resources.Add;
            this.addProductButton.Location = new System.Drawing.Point(54, 114);
            this.addProductButton.Name = "addProductButton";
            this.addProductButton.Size = new System.Drawing.Size(21, 21);
            this.addProductButton.TabIndex = 5;
            this.toolTip.SetToolTip(this.addProductButton, "New Product");
            this.addProductButton.UseVisualStyleBackColor = true;
            this.addProductButton.Click += new System.EventHandler(this.addProductButton_Click);
            // 
            // addPersonButton
            // 
            this.addPersonButton.Image = global::DalroTor.Properties.Resources.Add;
            this.addPersonButton.Location = new System.Drawing.Point(54, 59);
            this.addPersonButton.Name = "addPersonButton";
            this.addPersonButton.Size = new System.Drawing.Size(21, 21);
            this.addPersonButton.TabIndex = 2;
            this.toolTip.SetToolTip(this.addPersonButton, "New Person");
            this.addPersonButton.UseVisualStyleBackColor = true;
            this.addPersonButton.Click += new System.EventHandler(this.addPersonButton_Click);
            // 
            // addSecondProductButton
            // 
            this.addSecondProductButton.Image = global::DalroTor.Properties.Resources.Add;
            this.addSecondProductButton.Location = new System.Drawing.Point(54, 275);
            this.addSecondProductButton.Name = "addSecondProductButton";
            this.addSecondProductButton.Size = new System.Drawing.Size(21, 21);
            this.addSecondProductButton.TabIndex = 12;
            this.toolTip.SetToolTip(this.addSecondProductButton, "New Product");
            this.addSecondProductButton.UseVisualStyleBackColor = true;
            this.addSecondProductButton.Click += new System.EventHandler(this.addSecondProductButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(332, 362);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainGroupBox.Controls.Add(this.priceBankAccountLabel);
            this.mainGroupBox.Controls.Add(this.unitPriceBankAccountLabel);
            this.mainGroupBox.Controls.Add(this.secondProductLabel);
            this.mainGroupBox.Controls.Add(this.addSecondProductButton);
            this.mainGroupBox.Controls.Add(this.secondProductComboBox);
            this.mainGroupBox.Controls.Add(this.secondAmountTextBox);
            this.mainGroupBox.Controls.Add(this.secondAmountLabel);
            this.mainGroupBox.Controls.Add(this.sellDate);
            this.mainGroupBox.Controls.Add(this.bankComboBox);
            this.mainGroupBox.Controls.Add(this.bankLabel);
            this.mainGroupBox.Controls.Add(this.productLabel);
            this.mainGroupBox.Controls.Add(this.addProductButton);
            this.mainGroupBox.Controls.Add(this.addPersonButton);
            this.mainGroupBox.Controls.Add(this.productComboBox);
            this.mainGroupBox.Controls.Add(this.personComboBox);
            this.mainGroupBox.Controls.Add(this.amountTextBox);
            this.mainGroupBox.Controls.Add(this.priceTextBox);
            this.mainGroupBox.Controls.Add(this.unitPriceTextBox);
            this.mainGroupBox.Controls.Add(this.descriptionTextBox);
            this.mainGroupBox.Controls.Add(this.descriptionLabel);
            this.mainGroupBox.Controls.Add(this.personLabel);
            this.mainGroupBox.Controls.Add(this.dateLabel);
            this.mainGroupBox.Controls.Add(this.priceLabel);
            this.mainGroupBox.Controls.Add(this.unitPriceLabel);
            this.mainGroupBox.Controls.Add(this.amountLabel);
            this.mainGroupBox.Location = new System.Drawing.Point(12, 12);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new System.Drawing.Size(395, 344);
            this.mainGroupBox.TabIndex = 0;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = "Sell";
            // 
            // priceBankAccountLabel
            // 
            this.priceBankAccountLabel.Location = new System.Drawing.Point(9, 198);
            this.priceBankAccountLabel.Name = "priceBankAccountLabel";
            this.priceBankAccountLabel.Size = new System.Drawing.Size(69, 13);
            this.priceBankAccountLabel.TabIndex = 105;
            this.priceBankAccountLabel.Text = "Account";
            // 
            // unitPriceBankAccountLabel
            // 
            this.unitPriceBankAccountLabel.Location = new System.Drawing.Point(9, 171);
            this.unitPriceBankAccountLabel.Name = "unitPriceBankAccountLabel";
            this.unitPriceBankAccountLabel.Size = new System.Drawing.Size(69, 13);
            this.unitPriceBankAccountLabel.TabIndex = 105;
            this.unitPriceBankAccountLabel.Text = "Account";
            // 
            // secondProductLabel
            // 
            this.secondProductLabel.AutoSize = true;
            this.secondProductLabel.Location = new System.Drawing.Point(303, 278);
            this.secondProductLabel.Name = "secondProductLabel";
            this.secondProductLabel.Size = new System.Drawing.Size(76, 13);
            this.secondProductLabel.TabIndex = 104;
            this.secondProductLabel.Text = "Second Product";
            // 
            // secondProductComboBox
            // 
            this.secondProductComboBox.AccessibleName = "Second Product";
            this.secondProductComboBox.DropDownHeight = 300;
            this.secondProductComboBox.DropDownWidth = 216;
            this.secondProductComboBox.FormattingEnabled = true;
            this.secondProductComboBox.HighlightMatches = false;
            this.secondProductComboBox.IntegralHeight = false;
            this.secondProductComboBox.Location = new System.Drawing.Point(81, 275);
            this.secondProductComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.secondProductComboBox.Name = "secondProductComboBox";
            this.validator.SetRequired(this.secondProductComboBox, true);
            this.secondProductComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.secondProductComboBox.Size = new System.Drawing.Size(216, 21);
            this.secondProductComboBox.TabIndex = 11;
            // 
            // secondAmountTextBox
            // 
            this.secondAmountTextBox.AcceptNegative = false;
            this.secondAmountTextBox.AccessibleName = "Second Amount";
            this.secondAmountTextBox.Format = "0";
            this.secondAmountTextBox.HasDecimal = true;
            this.secondAmountTextBox.Location = new System.Drawing.Point(81, 302);
            this.secondAmountTextBox.MaxLength = 17;
            this.secondAmountTextBox.Name = "secondAmountTextBox";
            this.secondAmountTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.secondAmountTextBox.Size = new System.Drawing.Size(216, 21);
            this.secondAmountTextBox.TabIndex = 13;
            this.secondAmountTextBox.Text = "0";
            // 
            // secondAmountLabel
            // 
            this.secondAmountLabel.AutoSize = true;
            this.secondAmountLabel.Location = new System.Drawing.Point(303, 305);
            this.secondAmountLabel.Name = "secondAmountLabel";
            this.secondAmountLabel.Size = new System.Drawing.Size(64, 13);
            this.secondAmountLabel.TabIndex = 103;
            this.secondAmountLabel.Text = "Second Amount";
            // 
            // sellDate
            // 
            this.sellDate.AccessibleName = "Date";
            this.sellDate.CalendarRightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sellDate.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.sellDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sellDate.Location = new System.Drawing.Point(81, 86);
            this.sellDate.Name = "sellDate";
            this.validator.SetRequired(this.sellDate, true);
            this.sellDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sellDate.Size = new System.Drawing.Size(216, 22);
            this.sellDate.TabIndex = 3;
            this.sellDate.UsePersianFormat = true;
            // 
            // bankComboBox
            // 
            this.bankComboBox.AccessibleName = "Bank";
            this.bankComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bankComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bankComboBox.FormattingEnabled = true;
            this.bankComboBox.Location = new System.Drawing.Point(81, 32);
            this.bankComboBox.Name = "bankComboBox";
            this.validator.SetRequired(this.bankComboBox, true);
            this.bankComboBox.Size = new System.Drawing.Size(216, 21);
            this.bankComboBox.TabIndex = 0;
            this.bankComboBox.SelectedIndexChanged += new System.EventHandler(this.bankComboBox_SelectedIndexChanged);
            // 
            // bankLabel
            // 
            this.bankLabel.AutoSize = true;
            this.bankLabel.Location = new System.Drawing.Point(303, 35);
            this.bankLabel.Name = "bankLabel";
            this.bankLabel.Size = new System.Drawing.Size(60, 13);
            this.bankLabel.TabIndex = 83;
            this.bankLabel.Text = "Bank";
            // 
            // productLabel
            // 
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new System.Drawing.Point(303, 117);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(45, 13);
            this.productLabel.TabIndex = 99;
            this.productLabel.Text = "Product";
            // 
            // productComboBox
            // 
            this.productComboBox.AccessibleName = "Product";
            this.productComboBox.DropDownHeight = 300;
            this.productComboBox.DropDownWidth = 216;
            this.productComboBox.FormattingEnabled = true;
            this.productComboBox.HighlightMatches = false;
            this.productComboBox.IntegralHeight = false;
            this.productComboBox.Location = new System.Drawing.Point(81, 114);
            this.productComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.productComboBox.Name = "productComboBox";
            this.validator.SetRequired(this.productComboBox, true);
            this.productComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.productComboBox.Size = new System.Drawing.Size(216, 21);
            this.productComboBox.TabIndex = 4;
            // 
            // personComboBox
            // 
            this.personComboBox.AccessibleName = "Person";
            this.personComboBox.FormattingEnabled = true;
            this.personComboBox.HighlightMatches = false;
            this.personComboBox.Location = new System.Drawing.Point(81, 59);
            this.personComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.personComboBox.Name = "personComboBox";
            this.validator.SetRequired(this.personComboBox, true);
            this.personComboBox.Size = new System.Drawing.Size(216, 21);
            this.personComboBox.TabIndex = 1;
            // 
            // amountTextBox
            // 
            this.amountTextBox.AcceptNegative = false;
            this.amountTextBox.AccessibleName = "Amount";
            this.amountTextBox.Format = "0";
            this.amountTextBox.HasDecimal = true;
            this.amountTextBox.Location = new System.Drawing.Point(81, 141);
            this.amountTextBox.MaxLength = 17;
            this.amountTextBox.Name = "amountTextBox";
            this.validator.SetRequired(this.amountTextBox, true);
            this.amountTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.amountTextBox.Size = new System.Drawing.Size(216, 21);
            this.amountTextBox.TabIndex = 7;
            this.amountTextBox.Text = "0";
            this.amountTextBox.TextChanged += new System.EventHandler(this.priceOrAmount_TextChanged);
            // 
            // priceTextBox
            // 
            this.priceTextBox.AcceptNegative = false;
            this.priceTextBox.AccessibleName = "Price";
            this.priceTextBox.BackColor = System.Drawing.Color.White;
            this.priceTextBox.Format = "#,##0";
            this.priceTextBox.HasDecimal = true;
            this.priceTextBox.Location = new System.Drawing.Point(81, 195);
            this.priceTextBox.MaxLength = 17;
            this.priceTextBox.Name = "priceTextBox";
            this.validator.SetRequired(this.priceTextBox, true);
            this.priceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.priceTextBox.Size = new System.Drawing.Size(216, 21);
            this.priceTextBox.TabIndex = 9;
            this.priceTextBox.Text = "0";
            this.priceTextBox.TextChanged += new System.EventHandler(this.priceOrAmount_TextChanged);
            // 
            // unitPriceTextBox
            // 
            this.unitPriceTextBox.AcceptNegative = false;
            this.unitPriceTextBox.AccessibleName = "Unit Price";
            this.unitPriceTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.unitPriceTextBox.Format = "#,##0";
            this.unitPriceTextBox.HasDecimal = true;
            this.unitPriceTextBox.Location = new System.Drawing.Point(81, 168);
            this.unitPriceTextBox.MaxLength = 17;
            this.unitPriceTextBox.Name = "unitPriceTextBox";
            this.unitPriceTextBox.ReadOnly = true;
            this.unitPriceTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.unitPriceTextBox.Size = new System.Drawing.Size(216, 21);
            this.unitPriceTextBox.TabIndex = 8;
            this.unitPriceTextBox.Text = "0";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.AcceptsReturn = true;
            this.descriptionTextBox.AccessibleName = "Description";
            this.descriptionTextBox.Location = new System.Drawing.Point(27, 222);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(270, 47);
            this.descriptionTextBox.TabIndex = 10;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(303, 225);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(51, 13);
            this.descriptionLabel.TabIndex = 76;
            this.descriptionLabel.Text = "Description";
            // 
            // personLabel
            // 
            this.personLabel.AutoSize = true;
            this.personLabel.Location = new System.Drawing.Point(302, 62);
            this.personLabel.Name = "personLabel";
            this.personLabel.Size = new System.Drawing.Size(68, 13);
            this.personLabel.TabIndex = 70;
            this.personLabel.Text = "Person Name";
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(303, 89);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(32, 13);
            this.dateLabel.TabIndex = 67;
            this.dateLabel.Text = "Date";
            // 
            // priceLabel
            // 
            this.priceLabel.AutoSize = true;
            this.priceLabel.Location = new System.Drawing.Point(303, 198);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(53, 13);
            this.priceLabel.TabIndex = 59;
            this.priceLabel.Text = "Price";
            // 
            // unitPriceLabel
            // 
            this.unitPriceLabel.AutoSize = true;
            this.unitPriceLabel.Location = new System.Drawing.Point(303, 171);
            this.unitPriceLabel.Name = "unitPriceLabel";
            this.unitPriceLabel.Size = new System.Drawing.Size(61, 13);
            this.unitPriceLabel.TabIndex = 57;
            this.unitPriceLabel.Text = "Unit Price";
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Location = new System.Drawing.Point(303, 144);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Size = new System.Drawing.Size(33, 13);
            this.amountLabel.TabIndex = 56;
            this.amountLabel.Text = "Amount";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(251, 362);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // validator
            // 
            this.validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
            // 
            // bottomStripLabel
            // 
            this.bottomStripLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bottomStripLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomStripLabel.Location = new System.Drawing.Point(0, 392);
            this.bottomStripLabel.Name = "bottomStripLabel";
            this.bottomStripLabel.Size = new System.Drawing.Size(419, 5);
            this.bottomStripLabel.TabIndex = 17;
            this.bottomStripLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SellECAddForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(419, 397);
            this.Controls.Add(this.bottomStripLabel);
            this.Controls.Add(this.mainGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SellECAddForm";
            this.Text = "Sell";
            this.Load += new System.EventHandler(this.SellECAddForm_Load);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button okButton;
        private ValdaLor.Controls.ValidatorExtender validator;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label amountLabel;
        private System.Windows.Forms.Label unitPriceLabel;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label personLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private ValdaLor.Controls.NumericTextBox unitPriceTextBox;
        private ValdaLor.Controls.NumericTextBox priceTextBox;
        private ValdaLor.Controls.NumericTextBox amountTextBox;
        private ValdaLor.Controls.EasyCompletionComboBox personComboBox;
        private ValdaLor.Controls.EasyCompletionComboBox productComboBox;
        private System.Windows.Forms.Button addPersonButton;
        private System.Windows.Forms.Button addProductButton;
        private System.Windows.Forms.Label productLabel;
        private ValdaLor.EasyDateTime sellDate;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox bankComboBox;
        private System.Windows.Forms.Label bankLabel;
        private System.Windows.Forms.Label secondProductLabel;
        private System.Windows.Forms.Button addSecondProductButton;
        private ValdaLor.Controls.EasyCompletionComboBox secondProductComboBox;
        private ValdaLor.Controls.NumericTextBox secondAmountTextBox;
        private System.Windows.Forms.Label secondAmountLabel;
        private System.Windows.Forms.Label priceBankAccountLabel;
        private System.Windows.Forms.Label unitPriceBankAccountLabel;
        private System.Windows.Forms.Label bottomStripLabel;
    }
}
