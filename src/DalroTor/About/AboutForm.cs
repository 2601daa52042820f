using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;
using SwaeoA7x5FVaEiLqbf;

namespace DalroTor.About
{
    /// <summary>
    /// About box: the program's name and version, its about text and its maker.
    /// </summary>
    public class AboutForm : LocalForm
    {
        private Label lblName;
        private Label lblVersion;
        private Label lblAbout;
        private Label lblMaker;
        private Button btnOk;

        public AboutForm()
        {
            InitializeComponent();
            var name = typeof(AboutForm).Assembly.GetName();
            lblName.Text = name.Name;
            lblVersion.Text = "نسخه " + name.Version;
            lblAbout.Text = AppSession.AboutText;
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            lblVersion = new Label();
            lblAbout = new Label();
            lblMaker = new Label();
            btnOk = new Button();
            SuspendLayout();

            lblName.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblName.Location = new Point(12, 12);
            lblName.Size = new Size(336, 30);
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblVersion.Location = new Point(12, 46);
            lblVersion.Size = new Size(336, 22);
            lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            lblAbout.Location = new Point(12, 74);
            lblAbout.Size = new Size(336, 60);
            lblAbout.TextAlign = ContentAlignment.MiddleCenter;
            lblMaker.Location = new Point(12, 138);
            lblMaker.Size = new Size(336, 22);
            lblMaker.Text = "ساخت ایزی سافت تجارت فردا";
            lblMaker.TextAlign = ContentAlignment.MiddleCenter;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(140, 170);
            btnOk.Size = new Size(80, 28);
            btnOk.Text = "تایید";

            AcceptButton = btnOk;
            CancelButton = btnOk;
            ClientSize = new Size(360, 210);
            Controls.Add(lblName);
            Controls.Add(lblVersion);
            Controls.Add(lblAbout);
            Controls.Add(lblMaker);
            Controls.Add(btnOk);
            Font = new Font("Tahoma", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "درباره نرم افزار";
            ResumeLayout(false);
        }
    }
}
