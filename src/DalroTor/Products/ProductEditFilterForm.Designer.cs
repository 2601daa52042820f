using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Products
{
    public class ProductEditFilterForm : LocalForm
    {
        // Fields
        private List<ProductItem> products;
        private int productId;
        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox grpCondition;
        private Label lblProductHint;
        private Label lblFirstValueHint;
        private ValidatorExtender validator;
        private NumericTextBox txtSecondValue;
        private NumericTextBox txtFirstValue;
        private Label lblSecondValueHint;
        private EasyCompletionComboBox cboProduct;
        private TextBox txtNotes;
        private Label lblNotesHint;
        private Label lblSecondValueOptional;
        private Label lblFirstValueOptional;



        // Methods
        public ProductEditFilterForm(int id)
        {
            // Purpose : 建構子。
            this.products = new List<ProductItem>();
            this.productId = 0;
            this.components = null;
            this.InitializeComponent();
            this.productId = id;
        }

        private void ProductEditFilterForm_Load(object a, EventArgs c)
        {
            // Purpose : Form Load事件
            // Input   : a -  事件處理繫結目標
            //           c - 事件參數

            Utils.OpenConnection();
            string text1 = StringTable.StringTable.GetText(564038);
            OleDbCommand command1 = new OleDbCommand(text1, Common.AccessDatabase.connection);
            OleDbDataReader dataReader1 = command1.ExecuteReader();
            while (dataReader1.Read())
            {
                ProductItem item1;
                item1 = new ProductItem();
                item1.Id = (int)dataReader1[StringTable.StringTable.GetText(80670)];
                item1.DisplayName = dataReader1[StringTable.StringTable.GetText(443880)].ToString() + StringTable.StringTable.GetText(95334)
                                     + dataReader1[StringTable.StringTable.GetText(194346)].ToString();
                item1.FirstValue = 0;
                if (dataReader1[StringTable.StringTable.GetText(564184)].ToString() != "")
                {
                    item1.FirstValue = double.Parse(dataReader1[StringTable.StringTable.GetText(564184)].ToString());
                }
                item1.SecondValue = 0;
                if (dataReader1[StringTable.StringTable.GetText(564218)].ToString() != "")
                {
                    item1.SecondValue = double.Parse(dataReader1[StringTable.StringTable.GetText(564218)].ToString());
                }
                item1.Notes = dataReader1[StringTable.StringTable.GetText(467044)].ToString();
                this.products.Add(item1);
                this.cboProduct.Items.Add(item1);
            }
            dataReader1.Close();
            Common.AccessDatabase.connection.Close();
            if (this.productId != 0)
            {
                ProductItem item2 = this.products.Find(delegate (ProductItem a) {
                    return a.Id == this.productId;
                    }
                );
                this.cboProduct.Text = item2.DisplayName;
            }
        }

        private void btnCancel_Click(object a, EventArgs c)
        {
            // Purpose : 取消
            base.DialogResult = DialogResult.Cancel;
            base.Close();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalroTor.Products.ProductEditFilterForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpCondition = new System.Windows.Forms.GroupBox();
            this.lblSecondValueOptional = new System.Windows.Forms.Label();
            this.lblFirstValueOptional = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotesHint = new System.Windows.Forms.Label();
            this.cboProduct = new ValdaLor.Controls.EasyCompletionComboBox();
            this.txtSecondValue = new ValdaLor.Controls.NumericTextBox();
            this.txtFirstValue = new ValdaLor.Controls.NumericTextBox();
            this.lblSecondValueHint = new System.Windows.Forms.Label();
            this.lblFirstValueHint = new System.Windows.Forms.Label();
            this.lblProductHint = new System.Windows.Forms.Label();
            this.validator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.grpCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(364, 239);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(445, 239);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpCondition
            // 
            this.grpCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCondition.Controls.Add(this.lblSecondValueOptional);
            this.grpCondition.Controls.Add(this.lblFirstValueOptional);
            this.grpCondition.Controls.Add(this.txtNotes);
            this.grpCondition.Controls.Add(this.lblNotesHint);
            this.grpCondition.Controls.Add(this.cboProduct);
            this.grpCondition.Controls.Add(this.txtSecondValue);
            this.grpCondition.Controls.Add(this.txtFirstValue);
            this.grpCondition.Controls.Add(this.lblSecondValueHint);
            this.grpCondition.Controls.Add(this.lblFirstValueHint);
            this.grpCondition.Controls.Add(this.lblProductHint);
            this.grpCondition.Location = new System.Drawing.Point(12, 12);
            this.grpCondition.Name = "grpCondition";
            this.grpCondition.Size = new System.Drawing.Size(508, 221);
            this.grpCondition.TabIndex = 10;
            this.grpCondition.TabStop = false;
            this.grpCondition.Text = "條件設定";
            // 
            // lblSecondValueOptional
            // 
            this.lblSecondValueOptional.AutoSize = true;
            this.lblSecondValueOptional.Location = new System.Drawing.Point(161, 85);
            this.lblSecondValueOptional.Name = "lblSecondValueOptional";
            this.lblSecondValueOptional.Size = new System.Drawing.Size(33, 13);
            this.lblSecondValueOptional.TabIndex = 70;
            this.lblSecondValueOptional.Text = "(選填)";
            // 
            // lblFirstValueOptional
            // 
            this.lblFirstValueOptional.AutoSize = true;
            this.lblFirstValueOptional.Location = new System.Drawing.Point(161, 58);
            this.lblFirstValueOptional.Name = "lblFirstValueOptional";
            this.lblFirstValueOptional.Size = new System.Drawing.Size(33, 13);
            this.lblFirstValueOptional.TabIndex = 70;
            this.lblFirstValueOptional.Text = "(選填)";
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Location = new System.Drawing.Point(26, 109);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(352, 90);
            this.txtNotes.TabIndex = 64;
            // 
            // lblNotesHint
            // 
            this.lblNotesHint.AutoSize = true;
            this.lblNotesHint.Location = new System.Drawing.Point(384, 112);
            this.lblNotesHint.Name = "lblNotesHint";
            this.lblNotesHint.Size = new System.Drawing.Size(51, 13);
            this.lblNotesHint.TabIndex = 63;
            this.lblNotesHint.Text = "(至多64個)";
            // 
            // cboProduct
            // 
            this.cboProduct.AccessibleName = "Product";
            this.cboProduct.DropDownHeight = 300;
            this.cboProduct.DropDownWidth = 216;
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.HighlightMatches = false;
            this.cboProduct.IntegralHeight = false;
            this.cboProduct.Location = new System.Drawing.Point(200, 28);
            this.cboProduct.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this.cboProduct.Name = StringTable.StringTable.GetText(542502);
            this.validator.SetRequired(this.cboProduct, true);
            this.cboProduct.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboProduct.Size = new System.Drawing.Size(178, 21);
            this.cboProduct.TabIndex = 0;
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // txtSecondValue
            // 
            this.txtSecondValue.AcceptNegative = false;
            this.txtSecondValue.AccessibleName = "SecondValue";
            this.txtSecondValue.Format = "d";
            this.txtSecondValue.HasDecimal = true;
            this.txtSecondValue.Location = new System.Drawing.Point(200, 82);
            this.txtSecondValue.MaxLength = 17;
            this.txtSecondValue.Name = StringTable.StringTable.GetText(565136);
            this.txtSecondValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSecondValue.Size = new System.Drawing.Size(178, 21);
            this.txtSecondValue.TabIndex = 2;
            this.txtSecondValue.Text = "0";
            // 
            // txtFirstValue
            // 
            this.txtFirstValue.AcceptNegative = false;
            this.txtFirstValue.AccessibleName = "FirstValue";
            this.txtFirstValue.Format = "d";
            this.txtFirstValue.HasDecimal = true;
            this.txtFirstValue.Location = new System.Drawing.Point(200, 55);
            this.txtFirstValue.MaxLength = 17;
            this.txtFirstValue.Name = StringTable.StringTable.GetText(565110);
            this.txtFirstValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstValue.Size = new System.Drawing.Size(178, 21);
            this.txtFirstValue.TabIndex = 1;
            this.txtFirstValue.Text = "0";
            // 
            // lblSecondValueHint
            // 
            this.lblSecondValueHint.AutoSize = true;
            this.lblSecondValueHint.Location = new System.Drawing.Point(384, 85);
            this.lblSecondValueHint.Name = "lblSecondValueHint";
            this.lblSecondValueHint.Size = new System.Drawing.Size(112, 13);
            this.lblSecondValueHint.TabIndex = 58;
            this.lblSecondValueHint.Text = "(可為小數，至多4位)";
            // 
            // lblFirstValueHint
            // 
            this.lblFirstValueHint.AutoSize = true;
            this.lblFirstValueHint.Location = new System.Drawing.Point(384, 58);
            this.lblFirstValueHint.Name = "lblFirstValueHint";
            this.lblFirstValueHint.Size = new System.Drawing.Size(99, 13);
            this.lblFirstValueHint.TabIndex = 58;
            this.lblFirstValueHint.Text = "(為正整數，至多8位)";
            // 
            // lblProductHint
            // 
            this.lblProductHint.AutoSize = true;
            this.lblProductHint.Location = new System.Drawing.Point(384, 31);
            this.lblProductHint.Name = "lblProductHint";
            this.lblProductHint.Size = new System.Drawing.Size(45, 13);
            this.lblProductHint.TabIndex = 10;
            this.lblProductHint.Text = "(必須選)";
            // 
            // validator
            // 
            this.validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
            // 
            // ProductEditFilterForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(532, 274);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpCondition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductEditFilterForm";
            this.Text = "產品庫存查詢";
            this.Load += new System.EventHandler(this.ProductEditFilterForm_Load);
            this.grpCondition.ResumeLayout(false);
            this.grpCondition.PerformLayout();
            this.ResumeLayout(false);

    }

    private void btnOK_Click(object a, EventArgs c)
        {
            // Purpose : 確定事件
            if (this.validator.Validate())
            {
                double Min = double.Parse(this.txtFirstValue.Text);
                double Max = double.Parse(this.txtSecondValue.Text);

                Utils.OpenConnection();
                string text1 = StringTable.StringTable.GetText(564254);
                OleDbCommand command1 = new OleDbCommand(text1, Common.AccessDatabase.connection);
                command1.Parameters.AddWithValue(StringTable.StringTable.GetText(564996), Min);
                command1.Parameters.AddWithValue(StringTable.StringTable.GetText(565032), Max);
                command1.Parameters.AddWithValue(StringTable.StringTable.GetText(565070), this.txtNotes.Text);
                command1.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), User.CurrentUser.ID);
                command1.Parameters.AddWithValue(StringTable.StringTable.GetText(81478), this.products[this.cboProduct.SelectedIndex].Id);
                command1.ExecuteNonQuery();
                Common.AccessDatabase.connection.Close();
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void validator_ValidatePro(object a, ValidateProEventArgs c)
        {
            // Purpose : 驗證資料
            if (c.Control.Name == StringTable.StringTable.GetText(542502))
            {
                c.PerformDefault = false;
                if (this.cboProduct.Text == "")
                {
                    c.ErrorString = StringTable.StringTable.GetText(424794);
                    c.ValidateOK = false;
                }
                else if (this.cboProduct.SelectedIndex == -1)
                {
                    c.ErrorString = StringTable.StringTable.GetText(424862);
                    c.ValidateOK = false;
                }
            }
            else if (c.Control.Name == StringTable.StringTable.GetText(565110))
            {
                c.PerformDefault = false;
                if (this.txtFirstValue.Text == "")
                {
                    c.ErrorString = StringTable.StringTable.GetText(424794);
                    c.ValidateOK = false;
                }
                else
                {
                    double result = 0;
                    if (!double.TryParse(this.txtFirstValue.Text, out result))
                    {
                        c.ErrorString = StringTable.StringTable.GetText(563858);
                        c.ValidateOK = false;
                    }
                }
            }
            else if (c.Control.Name == StringTable.StringTable.GetText(565136))
            {
                c.PerformDefault = false;
                if (this.txtSecondValue.Text == "")
                {
                    c.ErrorString = StringTable.StringTable.GetText(424794);
                    c.ValidateOK = false;
                }
                else
                {
                    double result = 0;
                    if (!double.TryParse(this.txtSecondValue.Text, out result))
                    {
                        c.ErrorString = StringTable.StringTable.GetText(563858);
                        c.ValidateOK = false;
                    }
                }
            }
        }

        private void cboProduct_SelectedIndexChanged(object a, EventArgs c)
        {
            // Purpose : ComboBx選擇事件
            if (this.cboProduct.SelectedIndex != -1)
            {
                this.txtFirstValue.Text = this.products[this.cboProduct.SelectedIndex].FirstValue.ToString();
                this.txtSecondValue.Text = this.products[this.cboProduct.SelectedIndex].SecondValue.ToString();
                this.txtNotes.Text = this.products[this.cboProduct.SelectedIndex].Notes;
            }
        }
        
        // Nested Types
        private struct ProductItem
        {
            public int Id;
            public string DisplayName;
            public double FirstValue;
            public double SecondValue;
            public string Notes;
            public override string ToString()
            {
                return this.DisplayName;
            }
        }
    }
}
