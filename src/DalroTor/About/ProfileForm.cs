using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;
using XXeDvm30cSyS2HoDFQ;

namespace DalroTor.About
{
    /// <summary>
    /// The customer's registration profile, asked of the maker's web service (GetProfile) for
    /// this copy's customer code. The reply's fields are split on Utils.SepCols: the name, then
    /// the agent; when an agent is given UiHelper.ExpandProfile shows its row.
    /// </summary>
    public class ProfileForm : LocalForm
    {
        private Label lblCode;
        private TextBox txtCode;
        private Label lblName;
        private TextBox txtName;
        private Label lblStatus;
        private Button btnClose;
        internal Label lblAgent;
        internal TextBox txtAgent;

        public ProfileForm()
        {
            InitializeComponent();
            txtCode.Text = Licensing.LicenseManager.ComputerCode ?? "";
        }

        private void ProfileForm_Load(object sender, EventArgs e)
        {
            // The code is read here, on the UI thread, because the worker thread must not read the
            // control.
            string code = txtCode.Text;
            // The call runs off the UI thread; the second server is asked only if the first throws.
            new Thread(() =>
            {
                try
                {
                    string reply;
                    try
                    {
                        reply = new EasyWS.ir.valdalor.product.WebService().GetProfile("8", code);
                    }
                    catch
                    {
                        reply = new EasyWS.ir.obvetec.WebService().GetProfile("8", code);
                    }
                    // ShowProfile runs on the worker thread. Every control write therefore goes
                    // through SetControlText.
                    ShowProfile(reply);
                }
                catch
                {
                    try
                    {
                        lblStatus.SetControlText("دریافت مشخصات از سرور ممکن نشد.");
                    }
                    catch
                    {
                        // The form was closed meanwhile.
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void ShowProfile(string reply)
        {
            // A null reply splits to one empty field, so fields[0] always exists and the name is
            // left blank.
            string[] fields = (reply ?? "").Split(Utils.SepCols, StringSplitOptions.None);
            txtName.SetControlText(fields[0]);
            lblStatus.SetControlText("");
            // With no agent field, or a blank one, the agent row stays hidden.
            if (fields.Length > 1 && fields[1].Trim() != "")
            {
                txtAgent.SetControlText(fields[1]);
                UiHelper.ExpandProfile(this);
            }
        }

        private void InitializeComponent()
        {
            lblCode = new Label();
            txtCode = new TextBox();
            lblName = new Label();
            txtName = new TextBox();
            lblStatus = new Label();
            btnClose = new Button();
            lblAgent = new Label();
            txtAgent = new TextBox();
            SuspendLayout();

            lblCode.Location = new Point(260, 15);
            lblCode.Size = new Size(90, 22);
            lblCode.Text = "کد مشتری:";
            txtCode.Location = new Point(20, 12);
            txtCode.ReadOnly = true;
            txtCode.Size = new Size(230, 22);
            lblName.Location = new Point(260, 47);
            lblName.Size = new Size(90, 22);
            lblName.Text = "نام:";
            txtName.Location = new Point(20, 44);
            txtName.ReadOnly = true;
            txtName.Size = new Size(230, 22);
            lblStatus.Location = new Point(20, 76);
            lblStatus.Size = new Size(330, 22);
            lblStatus.Text = "در حال دریافت مشخصات...";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(145, 106);
            btnClose.Size = new Size(80, 28);
            btnClose.Text = "بستن";
            lblAgent.Location = new Point(260, 171);
            lblAgent.Size = new Size(90, 22);
            lblAgent.Text = "نماینده:";
            lblAgent.Visible = false;
            txtAgent.Location = new Point(20, 168);
            txtAgent.ReadOnly = true;
            txtAgent.Size = new Size(230, 22);
            txtAgent.Visible = false;

            CancelButton = btnClose;
            Controls.Add(lblCode);
            Controls.Add(txtCode);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblStatus);
            Controls.Add(btnClose);
            Controls.Add(lblAgent);
            Controls.Add(txtAgent);
            Font = new Font("Tahoma", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.StringTable.GetText(410228);
            ShowInTaskbar = false;
            Size = new Size(380, 185);
            StartPosition = FormStartPosition.CenterParent;
            Text = "مشخصات مشتری";
            Load += ProfileForm_Load;
            ResumeLayout(false);
        }
    }
}
