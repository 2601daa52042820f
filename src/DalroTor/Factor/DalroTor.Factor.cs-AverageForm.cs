/*
 * Dialog that projects what buying more of a holding would do: given the current count, buy total
 * and price, plus an extra purchase entered either as money or as quantity, it computes the new
 * totals and profit rate. The constructor fills the read-only boxes, and Load selects mode 0,
 * which fires the relabelling handler. The calculate button runs the validator, whose ValidatePro
 * event adds the price and amount checks, then derives and shows the results. The close button
 * returns Cancel.
 */
namespace DalroTor.Factor
{
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using StringTable;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class AverageForm : LocalForm
    {
        /// <summary>
        /// Owns the validator, so Dispose releases it with the form.
        /// </summary>
        private IContainer components = null;
        private Button closeButton;
        private GroupBox groupBox1;
        private NumericTextBox priceTextBox;
        private ComboBox modeComboBox;
        private Label label1;
        private NumericTextBox amountTextBox;
        private Label label10;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label11;
        private TextBox nameTextBox;
        private Button calculateButton;
        private Label label7;
        private TextBox profitRateTextBox;
        private TextBox totalCountTextBox;
        private TextBox resultTextBox;
        private TextBox countTextBox;
        private TextBox buyTextBox;
        private Label label14;
        private TextBox profitTextBox;
        private Label label16;
        private TextBox totalBuyTextBox;
        private ValidatorExtender validator;
        private Label label20;
        private Label label21;
        private List<int> itemIds = new List<int>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AverageForm(string name, string count, string buy, string price, string profit)
        {
            // Must run first, because the text boxes assigned below are created there.
            InitializeComponent();
            nameTextBox.Text = name;
            // double.Parse throws on text that is not a number, so callers must pass numeric
            // strings; profit is shown as given, unparsed.
            countTextBox.Text = Utils.ToNumberStringList(double.Parse(count), true);
            priceTextBox.Text = Utils.ToNumberStringList(double.Parse(price), true);
            buyTextBox.Text = Utils.ToNumberStringList(double.Parse(buy), true);
            profitTextBox.Text = profit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Cancel is set before Close, so a caller of ShowDialog gets Cancel from this button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AverageForm_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, so the labels get their mode-0 text
            // before first display.
            modeComboBox.SelectedIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculateButton_Click(object sender, EventArgs e)
        {
            // If a check fails, no result box is touched and the previous results stay on screen.
            if (!validator.Validate())
            {
                return;
            }

            double count = double.Parse(countTextBox.Text);
            double price = double.Parse(priceTextBox.Text);
            double buy = double.Parse(buyTextBox.Text);
            double amount;
            double quantity;
            double shown;

            // Mode 0 reads the input as money and derives quantity; mode 1 reads it as quantity
            // and derives money. For example, at price 50, money 1000 gives quantity 20, and
            // quantity 20 gives money 1000.
            switch (modeComboBox.SelectedIndex)
            {
                case 0:
                    amount = double.Parse(amountTextBox.Text);
                    quantity = amount / price;
                    shown = quantity;
                    break;
                case 1:
                    quantity = double.Parse(amountTextBox.Text);
                    amount = quantity * price;
                    shown = amount;
                    break;
                default:
                    // Reached only when nothing is selected (index -1).
                    return;
            }

            // Continuing the example with count 100 and buy 4000: totalCount 120, totalBuy 5000,
            // profit 120*50-5000 = 1000, rate 20.
            double totalCount = count + quantity;
            double totalBuy = buy + amount;
            double profit = totalCount * price - totalBuy;
            double rate = profit / totalBuy * 100d;

            resultTextBox.Text = Utils.ToNumberStringList(shown, true);
            totalCountTextBox.Text = Utils.ToNumberStringList(totalCount, true);
            totalBuyTextBox.Text = Utils.ToNumberStringList(totalBuy, true);
            profitRateTextBox.Text = rate.ToString(StringTable.GetText(469098));
            // When the formatted rate contains this table text, the box shows the replacement text
            // instead of the number.
            if (profitRateTextBox.Text.Contains(StringTable.GetText(445676)))
            {
                profitRateTextBox.Text = StringTable.GetText(445696);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void modeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swaps the captions of label10 (beside the input box) and label5 (beside the result
            // box) so each names the quantity its box holds in the chosen mode.
            switch (modeComboBox.SelectedIndex)
            {
                case 0:
                    label10.Text = StringTable.GetText(629126);
                    label5.Text = StringTable.GetText(629160);
                    break;
                case 1:
                    label10.Text = StringTable.GetText(629160);
                    label5.Text = StringTable.GetText(629126);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            // Controls are matched by the Name set in InitializeComponent from the same table
            // entries. PerformDefault is turned off so only these checks apply. A zero price is
            // rejected because mode 0 divides by it.
            if (e.Control.Name == StringTable.GetText(629190))
            {
                e.PerformDefault = false;
                if (priceTextBox.Text == "")
                {
                    e.ErrorString = StringTable.GetText(424794);
                    e.ValidateOK = false;
                }
                else if (double.Parse(priceTextBox.Text) == 0d)
                {
                    e.ErrorString = StringTable.GetText(424862);
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == StringTable.GetText(629218))
            {
                e.PerformDefault = false;
                if (amountTextBox.Text == "")
                {
                    e.ErrorString = StringTable.GetText(424794);
                    e.ValidateOK = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls, names them from the string table, marks the price and
        /// amount boxes as required for the validator, and wires the click, mode, validation and
        /// Load handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AverageForm));
            this.closeButton = new Button();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.calculateButton = new Button();
            this.modeComboBox = new ComboBox();
            this.label1 = new Label();
            this.amountTextBox = new NumericTextBox();
            this.priceTextBox = new NumericTextBox();
            this.label3 = new Label();
            this.label10 = new Label();
            this.label16 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label14 = new Label();
            this.label11 = new Label();
            this.profitRateTextBox = new TextBox();
            this.totalBuyTextBox = new TextBox();
            this.totalCountTextBox = new TextBox();
            this.resultTextBox = new TextBox();
            this.profitTextBox = new TextBox();
            this.countTextBox = new TextBox();
            this.buyTextBox = new TextBox();
            this.nameTextBox = new TextBox();
            this.validator = new ValidatorExtender(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Location = new Point(615, 319);
            this.closeButton.Name = StringTable.GetText(33302);
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = StringTable.GetText(33324);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.calculateButton);
            this.groupBox1.Controls.Add(this.modeComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.amountTextBox);
            this.groupBox1.Controls.Add(this.priceTextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.profitRateTextBox);
            this.groupBox1.Controls.Add(this.totalBuyTextBox);
            this.groupBox1.Controls.Add(this.totalCountTextBox);
            this.groupBox1.Controls.Add(this.resultTextBox);
            this.groupBox1.Controls.Add(this.profitTextBox);
            this.groupBox1.Controls.Add(this.countTextBox);
            this.groupBox1.Controls.Add(this.buyTextBox);
            this.groupBox1.Controls.Add(this.nameTextBox);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = StringTable.GetText(3032);
            this.groupBox1.Size = new Size(678, 301);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.GetText(629234);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.BackColor = Color.Silver;
            this.label2.Location = new Point(39, 141);
            this.label2.Name = StringTable.GetText(2862);
            this.label2.Size = new Size(600, 3);
            this.label2.TabIndex = 86;
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // calculateButton
            // 
            this.calculateButton.Font = new Font(StringTable.GetText(3106), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.calculateButton.Location = new Point(375, 228);
            this.calculateButton.Name = StringTable.GetText(629262);
            this.calculateButton.Size = new Size(165, 50);
            this.calculateButton.TabIndex = 8;
            this.calculateButton.Text = StringTable.GetText(629284);
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.Click += new EventHandler(this.calculateButton_Click);
            // 
            // modeComboBox
            // 
            this.modeComboBox.AccessibleName = StringTable.GetText(629310);
            this.modeComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Items.AddRange(new object[] {
                StringTable.GetText(629352),
                StringTable.GetText(629384)});
            this.modeComboBox.Location = new Point(375, 176);
            this.modeComboBox.Name = StringTable.GetText(629412);
            this.modeComboBox.Size = new Size(165, 21);
            this.modeComboBox.TabIndex = 6;
            this.modeComboBox.SelectedIndexChanged += new EventHandler(this.modeComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(546, 179);
            this.label1.Name = StringTable.GetText(559588);
            this.label1.Size = new Size(113, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = StringTable.GetText(629428);
            // 
            // amountTextBox
            // 
            this.amountTextBox.AcceptNegative = false;
            this.amountTextBox.AccessibleName = StringTable.GetText(629352);
            this.amountTextBox.Format = StringTable.GetText(10904);
            this.amountTextBox.HasDecimal = true;
            this.amountTextBox.Location = new Point(375, 203);
            this.amountTextBox.MaxLength = 17;
            this.amountTextBox.Name = StringTable.GetText(629218);
            this.validator.SetRequired(this.amountTextBox, true);
            this.amountTextBox.RightToLeft = RightToLeft.No;
            this.amountTextBox.Size = new Size(165, 21);
            this.amountTextBox.TabIndex = 7;
            this.amountTextBox.Text = StringTable.GetText(2362);
            // 
            // priceTextBox
            // 
            this.priceTextBox.AcceptNegative = false;
            this.priceTextBox.AccessibleName = StringTable.GetText(629472);
            this.priceTextBox.Format = StringTable.GetText(10904);
            this.priceTextBox.HasDecimal = true;
            this.priceTextBox.Location = new Point(75, 62);
            this.priceTextBox.MaxLength = 17;
            this.priceTextBox.Name = StringTable.GetText(629190);
            this.validator.SetRequired(this.priceTextBox, true);
            this.priceTextBox.RightToLeft = RightToLeft.No;
            this.priceTextBox.Size = new Size(165, 21);
            this.priceTextBox.TabIndex = 5;
            this.priceTextBox.Text = StringTable.GetText(2362);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(246, 260);
            this.label3.Name = StringTable.GetText(629496);
            this.label3.Size = new Size(115, 13);
            this.label3.TabIndex = 67;
            this.label3.Text = StringTable.GetText(629510);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(546, 206);
            this.label10.Name = StringTable.GetText(629560);
            this.label10.Size = new Size(80, 13);
            this.label10.TabIndex = 69;
            this.label10.Text = StringTable.GetText(629126);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(246, 233);
            this.label16.Name = StringTable.GetText(629576);
            this.label16.Size = new Size(107, 13);
            this.label16.TabIndex = 67;
            this.label16.Text = StringTable.GetText(629590);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(246, 206);
            this.label4.Name = StringTable.GetText(629634);
            this.label4.Size = new Size(88, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = StringTable.GetText(629648);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(246, 179);
            this.label5.Name = StringTable.GetText(629684);
            this.label5.Size = new Size(72, 13);
            this.label5.TabIndex = 67;
            this.label5.Text = StringTable.GetText(629160);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(246, 65);
            this.label6.Name = StringTable.GetText(2904);
            this.label6.Size = new Size(66, 13);
            this.label6.TabIndex = 69;
            this.label6.Text = StringTable.GetText(629698);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(546, 65);
            this.label7.Name = StringTable.GetText(10742);
            this.label7.Size = new Size(88, 13);
            this.label7.TabIndex = 67;
            this.label7.Text = StringTable.GetText(629724);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(246, 38);
            this.label8.Name = StringTable.GetText(2820);
            this.label8.Size = new Size(89, 13);
            this.label8.TabIndex = 67;
            this.label8.Text = StringTable.GetText(629758);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(546, 92);
            this.label9.Name = StringTable.GetText(2474);
            this.label9.Size = new Size(107, 13);
            this.label9.TabIndex = 68;
            this.label9.Text = StringTable.GetText(629794);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(336, 92);
            this.label20.Name = StringTable.GetText(13620);
            this.label20.Size = new Size(33, 13);
            this.label20.TabIndex = 67;
            this.label20.Text = StringTable.GetText(69108);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(36, 65);
            this.label21.Name = StringTable.GetText(2770);
            this.label21.Size = new Size(33, 13);
            this.label21.TabIndex = 67;
            this.label21.Text = StringTable.GetText(69108);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(51, 38);
            this.label14.Name = StringTable.GetText(14048);
            this.label14.Size = new Size(18, 13);
            this.label14.TabIndex = 67;
            this.label14.Text = StringTable.GetText(629836);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(546, 38);
            this.label11.Name = StringTable.GetText(13652);
            this.label11.Size = new Size(45, 13);
            this.label11.TabIndex = 67;
            this.label11.Text = StringTable.GetText(542438);
            // 
            // profitRateTextBox
            // 
            this.profitRateTextBox.AccessibleName = StringTable.GetText(629842);
            this.profitRateTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.profitRateTextBox.Location = new Point(75, 257);
            this.profitRateTextBox.Name = StringTable.GetText(629890);
            this.profitRateTextBox.ReadOnly = true;
            this.profitRateTextBox.RightToLeft = RightToLeft.Yes;
            this.profitRateTextBox.Size = new Size(165, 21);
            this.profitRateTextBox.TabIndex = 12;
            this.profitRateTextBox.TextAlign = HorizontalAlignment.Center;
            // 
            // totalBuyTextBox
            // 
            this.totalBuyTextBox.AccessibleName = StringTable.GetText(629904);
            this.totalBuyTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.totalBuyTextBox.Location = new Point(75, 230);
            this.totalBuyTextBox.Name = StringTable.GetText(629946);
            this.totalBuyTextBox.ReadOnly = true;
            this.totalBuyTextBox.RightToLeft = RightToLeft.No;
            this.totalBuyTextBox.Size = new Size(165, 21);
            this.totalBuyTextBox.TabIndex = 11;
            // 
            // totalCountTextBox
            // 
            this.totalCountTextBox.AccessibleName = StringTable.GetText(629960);
            this.totalCountTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.totalCountTextBox.Location = new Point(75, 203);
            this.totalCountTextBox.Name = StringTable.GetText(629994);
            this.totalCountTextBox.ReadOnly = true;
            this.totalCountTextBox.RightToLeft = RightToLeft.No;
            this.totalCountTextBox.Size = new Size(165, 21);
            this.totalCountTextBox.TabIndex = 10;
            // 
            // resultTextBox
            // 
            this.resultTextBox.AccessibleName = StringTable.GetText(629384);
            this.resultTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.resultTextBox.Location = new Point(75, 176);
            this.resultTextBox.Name = StringTable.GetText(630008);
            this.resultTextBox.ReadOnly = true;
            this.resultTextBox.RightToLeft = RightToLeft.No;
            this.resultTextBox.Size = new Size(165, 21);
            this.resultTextBox.TabIndex = 9;
            // 
            // profitTextBox
            // 
            this.profitTextBox.AccessibleName = StringTable.GetText(630022);
            this.profitTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.profitTextBox.Location = new Point(75, 35);
            this.profitTextBox.Name = StringTable.GetText(630056);
            this.profitTextBox.ReadOnly = true;
            this.profitTextBox.Size = new Size(165, 21);
            this.profitTextBox.TabIndex = 4;
            this.profitTextBox.TextAlign = HorizontalAlignment.Center;
            // 
            // countTextBox
            // 
            this.countTextBox.AccessibleName = StringTable.GetText(630078);
            this.countTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.countTextBox.Location = new Point(375, 62);
            this.countTextBox.Name = StringTable.GetText(630110);
            this.countTextBox.ReadOnly = true;
            this.countTextBox.RightToLeft = RightToLeft.No;
            this.countTextBox.Size = new Size(165, 21);
            this.countTextBox.TabIndex = 1;
            // 
            // buyTextBox
            // 
            this.buyTextBox.AccessibleName = StringTable.GetText(630130);
            this.buyTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.buyTextBox.Location = new Point(375, 89);
            this.buyTextBox.Name = StringTable.GetText(565110);
            this.buyTextBox.ReadOnly = true;
            this.buyTextBox.RightToLeft = RightToLeft.No;
            this.buyTextBox.Size = new Size(165, 21);
            this.buyTextBox.TabIndex = 2;
            // 
            // nameTextBox
            // 
            this.nameTextBox.AccessibleName = StringTable.GetText(150892);
            this.nameTextBox.BackColor = Color.FromArgb(255, 255, 192);
            this.nameTextBox.Location = new Point(375, 35);
            this.nameTextBox.Name = StringTable.GetText(17044);
            this.nameTextBox.ReadOnly = true;
            this.nameTextBox.Size = new Size(165, 21);
            this.nameTextBox.TabIndex = 0;
            // 
            // validator
            // 
            this.validator.ValidatePro += new EventHandler<ValidateProEventArgs>(this.validator_ValidatePro);
            // 
            // AverageForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(702, 357);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.closeButton);
            this.Icon = (Icon)resources.GetObject(StringTable.GetText(27296));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(718, 395);
            this.Name = StringTable.GetText(630170);
            this.Text = StringTable.GetText(630196);
            this.Load += new EventHandler(this.AverageForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
