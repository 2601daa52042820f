using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Backup
{
    /// <summary>
    /// Asked by RestoreForm before a backup of a registered company (not the trial data) replaces
    /// the current data: it shows whose backup it is, and the signed-in user confirms with their
    /// password.
    /// </summary>
    public class RestorePassForm : LocalForm
    {
        private readonly string companyName;
        private readonly string companyPhone;
        private Label lblCompany;
        private Label lblPass;
        private TextBox txtPass;
        private Button btnOk;
        private Button btnCancel;

        public RestorePassForm(string companyName, string companyPhone)
        {
            this.companyName = companyName;
            this.companyPhone = companyPhone;
            InitializeComponent();
        }

        private void RestorePassForm_Load(object sender, EventArgs e)
        {
            lblCompany.Text = "این فایل پشتیبان متعلق به «" + companyName + "» با تلفن «" + companyPhone + "» است.";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The user is fetched again by ID. A missing user counts as a wrong password.
            User user = User.Get(User.CurrentUser.ID);
            // The typed text is compared exactly: it is not trimmed and case matters.
            if (user == null || user.Password != txtPass.Text)
            {
                MessageBoxFa.Show("رمز عبور نادرست است.", "بازیابی اطلاعات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                txtPass.Focus();
                // The form stays open for another try, and only a match returns OK.
                return;
            }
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
            lblCompany = new Label { Name = "lblCompany", Location = new Point(12, 12), Size = new Size(336, 34) };
            lblPass = new Label { Text = "برای بازیابی، رمز عبور خود را وارد نمایید:", AutoSize = true, Location = new Point(150, 54) };
            txtPass = new TextBox { Name = "txtPass", UseSystemPasswordChar = true, Location = new Point(12, 76), Size = new Size(336, 21) };
            btnOk = new Button { Name = "btnOk", Text = "تأیید", Location = new Point(258, 110), Size = new Size(90, 26) };
            btnCancel = new Button { Name = "btnCancel", Text = "انصراف", Location = new Point(162, 110), Size = new Size(90, 26) };
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblCompany, lblPass, txtPass, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 148);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "RestorePassForm";
            Text = "تأیید بازیابی اطلاعات";
            Load += new EventHandler(RestorePassForm_Load);
        }
    }
}
