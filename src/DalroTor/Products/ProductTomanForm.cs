/*
 * A dialog that reads and edits one conversion rate stored on the Product row whose Code is 9999.
 * The column holds the reciprocal of what the user types. Load shows 1 divided by the stored
 * ToToman, and Execute stores 1 divided by the entered number, so a stored 0.0001 appears as 10000
 * and typing 10000 writes 0.0001 back. Execute writes only after the validator accepts the rate
 * box, and each database step opens the shared connection through Utils and closes it afterward.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Products
{
    /// <summary>
    ///   فرم وارد کردن نرخ تبدیل به تومان
    /// </summary>
    public class ProductTomanForm : LocalForm
    {
        #region منوهای کنترل های فرمی

        /// <summary>
        /// Container that owns non-control components such as the validator extender; it is
        /// released in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Marks rateTextBox as required and raises ValidatePro so the form can add its own numeric
        /// checks.
        /// </summary>
        private ValidatorExtender validatorExtender;
        private GroupBox rateGroupBox;
        private Label productLabel;
        private Label rateLabel;
        private Label unitLabel;

        #region دکمه ها
        private Button executeButton;
        private Button cancelButton;
        #endregion

        #region لیست ها
        #endregion

        #region کادرهای متنی
        /// <summary>
        /// Read-only display field whose text is set at design time and is not read or written by
        /// any handler.
        /// </summary>
        private TextBox productTextBox;
        private NumericTextBox rateTextBox;
        #endregion

        #region ادیت لیست ها
        #endregion

        #region جداول
        #endregion

        #region گزارشها
        #endregion

        #region راهنماینده ها
        #endregion

        #region گزارشگرها
        #endregion

        #region بروزکننده ها
        #endregion

        #endregion

        #region منوها

        #endregion

        #region رخدادهای فرم

        #region بار شدن فرم
        private void ProductTomanForm_Load(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            string query = "SELECT ToToman FROM Product WHERE Code = 9999";
            OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            // When no matching row exists, the rate box keeps its design-time text.
            if (reader.HasRows)
            {
                reader.Read();
                // Inverts the stored value for display; save applies the same inversion, so an
                // unchanged value round-trips to the original number.
                double rate = 1 / double.Parse(reader[StringTable.StringTable.GetText(462818)].ToString());
                rateTextBox.Text = Utils.ToNumberStringList(rate, true);
            }
            reader.Close();
            AccessDatabase.Connection.Close();
        }

        #endregion

        #region کیبورد
        #endregion

        #region ماوس
        #endregion

        #region کلیک
        #endregion

        #endregion

        #region متدهای رویدادهای همگانی
        #endregion

        #region متدهای کمکی (راهکارها)
        #endregion

        #region رخدادها

        /// <summary>
        ///   رخداد کلیک برروی دکمه‌ی لغو کردن
        /// </summary>
        private void DialogReturnNo_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult and the form's CancelButton setting also map a click
            // or Esc to Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        ///   رخداد کلیک بر روی دکمه‌ی اجرای فرمان فرم
        /// </summary>
        private void Execute_Click(object sender, EventArgs e)
        {
            // Validate must succeed first, so the ValidatePro handler has already rejected empty
            // and non-numeric text before the parse below.
            if (validatorExtender.Validate())
            {
                double rate = 1 / double.Parse(rateTextBox.Text);
                Utils.OpenConnection();
                string query = "UPDATE [Product] SET ToToman = ?, ModifyUser = ?, ModifyDate = GETDATE() WHERE Code = 9999";
                OleDbCommand command = new OleDbCommand(query, AccessDatabase.Connection);
                // OleDb binds ? placeholders by position, so these two parameters must stay in the
                // same order as ToToman and ModifyUser in the query; their names play no part in
                // matching.
                command.Parameters.AddWithValue(StringTable.StringTable.GetText(563808), rate);
                command.Parameters.AddWithValue(StringTable.StringTable.GetText(163652), User.CurrentUser.ID);
                command.ExecuteNonQuery();
                AccessDatabase.Connection.Close();
                // OK tells the caller that a new rate was saved.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        ///   رخداد اعتبارسنجی فرم
        /// </summary>
        private void ValidatorExtender_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Compares against the same string-table key assigned to rateTextBox.Name, so only the
            // rate box gets these checks.
            if (e.Control.Name == StringTable.StringTable.GetText(563838))
            {
                e.PerformDefault = false;
                if (rateTextBox.Text == "")
                {
                    e.ErrorString = StringTable.StringTable.GetText(424794);
                    e.ValidateOK = false;
                }
                else if (!double.TryParse(rateTextBox.Text, out _))
                {
                    // Present but unparseable text is rejected; a valid number leaves ValidateOK
                    // unchanged.
                    e.ErrorString = StringTable.StringTable.GetText(563858);
                    e.ValidateOK = false;
                }
            }
        }

        #endregion

        #region اعلان
        #endregion

        #region خصوصیات

        #endregion

        #region پیاده سازی واسط 
        #endregion

        #region سازنده و مخرب
        public ProductTomanForm() => InitializeComponent();

        /// <summary>
        /// Disposing components also releases the validator extender, which was created inside that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProductTomanForm));
            executeButton = new Button();
            cancelButton = new Button();
            rateGroupBox = new GroupBox();
            unitLabel = new Label();
            rateLabel = new Label();
            rateTextBox = new NumericTextBox();
            productLabel = new Label();
            productTextBox = new TextBox();
            validatorExtender = new ValidatorExtender(components);
            rateGroupBox.SuspendLayout();
            SuspendLayout();

            executeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            executeButton.Location = new Point(206, 133);
            executeButton.Name = StringTable.StringTable.GetText(2992);
            executeButton.Size = new Size(75, 23);
            executeButton.TabIndex = 11;
            executeButton.Text = StringTable.StringTable.GetText(33292);
            executeButton.UseVisualStyleBackColor = true;
            executeButton.Click += new EventHandler(Execute_Click);

            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(287, 133);
            cancelButton.Name = StringTable.StringTable.GetText(33302);
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 12;
            cancelButton.Text = StringTable.StringTable.GetText(33324);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(DialogReturnNo_Click);

            rateGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rateGroupBox.Controls.Add(unitLabel);
            rateGroupBox.Controls.Add(rateLabel);
            rateGroupBox.Controls.Add(rateTextBox);
            rateGroupBox.Controls.Add(productLabel);
            rateGroupBox.Controls.Add(productTextBox);
            rateGroupBox.Location = new Point(12, 12);
            rateGroupBox.Name = StringTable.StringTable.GetText(3692);
            rateGroupBox.Size = new Size(350, 115);
            rateGroupBox.TabIndex = 10;
            rateGroupBox.TabStop = false;
            rateGroupBox.Text = StringTable.StringTable.GetText(563924);

            unitLabel.AutoSize = true;
            unitLabel.Location = new Point(41, 67);
            unitLabel.Name = StringTable.StringTable.GetText(2904);
            unitLabel.Size = new Size(43, 13);
            unitLabel.TabIndex = 58;
            unitLabel.Text = StringTable.StringTable.GetText(69120);

            rateLabel.AutoSize = true;
            rateLabel.Location = new Point(261, 67);
            rateLabel.Name = StringTable.StringTable.GetText(2862);
            rateLabel.Size = new Size(37, 13);
            rateLabel.TabIndex = 58;
            rateLabel.Text = StringTable.StringTable.GetText(563950);

            rateTextBox.AcceptNegative = false;
            rateTextBox.AccessibleName = StringTable.StringTable.GetText(151522);
            rateTextBox.Format = StringTable.StringTable.GetText(10904);
            rateTextBox.HasDecimal = true;
            rateTextBox.Location = new Point(90, 64);
            rateTextBox.MaxLength = 17;
            rateTextBox.Name = StringTable.StringTable.GetText(563838);
            validatorExtender.SetRequired(rateTextBox, true);
            rateTextBox.RightToLeft = RightToLeft.No;
            rateTextBox.Size = new Size(165, 21);
            rateTextBox.TabIndex = 2;
            rateTextBox.Text = StringTable.StringTable.GetText(2362);

            productLabel.AutoSize = true;
            productLabel.Location = new Point(261, 40);
            productLabel.Name = StringTable.StringTable.GetText(13652);
            productLabel.Size = new Size(38, 13);
            productLabel.TabIndex = 10;
            productLabel.Text = StringTable.StringTable.GetText(542460);

            productTextBox.AccessibleName = StringTable.StringTable.GetText(541982);
            productTextBox.BackColor = Color.FromArgb(255, 255, 192);
            productTextBox.Location = new Point(90, 37);
            productTextBox.Name = StringTable.StringTable.GetText(17044);
            productTextBox.ReadOnly = true;
            productTextBox.Size = new Size(165, 21);
            productTextBox.TabIndex = 1;
            productTextBox.Text = StringTable.StringTable.GetText(69108);

            validatorExtender.ValidatePro += new EventHandler<ValidateProEventArgs>(ValidatorExtender_ValidatePro);

            AcceptButton = executeButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(374, 168);
            Controls.Add(executeButton);
            Controls.Add(cancelButton);
            Controls.Add(rateGroupBox);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject(StringTable.StringTable.GetText(27296));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.StringTable.GetText(563964);
            Text = StringTable.StringTable.GetText(564000);
            Load += new EventHandler(ProductTomanForm_Load);
            rateGroupBox.ResumeLayout(false);
            rateGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
