using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace DalroTor.About
{
    /// <summary>
    /// About the maker of the program and of the ValdaLor framework it is built on.
    /// </summary>
    public class ValdaLorForm : LocalForm
    {
        private Label lblName;
        private Label lblText;
        private Button btnOk;

        public ValdaLorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK is both accept and cancel button, so Enter and Esc both close with OK.
        /// </summary>
        private void InitializeComponent()
        {
            lblName = new Label();
            lblText = new Label();
            btnOk = new Button();
            SuspendLayout();

            lblName.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            lblName.Location = new Point(12, 12);
            lblName.Size = new Size(336, 30);
            lblName.Text = "ایزی سافت تجارت فردا";
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblText.Location = new Point(12, 50);
            lblText.Size = new Size(336, 60);
            lblText.Text = "سازنده این نرم افزار و چارچوب ValdaLor که نرم افزار بر پایه آن ساخته شده است.";
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(140, 120);
            btnOk.Size = new Size(80, 28);
            btnOk.Text = "تایید";

            AcceptButton = btnOk;
            CancelButton = btnOk;
            ClientSize = new Size(360, 160);
            Controls.Add(lblName);
            Controls.Add(lblText);
            Controls.Add(btnOk);
            Font = new Font("Tahoma", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ValdaLorForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "درباره ایزی سافت تجارت فردا";
            ResumeLayout(false);
        }
    }
}
