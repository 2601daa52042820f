using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Framework
{
    /// <summary>
    /// Adds (id -1) or edits a bank account for BankECListForm: its name and account number in the
    /// Bank table, which the sell form offers as the paying bank.
    /// </summary>
    public class BankECAddForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// 0 or less while adding. After a save it holds the new BankID.
        /// </summary>
        private int bankId;
        private TextBox txtName;
        private TextBox txtAccount;
        private Button btnOK;
        private Button btnCancel;

        public BankECAddForm(int id)
        {
            InitializeComponent();
            bankId = id;
        }

        private void BankECAddForm_Load(object sender, EventArgs e)
        {
            // A new account has nothing to load.
            if (bankId <= 0)
                return;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT BankName, BankAccount FROM Bank WHERE BankID = @BankID", AccessDatabase.connection);
            command.Parameters.AddWithValue("@BankID", bankId);
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                txtName.Text = reader["BankName"].ToString();
                txtAccount.Text = reader["BankAccount"].ToString();
            }
            reader.Close();
            AccessDatabase.connection.Close();
        }

        private void OKClick(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name == "")
            {
                MessageBoxFa.Show("نام بانک را وارد نمایید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Checked with the trimmed name, so names that differ only in outer spaces count as
            // the same.
            if (AccessDatabase.RecordExists("Bank", "BankName", name, "BankID", bankId))
            {
                MessageBoxFa.Show("این نام بانک قبلا ثبت شده است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand command;
            if (bankId <= 0)
            {
                object max = new OleDbCommand("SELECT MAX(BankID) FROM Bank", AccessDatabase.connection).ExecuteScalar();
                // An empty table returns DBNull, which gives 1. Otherwise the id is one past the
                // maximum, so 4 gives 5.
                bankId = max is int last ? last + 1 : 1;
                command = new OleDbCommand("INSERT INTO Bank (BankName, BankAccount, BankID) VALUES (@BankName, @BankAccount, @BankID)", AccessDatabase.connection);
            }
            else
            {
                command = new OleDbCommand("UPDATE Bank SET BankName = @BankName, BankAccount = @BankAccount WHERE BankID = @BankID", AccessDatabase.connection);
            }
            // Both commands take these three parameters in this order, because OleDb binds them by
            // position and ignores the names.
            command.Parameters.AddWithValue("@BankName", name);
            command.Parameters.AddWithValue("@BankAccount", txtAccount.Text.Trim());
            command.Parameters.AddWithValue("@BankID", bankId);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtName = new TextBox { Name = "txtName", Location = new System.Drawing.Point(12, 15), Width = 200 };
            txtAccount = new TextBox { Name = "txtAccount", Location = new System.Drawing.Point(12, 45), Width = 200 };
            btnOK = new Button { Text = "تایید", Location = new System.Drawing.Point(12, 82) };
            btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(97, 82) };
            btnOK.Click += OKClick;
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                txtName, txtAccount, btnOK, btnCancel,
                new Label { Text = "نام بانک", AutoSize = true, Location = new System.Drawing.Point(225, 18) },
                new Label { Text = "شماره حساب", AutoSize = true, Location = new System.Drawing.Point(225, 48) }
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(320, 118);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "BankECAddForm";
            Text = "حساب بانکی";
            Load += BankECAddForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
