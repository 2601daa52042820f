using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace DalroTor.Backup
{
    /// <summary>
    /// The automatic backup settings: the Setting row Backup, "auto#days#folder". With auto on,
    /// a backup is made on closing once the days have passed (AccessDatabase.RunAutoBackup);
    /// with it off, the start-up asks (CheckBackupForm).
    /// </summary>
    public class AutoBackupForm : LocalForm
    {
        private CheckBox chkAuto;
        private Label lblDays;
        private NumericUpDown numDays;
        private Label lblPath;
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnSave;
        private Button btnCancel;
        private FolderBrowserDialog folderDialog;

        public AutoBackupForm()
        {
            InitializeComponent();
        }

        private void AutoBackupForm_Load(object sender, EventArgs e)
        {
            // Missing parts fall back to defaults: auto off, 1 day, empty folder. "True#7#" reads
            // as auto on, every 7 days, default folder.
            string[] value = AccessDatabase.ReadSetting("Backup").Split('#');
            bool auto;
            int days;
            chkAuto.Checked = bool.TryParse(value[0], out auto) && auto;
            // The stored days are clamped to 1..365, because NumericUpDown throws for a value
            // outside its Minimum and Maximum. A stored 500 shows as 365, and 0 shows as 1.
            numDays.Value = value.Length > 1 && int.TryParse(value[1], out days) ? Math.Max(1, Math.Min(days, 365)) : 1;
            txtPath.Text = value.Length > 2 ? value[2] : "";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (folderDialog.ShowDialog() == DialogResult.OK)
                txtPath.Text = folderDialog.SelectedPath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DisplayInfo settings = Utils.DisplayData;
            settings.BackupAuto = chkAuto.Checked;
            settings.BackupDays = (int)numDays.Value;
            // An empty folder means the default backup folder, as the label says.
            settings.BackupPath = txtPath.Text.Trim();
            // A bool concatenates as "True" or "False", which bool.TryParse reads back on load.
            AccessDatabase.SaveSetting("Backup", settings.BackupAuto + "#" + settings.BackupDays + "#" + settings.BackupPath);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            chkAuto = new CheckBox { Name = "chkAuto", Text = "پشتیبان گیری خودکار هنگام خروج از برنامه", AutoSize = true, Location = new Point(160, 14) };
            lblDays = new Label { Text = "فاصله پشتیبان گیری (روز):", AutoSize = true, Location = new Point(270, 46) };
            numDays = new NumericUpDown { Name = "numDays", Minimum = 1, Maximum = 365, Value = 1, Location = new Point(190, 44), Size = new Size(70, 21) };
            lblPath = new Label { Text = "پوشه پشتیبان (خالی: پوشه پیش فرض):", AutoSize = true, Location = new Point(214, 76) };
            txtPath = new TextBox { Name = "txtPath", RightToLeft = RightToLeft.No, Location = new Point(96, 98), Size = new Size(312, 21) };
            btnBrowse = new Button { Name = "btnBrowse", Text = "انتخاب...", Location = new Point(12, 96), Size = new Size(78, 24) };
            btnSave = new Button { Name = "btnSave", Text = "ذخیره", Location = new Point(318, 136), Size = new Size(90, 26) };
            btnCancel = new Button { Name = "btnCancel", Text = "انصراف", Location = new Point(222, 136), Size = new Size(90, 26) };
            folderDialog = new FolderBrowserDialog();
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { chkAuto, lblDays, numDays, lblPath, txtPath, btnBrowse, btnSave, btnCancel });
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 174);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "AutoBackupForm";
            Text = "تنظیمات پشتیبان گیری خودکار";
            Load += new EventHandler(AutoBackupForm_Load);
        }
    }
}
