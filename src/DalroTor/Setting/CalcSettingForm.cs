using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.SettingsUC;

namespace DalroTor.Setting
{
    /// <summary>
    /// Options of the holdings' profit calculation, kept in tbl_EC_Options (opt_ID 1) as
    /// "colouring$upper limit$lower limit$cost mode": whether rows are coloured by their profit
    /// percent, the percent at or above which a row is green and at or below which it is red, and
    /// which purchases price a holding (first in, average, last in).
    /// </summary>
    public class CalcSettingForm : LocalForm
    {
        private CheckBox chkColor;
        private NumericTextBox txtFirstLimit, txtSecondLimit;
        private ComboBox cmbCostMode;
        private Button btnOK, btnCancel;

        public CalcSettingForm()
        {
            InitializeComponent();
        }

        private void CalcSettingForm_Load(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT opt_PercentData FROM tbl_EC_Options WHERE opt_ID = 1", AccessDatabase.Connection);
            // The stored text must hold four '$'-separated fields (colouring, upper limit, lower
            // limit, cost mode), otherwise the indexing below throws.
            string[] data = command.ExecuteScalar().ToString().Split('$');
            AccessDatabase.Connection.Close();
            chkColor.Checked = data[0] == "1";
            txtFirstLimit.Text = data[1];
            txtSecondLimit.Text = data[2];
            // The list index is stored as the cost mode: 0 first in, 1 average, 2 last in. The
            // items must keep this order for stored values to keep their meaning.
            cmbCostMode.SelectedIndex = int.Parse(data[3]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The limits are written in the current culture, as the list parses them.
            string data = (chkColor.Checked ? "1" : "0") + "$" + txtFirstLimit.GetValue() + "$" + txtSecondLimit.GetValue() + "$" + cmbCostMode.SelectedIndex;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("UPDATE tbl_EC_Options SET opt_PercentData = ? WHERE opt_ID = 1", AccessDatabase.Connection);
            command.Parameters.AddWithValue("opt_PercentData", data);
            command.ExecuteNonQuery();
            AccessDatabase.Connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Designer

        private void InitializeComponent()
        {
            chkColor = new CheckBox();
            txtFirstLimit = new NumericTextBox();
            txtSecondLimit = new NumericTextBox();
            cmbCostMode = PageLayout.List("اولین خرید، اولین فروش", "میانگین قیمت خرید", "آخرین خرید، اولین فروش");
            btnOK = new Button();
            btnCancel = new Button();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Dock = DockStyle.Top;
            table.Height = 150;
            table.Padding = new Padding(8);
            chkColor.Text = "رنگ ردیف‌ها به درصد سود";
            txtFirstLimit.HasDecimal = txtSecondLimit.HasDecimal = true;
            txtFirstLimit.AcceptNegative = txtSecondLimit.AcceptNegative = true;
            PageLayout.AddRow(table, "", chkColor);
            PageLayout.AddRow(table, "سبز از درصد سود", txtFirstLimit);
            PageLayout.AddRow(table, "قرمز تا درصد سود", txtSecondLimit);
            PageLayout.AddRow(table, "قیمت تمام‌شده", cmbCostMode);

            btnOK.Location = new Point(96, 160);
            btnOK.Size = new Size(80, 28);
            btnOK.Text = "تأیید";
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(10, 160);
            btnCancel.Size = new Size(80, 28);
            btnCancel.Text = "انصراف";

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 200);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(table);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CalcSettingForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "تنظیمات محاسبه";
            Load += CalcSettingForm_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
