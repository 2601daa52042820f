using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Backup
{
    /// <summary>
    /// The start-up question when a backup is due and automatic backup is off: how many days
    /// have passed, and whether to back up now (into the folder of the backup settings).
    /// </summary>
    public class CheckBackupForm : LocalForm
    {
        private Label lblQuestion;
        private Button btnYes;
        private Button btnNo;

        public CheckBackupForm()
        {
            InitializeComponent();
        }

        private void CheckBackupForm_Load(object sender, EventArgs e)
        {
            lblQuestion.Text = AccessDatabase.GetLicenseStatus() + " روز از آخرین پشتیبان گیری گذشته است." + "\r\n" + "آیا اکنون از اطلاعات پشتیبان گرفته شود؟";
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            try
            {
                // No folder is passed here, unlike in BackupForm.
                AccessDatabase.CreateBackup(AccessDatabase.LogKind.Manual);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد." + "\r\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Yes is returned only after the backup succeeded. On failure the form stays open, so
            // the user can still answer No.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void InitializeComponent()
        {
            lblQuestion = new Label { Name = "lblQuestion", TextAlign = ContentAlignment.MiddleCenter, Location = new Point(12, 12), Size = new Size(336, 50) };
            btnYes = new Button { Name = "btnYes", Text = "بله", Location = new Point(184, 72), Size = new Size(80, 26) };
            btnNo = new Button { Name = "btnNo", Text = "خیر", Location = new Point(96, 72), Size = new Size(80, 26) };
            btnYes.Click += new EventHandler(btnYes_Click);
            btnNo.Click += new EventHandler(btnNo_Click);
            Controls.AddRange(new Control[] { lblQuestion, btnYes, btnNo });
            AcceptButton = btnYes;
            CancelButton = btnNo;
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "CheckBackupForm";
            Text = "پشتیبان گیری";
            Load += new EventHandler(CheckBackupForm_Load);
        }
    }
}
