using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DalroTor.Framework
{
    /// <summary>
    /// Changes the password of one user (MainForm.ChangeUserPassword for the user logged in,
    /// UserListForm for the selected one): the new password, typed twice, goes to the user's
    /// SystemUser row, the row LoginForm checks.
    /// </summary>
    public class UserPassForm : ValdaLor.Forms.LocalForm
    {
        private readonly int userId;
        private Label userLabel;
        private TextBox txtPassword;
        private TextBox txtRepeat;
        private Button btnOK;
        private Button btnCancel;

        public UserPassForm(int userId)
        {
            // Load runs at first show, after userId is set below.
            InitializeComponent();
            this.userId = userId;
        }

        private void UserPassForm_Load(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT UserName FROM SystemUser WHERE IDSystemUser = @ID", AccessDatabase.connection);
            command.Parameters.AddWithValue("@ID", userId);
            // With no row for this ID, ExecuteScalar returns null and the label shows the prefix
            // alone.
            userLabel.Text = "کاربر: " + command.ExecuteScalar();
            AccessDatabase.connection.Close();
        }

        private void OKClick(object sender, EventArgs e)
        {
            // Both boxes are trimmed, so outer spaces are never stored and a password of only
            // spaces counts as empty.
            string password = txtPassword.Text.Trim();
            if (password == "")
            {
                MessageBoxFa.Show("رمز عبور جدید را وارد نمایید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (password != txtRepeat.Text.Trim())
            {
                MessageBoxFa.Show("رمز عبور و تکرار آن یکسان نیستند", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("UPDATE SystemUser SET [Password] = @Password WHERE IDSystemUser = @ID", AccessDatabase.connection);
            // OleDb binds parameters by position, not by name, so these two must stay in the order
            // they appear in the SQL.
            command.Parameters.AddWithValue("@Password", password);
            command.Parameters.AddWithValue("@ID", userId);
            command.ExecuteNonQuery();
            AccessDatabase.connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            userLabel = new Label { AutoSize = true, Location = new System.Drawing.Point(12, 12) };
            txtPassword = new TextBox { Name = "txtPassword", PasswordChar = '*', Location = new System.Drawing.Point(12, 40), Width = 160 };
            txtRepeat = new TextBox { Name = "txtRepeat", PasswordChar = '*', Location = new System.Drawing.Point(12, 70), Width = 160 };
            btnOK = new Button { Text = "تایید", Location = new System.Drawing.Point(12, 106) };
            btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(97, 106) };
            btnOK.Click += OKClick;
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                userLabel, txtPassword, txtRepeat, btnOK, btnCancel,
                new Label { Text = "رمز عبور جدید", AutoSize = true, Location = new System.Drawing.Point(185, 43) },
                new Label { Text = "تکرار رمز عبور", AutoSize = true, Location = new System.Drawing.Point(185, 73) }
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(290, 142);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "UserPassForm";
            Text = "تغییر رمز عبور";
            Load += UserPassForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
