using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Backup
{
    /// <summary>
    /// Empties the database for a fresh start: every table loses its rows except the settings,
    /// the users and their access, the registration and the log. The user confirms with a check
    /// box (not a message box); a backup is made first unless the user turns it off.
    /// </summary>
    public class DatabaseResetForm : LocalForm
    {
        /// <summary>
        /// These tables keep their rows; every other table is emptied. The match is an exact,
        /// case-sensitive string comparison.
        /// </summary>
        private static readonly string[] KeptTables =
        {
            "System", "SystemUser", "Setting", "AccessLevel", "بانک_پیامک", "سفارشی سازی ستون ها", "CustomSort",
            "CompanyInformation", "DataVersion", "Project", "SignDesc", "Display", "DisplayInfo", "Log",
            "tbl_EC_Options", "Users", "Permissions", "UserPower"
        };

        private Label lblWarning;
        private CheckBox chkBackup;
        private CheckBox chkConfirm;
        private Button btnReset;
        private Button btnClose;

        public DatabaseResetForm()
        {
            InitializeComponent();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // The backup comes before any delete, so if it throws, nothing is deleted.
                if (chkBackup.Checked)
                    AccessDatabase.CreateBackup(AccessDatabase.LogKind.Reset);
                foreach (string table in AccessDatabase.ListTableNames(AccessDatabase.connection))
                {
                    // Each table is emptied by its own statement. A failure midway leaves the
                    // earlier tables already empty and shows the error.
                    if (Array.IndexOf(KeptTables, table) < 0)
                        AccessDatabase.ExecuteNonQuery2("DELETE FROM [" + table + "]");
                }
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پاک کردن اطلاعات انجام نشد." + "\r\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            MessageBoxFa.Show("اطلاعات بانک پاک شد.", "پاک کردن بانک اطلاعات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void chkConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // The reset button stays disabled until the confirm box is ticked, and goes off again
            // if the box is cleared.
            btnReset.Enabled = chkConfirm.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lblWarning = new Label { Text = "با این کار همه اطلاعات ثبت شده (اشخاص، کالاها، فاکتورها، دریافت و پرداخت ها، یادآوری ها و ...) پاک می شود. تنظیمات و کاربران باقی می مانند.", ForeColor = Color.DarkRed, Location = new Point(12, 12), Size = new Size(356, 48) };
            chkBackup = new CheckBox { Name = "chkBackup", Text = "پیش از پاک کردن، پشتیبان گرفته شود", AutoSize = true, Checked = true, Location = new Point(150, 66) };
            chkConfirm = new CheckBox { Name = "chkConfirm", Text = "پاک شدن همه اطلاعات را تأیید می کنم", AutoSize = true, Location = new Point(150, 90) };
            btnReset = new Button { Name = "btnReset", Text = "پاک کردن", Enabled = false, Location = new Point(268, 122), Size = new Size(100, 26) };
            btnClose = new Button { Name = "btnClose", Text = "بستن", Location = new Point(162, 122), Size = new Size(100, 26) };
            chkConfirm.CheckedChanged += new EventHandler(chkConfirm_CheckedChanged);
            btnReset.Click += new EventHandler(btnReset_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { lblWarning, chkBackup, chkConfirm, btnReset, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(380, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DatabaseResetForm";
            Text = "پاک کردن بانک اطلاعات";
        }
    }
}
