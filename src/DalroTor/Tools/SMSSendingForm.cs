using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace DalroTor.Tools
{
    /// <summary>
    /// Shows the prepared messages (name, mobile, text) and sends the checked ones through the
    /// SMS panel stored in the database, writing each message's result beside it.
    /// </summary>
    public class SMSSendingForm : LocalForm
    {
        private readonly List<SMSMessage> messages;
        private ListView lvwMessages;
        private ColumnHeader colName;
        private ColumnHeader colMobile;
        private ColumnHeader colText;
        private ColumnHeader colResult;
        private Label lblStatus;
        private Button btnSend;
        private Button btnClose;

        public SMSSendingForm(List<SMSMessage> messages)
        {
            this.messages = messages;
            InitializeComponent();
        }

        private void SMSSendingForm_Load(object sender, EventArgs e)
        {
            foreach (SMSMessage message in messages)
            {
                // Messages already sent start unchecked, so they are not sent again. A message
                // with no result yet shows an empty cell.
                var item = new ListViewItem(new[] { message.Name, message.Mobile, message.Message, message.Result ?? "" }) { Tag = message, Checked = !message.Send };
                lvwMessages.Items.Add(item);
            }
            lblStatus.Text = "تعداد پیامک ها: " + messages.Count;
            // The panel, its account and the on/off switch are kept in the database.
            SMS.ReadDB();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            int sent = 0, tried = 0;
            // Only checked rows are sent, one SMS.SendSMS call each. The result text is shown
            // whether or not sending succeeded.
            foreach (ListViewItem item in lvwMessages.CheckedItems)
            {
                var message = (SMSMessage)item.Tag;
                string result;
                message.Send = SMS.SendSMS(message.Mobile, message.Message, out result);
                message.Result = result;
                item.SubItems[3].Text = result;
                tried++;
                if (message.Send)
                    sent++;
            }
            // After the run, failed messages stay checked and sent ones are unchecked, so pressing
            // Send again retries only the failures.
            foreach (ListViewItem item in lvwMessages.Items)
                item.Checked = !((SMSMessage)item.Tag).Send;
            // Shows messages sent out of messages tried in this run only.
            lblStatus.Text = "ارسال شده: " + sent + " از " + tried;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            colName = new ColumnHeader { Text = "نام", Width = 140 };
            colMobile = new ColumnHeader { Text = "شماره همراه", Width = 100 };
            colText = new ColumnHeader { Text = "متن پیامک", Width = 260 };
            colResult = new ColumnHeader { Text = "نتیجه", Width = 140 };
            lvwMessages = new ListView
            {
                Name = "lvwMessages",
                View = View.Details,
                CheckBoxes = true,
                FullRowSelect = true,
                GridLines = true,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(12, 12),
                Size = new Size(660, 300)
            };
            lvwMessages.Columns.AddRange(new[] { colName, colMobile, colText, colResult });
            lblStatus = new Label { Name = "lblStatus", AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(500, 328) };
            btnSend = new Button { Name = "btnSend", Text = "ارسال", Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Location = new Point(108, 322), Size = new Size(90, 26) };
            btnClose = new Button { Name = "btnClose", Text = "بستن", Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Location = new Point(12, 322), Size = new Size(90, 26) };
            btnSend.Click += new EventHandler(btnSend_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { lvwMessages, lblStatus, btnSend, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(684, 360);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SMSSendingForm";
            Text = "ارسال پیامک";
            Load += new EventHandler(SMSSendingForm_Load);
        }
    }
}
