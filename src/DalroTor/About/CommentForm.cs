using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using SwaeoA7x5FVaEiLqbf;

namespace DalroTor.About
{
    /// <summary>
    /// Writes a comment to the maker (id 0) or a reply to the comment whose Id is given, and
    /// sends it through the web service: AddComment for a new comment, SendComment for a reply.
    /// The second server is tried when the first throws, as CommentListForm does.
    /// </summary>
    public class CommentForm : LocalForm
    {
        private readonly int parentId;
        private Label lblText;
        private TextBox txtComment;
        private Button btnSend;
        private Button btnCancel;

        public CommentForm(int id)
        {
            parentId = id;
            InitializeComponent();
            Text = id == 0 ? "ارسال نظر" : "پاسخ به نظر";
        }

        private void Send_Click(object sender, EventArgs e)
        {
            string body = txtComment.Text.Trim();
            // A comment that is empty after trimming is refused and the form stays open.
            if (body == "")
            {
                MessageBoxFa.Show("متن نظر را بنویسید.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                txtComment.Focus();
                return;
            }
            bool sent;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The second server is tried only when the first throws, not when it returns
                // false. If the second throws too, the outer catch counts the send as failed.
                try
                {
                    sent = Send(new EasyWS.ir.valdalor.product.WebService(), body);
                }
                catch
                {
                    sent = Send(new EasyWS.ir.obvetec.WebService(), body);
                }
            }
            catch
            {
                sent = false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (!sent)
            {
                MessageBoxFa.Show("ارسال نظر ممکن نشد. اتصال به اینترنت را بررسی کنید و دوباره تلاش کنید.", Text,
                                  MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            MessageBoxFa.Show("نظر شما ارسال شد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private bool Send(EasyWS.ir.obvetec.WebService service, string body)
        {
            // Without a computer code, an empty customer code is sent rather than null.
            string customerCode = Licensing.LicenseManager.ComputerCode ?? "";
            // Id 0 marks a new comment. A reply also sends the parent's Id and this assembly's
            // version.
            if (parentId == 0)
                return service.AddComment("8", customerCode, AppSession.ApiKeyPrefix, body);
            return service.SendComment("8", customerCode, AppSession.ApiKeyPrefix, parentId.ToString(),
                                       typeof(CommentForm).Assembly.GetName().Version.ToString(), body);
        }

        private void InitializeComponent()
        {
            lblText = new Label();
            txtComment = new TextBox();
            btnSend = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblText.Location = new Point(12, 9);
            lblText.Size = new Size(456, 22);
            lblText.Text = "متن:";
            txtComment.Location = new Point(12, 34);
            txtComment.Multiline = true;
            txtComment.ScrollBars = ScrollBars.Vertical;
            txtComment.Size = new Size(456, 180);
            btnSend.Location = new Point(388, 224);
            btnSend.Size = new Size(80, 28);
            btnSend.Text = "ارسال";
            btnSend.Click += Send_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(298, 224);
            btnCancel.Size = new Size(80, 28);
            btnCancel.Text = "انصراف";

            CancelButton = btnCancel;
            ClientSize = new Size(480, 264);
            Controls.Add(lblText);
            Controls.Add(txtComment);
            Controls.Add(btnSend);
            Controls.Add(btnCancel);
            Font = new Font("Tahoma", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CommentForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
