using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Backup
{
    /// <summary>
    /// Manual backup: copies the database file into the folder the user picks, kept as the
    /// ManualBackupPath setting (empty: the default backup folder).
    /// </summary>
    public class BackupForm : LocalForm
    {
        private Label lblPath;
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnBackup;
        private Button btnClose;
        private FolderBrowserDialog folderDialog;

        public BackupForm()
        {
            InitializeComponent();
        }

        private void BackupForm_Load(object sender, EventArgs e)
        {
            txtPath.Text = AccessDatabase.ReadSetting("ManualBackupPath");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (folderDialog.ShowDialog() == DialogResult.OK)
                txtPath.Text = folderDialog.SelectedPath;
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            string folder = txtPath.Text.Trim();
            string copy;
            try
            {
                // The folder is saved before the backup is tried, so it is kept even when the copy
                // fails. An empty text stands for the default backup folder.
                AccessDatabase.SaveSetting("ManualBackupPath", folder);
                // This keeps the in-memory settings in step with the stored row, so code reading
                // Utils.DisplayData sees the new folder.
                Utils.DisplayData.ManualBackupPath = folder;
                copy = AccessDatabase.CreateBackup(AccessDatabase.LogKind.Manual, folder);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("پشتیبان گیری انجام نشد." + "\r\n" + ex.Message, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            MessageBoxFa.Show("فایل پشتیبان ذخیره شد:" + "\r\n" + copy, "پشتیبان گیری", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // Only a successful backup returns OK. A failure returns early and leaves the form
            // open.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lblPath = new Label { Text = "پوشه ذخیره فایل پشتیبان (خالی: پوشه پیش فرض):", AutoSize = true, Location = new Point(140, 16) };
            txtPath = new TextBox { Name = "txtPath", RightToLeft = RightToLeft.No, Location = new Point(96, 40), Size = new Size(312, 21) };
            btnBrowse = new Button { Name = "btnBrowse", Text = "انتخاب...", Location = new Point(12, 38), Size = new Size(78, 24) };
            btnBackup = new Button { Name = "btnBackup", Text = "پشتیبان گیری", Location = new Point(308, 78), Size = new Size(100, 26) };
            btnClose = new Button { Name = "btnClose", Text = "بستن", Location = new Point(202, 78), Size = new Size(100, 26) };
            folderDialog = new FolderBrowserDialog();
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnBackup.Click += new EventHandler(btnBackup_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { lblPath, txtPath, btnBrowse, btnBackup, btnClose });
            AcceptButton = btnBackup;
            CancelButton = btnClose;
            ClientSize = new Size(420, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "BackupForm";
            Text = "پشتیبان گیری";
            Load += new EventHandler(BackupForm_Load);
        }
    }
}
