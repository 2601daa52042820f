using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Tools
{
    /// <summary>
    /// Composes one SMS for a group of persons: the persons with a mobile number, of one person
    /// group or of all, are listed and the checked ones get the text through SMSSendingForm.
    /// </summary>
    public class SMSGroupSendForm : LocalForm
    {
        /// <summary>
        /// Runs parallel to cboGroup.Items: item i's group id is at index i, and the first item,
        /// all persons, has id 0.
        /// </summary>
        private readonly List<int> groupIds = new List<int>();
        private Label lblGroup;
        private ComboBox cboGroup;
        private ListView lvwPersons;
        private ColumnHeader colName;
        private ColumnHeader colMobile;
        private Label lblText;
        private TextBox txtText;
        private Label lblLength;
        private Button btnSend;
        private Button btnClose;

        public SMSGroupSendForm()
        {
            InitializeComponent();
        }

        private void SMSGroupSendForm_Load(object sender, EventArgs e)
        {
            cboGroup.Items.Add("همه اشخاص");
            groupIds.Add(0);
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Id, Name FROM [Group] ORDER BY Name", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
            {
                cboGroup.Items.Add(reader["Name"].ToString());
                groupIds.Add((int)reader["Id"]);
            }
            reader.Close();
            AccessDatabase.connection.Close();
            // Setting the index fires cboGroup_SelectedIndexChanged, which fills the person list.
            // It comes after the reader and connection are closed, because the handler opens the
            // connection itself.
            cboGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the persons of the chosen group that have a mobile number, all checked.
        /// </summary>
        private void cboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvwPersons.Items.Clear();
            int groupId = groupIds[cboGroup.SelectedIndex];
            Utils.OpenConnection();
            // Group 0 leaves out the IDBG filter. The parameter is added only when its placeholder
            // is present.
            var command = new OleDbCommand("SELECT Title, Mobile FROM Person WHERE Mobile <> ''" + (groupId == 0 ? "" : " AND IDBG = ?") + " ORDER BY Title", AccessDatabase.connection);
            if (groupId != 0)
                command.Parameters.AddWithValue("@IDBG", groupId);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
                lvwPersons.Items.Add(new ListViewItem(new[] { reader["Title"].ToString(), reader["Mobile"].ToString().Trim() }) { Checked = true });
            reader.Close();
            AccessDatabase.connection.Close();
        }

        private void txtText_TextChanged(object sender, EventArgs e)
        {
            lblLength.Text = txtText.Text.Length + " نویسه";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            var messages = new List<SMSMessage>();
            foreach (ListViewItem item in lvwPersons.CheckedItems)
                messages.Add(new SMSMessage(item.SubItems[0].Text, item.SubItems[1].Text, txtText.Text.Trim()));
            if (messages.Count == 0 || txtText.Text.Trim() == "")
            {
                MessageBoxFa.Show("گیرندگان و متن پیامک را مشخص نمایید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            new SMSSendingForm(messages).ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lblGroup = new Label { Text = "گروه اشخاص:", AutoSize = true, Location = new Point(380, 16) };
            cboGroup = new ComboBox { Name = "cboGroup", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(200, 12), Size = new Size(170, 21) };
            colName = new ColumnHeader { Text = "نام", Width = 200 };
            colMobile = new ColumnHeader { Text = "شماره همراه", Width = 120 };
            lvwPersons = new ListView { Name = "lvwPersons", View = View.Details, CheckBoxes = true, FullRowSelect = true, Location = new Point(12, 42), Size = new Size(446, 200) };
            lvwPersons.Columns.AddRange(new[] { colName, colMobile });
            lblText = new Label { Text = "متن پیامک:", AutoSize = true, Location = new Point(390, 252) };
            txtText = new TextBox { Name = "txtText", Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 272), Size = new Size(446, 80) };
            lblLength = new Label { Name = "lblLength", Text = "0 نویسه", AutoSize = true, Location = new Point(12, 252) };
            btnSend = new Button { Name = "btnSend", Text = "ارسال", Location = new Point(368, 362), Size = new Size(90, 26) };
            btnClose = new Button { Name = "btnClose", Text = "بستن", Location = new Point(272, 362), Size = new Size(90, 26) };
            cboGroup.SelectedIndexChanged += new EventHandler(cboGroup_SelectedIndexChanged);
            txtText.TextChanged += new EventHandler(txtText_TextChanged);
            btnSend.Click += new EventHandler(btnSend_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { lblGroup, cboGroup, lvwPersons, lblText, txtText, lblLength, btnSend, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(470, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SMSGroupSendForm";
            Text = "ارسال گروهی پیامک";
            Load += new EventHandler(SMSGroupSendForm_Load);
        }
    }
}
