using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace DalroTor.Backup
{
    /// <summary>
    /// The web backup settings (the Setting row WebBackup, thirteen fields as DisplayInfo reads
    /// them: auto, days, type 0 = FTP / 1 = e-mail, FTP server, user, password, mail server, port,
    /// SSL, mail user, password, sender, receiver) and a send-now through WebBackupLoadingForm.
    /// </summary>
    public class WebBackupForm : LocalForm
    {
        private CheckBox chkAuto;
        private Label lblDays;
        private NumericUpDown numDays;
        private RadioButton rdoFtp;
        private RadioButton rdoMail;
        private GroupBox grpFtp;
        private TextBox txtFtpServer;
        private TextBox txtFtpUser;
        private TextBox txtFtpPass;
        private GroupBox grpMail;
        private TextBox txtMailServer;
        private NumericUpDown numPort;
        private CheckBox chkSsl;
        private TextBox txtMailUser;
        private TextBox txtMailPass;
        private TextBox txtSender;
        private TextBox txtReceiver;
        private Button btnSave;
        private Button btnSend;
        private Button btnClose;

        public WebBackupForm()
        {
            InitializeComponent();
        }

        private void WebBackupForm_Load(object sender, EventArgs e)
        {
            // The fields are joined by Utils.SepRows[0] in btnSave_Click. A row with fewer than
            // thirteen fields, unset or malformed, leaves the form's defaults.
            string[] value = AccessDatabase.ReadSetting("WebBackup").Split(Utils.SepRows, StringSplitOptions.None);
            if (value.Length < 13)
                return;
            bool flag;
            int number;
            // A value that fails to parse falls back to the default: off, one day, port 587, no
            // SSL.
            chkAuto.Checked = bool.TryParse(value[0], out flag) && flag;
            // The value is clamped to the NumericUpDown range because setting Value outside
            // Minimum and Maximum throws. For example, 400 becomes 365 and 0 becomes 1.
            numDays.Value = int.TryParse(value[1], out number) ? Math.Max(1, Math.Min(number, 365)) : 1;
            // Any value but "1" keeps FTP. Checking rdoMail clears rdoFtp in the same container,
            // which fires rdoFtp_CheckedChanged.
            rdoMail.Checked = value[2] == "1";
            txtFtpServer.Text = value[3];
            txtFtpUser.Text = value[4];
            txtFtpPass.Text = value[5];
            txtMailServer.Text = value[6];
            // The port gets the same clamp: 70000 becomes 65535, and an unparsable value gives
            // 587.
            numPort.Value = int.TryParse(value[7], out number) ? Math.Max(1, Math.Min(number, 65535)) : 587;
            chkSsl.Checked = bool.TryParse(value[8], out flag) && flag;
            txtMailUser.Text = value[9];
            txtMailPass.Text = value[10];
            txtSender.Text = value[11];
            txtReceiver.Text = value[12];
        }

        private void rdoFtp_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one group is enabled at a time. grpMail starts disabled to match rdoFtp
            // being checked at start.
            grpFtp.Enabled = rdoFtp.Checked;
            grpMail.Enabled = !rdoFtp.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DisplayInfo settings = Utils.DisplayData;
            settings.BackupWebAuto = chkAuto.Checked;
            settings.BackupWebDays = (int)numDays.Value;
            // 0 is FTP and 1 is e-mail, matching the value[2] test on load.
            settings.BackupWebType = rdoFtp.Checked ? 0 : 1;
            settings.BackupWebFtpServer = txtFtpServer.Text.Trim();
            settings.BackupWebFtpUser = txtFtpUser.Text.Trim();
            // Passwords are not trimmed, since a space may belong to them.
            settings.BackupWebFtpPass = txtFtpPass.Text;
            settings.BackupWebMailServer = txtMailServer.Text.Trim();
            settings.BackupWebPort = (int)numPort.Value;
            settings.BackupWebSsl = chkSsl.Checked;
            settings.BackupWebMailUser = txtMailUser.Text.Trim();
            settings.BackupWebMailPass = txtMailPass.Text;
            settings.BackupWebMailSender = txtSender.Text.Trim();
            settings.BackupWebMailReceiver = txtReceiver.Text.Trim();
            // The order here is the order WebBackupForm_Load reads, so adding or moving a field
            // needs both changed. Booleans are written as "True" or "False", which bool.TryParse
            // reads back.
            AccessDatabase.SaveSetting("WebBackup", string.Join(Utils.SepRows[0], new object[]
            {
                settings.BackupWebAuto, settings.BackupWebDays, settings.BackupWebType, settings.BackupWebFtpServer,
                settings.BackupWebFtpUser, settings.BackupWebFtpPass, settings.BackupWebMailServer, settings.BackupWebPort,
                settings.BackupWebSsl, settings.BackupWebMailUser, settings.BackupWebMailPass, settings.BackupWebMailSender,
                settings.BackupWebMailReceiver
            }));
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Sends a backup now with the values on the form (saved or not).
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // The values on the form are passed, not the stored ones, so an unsaved change can be
            // tried first.
            WebBackupLoadingForm form = rdoFtp.Checked
                ? new WebBackupLoadingForm(txtFtpServer.Text.Trim(), txtFtpUser.Text.Trim(), txtFtpPass.Text, true)
                : new WebBackupLoadingForm(txtMailServer.Text.Trim(), (int)numPort.Value, chkSsl.Checked, txtMailUser.Text.Trim(), txtMailPass.Text, txtSender.Text.Trim(), txtReceiver.Text.Trim(), true);
            form.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// This adds a label and a left-to-right text box at row y of parent. The label sits 3 px
        /// lower to line up with the box's text.
        /// </summary>
        private static TextBox Field(Control parent, string label, int y, string name)
        {
            parent.Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(300, y + 3) });
            var box = new TextBox { Name = name, RightToLeft = RightToLeft.No, Location = new Point(12, y), Size = new Size(280, 21) };
            parent.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            chkAuto = new CheckBox { Name = "chkAuto", Text = "ارسال خودکار پشتیبان هنگام خروج از برنامه", AutoSize = true, Location = new Point(150, 12) };
            lblDays = new Label { Text = "هر چند روز:", AutoSize = true, Location = new Point(326, 42) };
            numDays = new NumericUpDown { Name = "numDays", Minimum = 1, Maximum = 365, Value = 1, Location = new Point(250, 40), Size = new Size(70, 21) };
            rdoFtp = new RadioButton { Name = "rdoFtp", Text = "FTP", AutoSize = true, Checked = true, Location = new Point(150, 42) };
            rdoMail = new RadioButton { Name = "rdoMail", Text = "ایمیل", AutoSize = true, Location = new Point(70, 42) };
            grpFtp = new GroupBox { Text = "FTP", Location = new Point(12, 70), Size = new Size(396, 110) };
            txtFtpServer = Field(grpFtp, "آدرس سرور:", 20, "txtFtpServer");
            txtFtpUser = Field(grpFtp, "نام کاربری:", 48, "txtFtpUser");
            txtFtpPass = Field(grpFtp, "رمز عبور:", 76, "txtFtpPass");
            grpMail = new GroupBox { Text = "ایمیل", Enabled = false, Location = new Point(12, 186), Size = new Size(396, 222) };
            txtMailServer = Field(grpMail, "سرور SMTP:", 20, "txtMailServer");
            grpMail.Controls.Add(new Label { Text = "پورت:", AutoSize = true, Location = new Point(300, 51) });
            numPort = new NumericUpDown { Name = "numPort", Minimum = 1, Maximum = 65535, Value = 587, Location = new Point(212, 48), Size = new Size(80, 21) };
            chkSsl = new CheckBox { Name = "chkSsl", Text = "SSL", AutoSize = true, Location = new Point(130, 50) };
            grpMail.Controls.AddRange(new Control[] { numPort, chkSsl });
            txtMailUser = Field(grpMail, "نام کاربری:", 76, "txtMailUser");
            txtMailPass = Field(grpMail, "رمز عبور:", 104, "txtMailPass");
            txtSender = Field(grpMail, "فرستنده:", 132, "txtSender");
            txtReceiver = Field(grpMail, "گیرنده:", 160, "txtReceiver");
            txtFtpPass.UseSystemPasswordChar = txtMailPass.UseSystemPasswordChar = true;
            btnSave = new Button { Name = "btnSave", Text = "ذخیره", Location = new Point(318, 418), Size = new Size(90, 26) };
            btnSend = new Button { Name = "btnSend", Text = "ارسال اکنون", Location = new Point(222, 418), Size = new Size(90, 26) };
            btnClose = new Button { Name = "btnClose", Text = "بستن", Location = new Point(126, 418), Size = new Size(90, 26) };
            rdoFtp.CheckedChanged += new EventHandler(rdoFtp_CheckedChanged);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnSend.Click += new EventHandler(btnSend_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { chkAuto, lblDays, numDays, rdoFtp, rdoMail, grpFtp, grpMail, btnSave, btnSend, btnClose });
            AcceptButton = btnSave;
            CancelButton = btnClose;
            ClientSize = new Size(420, 456);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "WebBackupForm";
            Text = "پشتیبان گیری اینترنتی";
            Load += new EventHandler(WebBackupForm_Load);
        }
    }
}
