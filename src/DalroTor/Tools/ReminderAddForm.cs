using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ValdaLor;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace DalroTor.Tools
{
    /// <summary>
    /// Adds (id 0) or edits a reminder. The reminder list reads _tblReminder, while the start-up
    /// checks, the reminder window and the reminder report read [Reminders]; each reminder is
    /// written to both under the same number.
    /// </summary>
    public class ReminderAddForm : LocalForm
    {
        /// <summary>
        /// 0 means a new reminder.
        /// </summary>
        private readonly int reminderId;
        private Label lblDate;
        private EasyDateTime dtpDate;
        private Label lblClient;
        private ComboBox cboClient;
        private Label lblDescription;
        private TextBox txtDescription;
        private CheckBox chkShow;
        private Button btnSave;
        private Button btnCancel;

        public ReminderAddForm(int id)
        {
            reminderId = id;
            InitializeComponent();
        }

        private void ReminderAddForm_Load(object sender, EventArgs e)
        {
            dtpDate.Value = DateTime.Today;
            Utils.OpenConnection();
            // The list offers existing person titles, but the box also accepts a typed name.
            OleDbDataReader reader = new OleDbCommand("SELECT DISTINCT Title FROM Person ORDER BY Title", AccessDatabase.connection).ExecuteReader();
            while (reader.Read())
                cboClient.Items.Add(reader["Title"].ToString());
            reader.Close();
            if (reminderId != 0)
            {
                var command = new OleDbCommand("SELECT dateFa, clientName, description FROM _tblReminder WHERE code = ?", AccessDatabase.connection);
                command.Parameters.AddWithValue("@code", reminderId);
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    dtpDate.Value = (DateTime)reader["dateFa"];
                    cboClient.Text = reader["clientName"].ToString();
                    txtDescription.Text = reader["description"].ToString();
                }
                reader.Close();
                command = new OleDbCommand("SELECT [Show] FROM [Reminders] WHERE [ID] = ?", AccessDatabase.connection);
                command.Parameters.AddWithValue("@ID", reminderId);
                object show = command.ExecuteScalar();
                // A missing row or a non-bool value leaves the box unchecked. Only new reminders
                // keep the designer's checked default.
                chkShow.Checked = show is bool && (bool)show;
            }
            AccessDatabase.connection.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtDescription.Text.Trim() == "")
            {
                MessageBoxFa.Show("شرح یادآوری را وارد نمایید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // With no date chosen, today is used. The time part is dropped.
            DateTime date = (dtpDate.Value ?? DateTime.Today).Date;
            string client = cboClient.Text.Trim();
            string description = txtDescription.Text.Trim();

            Utils.OpenConnection();
            int id = reminderId;
            string sql = "UPDATE _tblReminder SET dateFa = ?, clientName = ?, description = ? WHERE code = ?";
            if (id == 0)
            {
                // A new number is one past the largest in either table, so it is free in both. For
                // example, code 12 and ID 15 give 16, and two empty tables give 1.
                object last = new OleDbCommand("SELECT Max(code) FROM _tblReminder", AccessDatabase.connection).ExecuteScalar();
                object lastShown = new OleDbCommand("SELECT Max([ID]) FROM [Reminders]", AccessDatabase.connection).ExecuteScalar();
                id = Math.Max(last is int ? (int)last : 0, lastShown is int ? (int)lastShown : 0) + 1;
                sql = "INSERT INTO _tblReminder (dateFa, clientName, description, completed, code) VALUES (?, ?, ?, ?, ?)";
            }
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            command.Parameters.AddWithValue("@dateFa", date);
            command.Parameters.AddWithValue("@clientName", client);
            command.Parameters.AddWithValue("@description", description);
            // This tests reminderId rather than id, since id has already been replaced for a new
            // reminder. OleDb binds by position, so completed must come before code, as in the
            // INSERT.
            if (reminderId == 0)
                command.Parameters.AddWithValue("@completed", false);
            command.Parameters.AddWithValue("@code", id);
            command.ExecuteNonQuery();

            // Zero updated rows means the reminder has no [Reminders] row yet, so one is inserted
            // under the same number.
            command = new OleDbCommand("UPDATE [Reminders] SET [Subject] = ?, [Description] = ?, [TheDate] = ?, [ReminderDate] = ?, [TriggerRemindDate] = ?, [Show] = ? WHERE [ID] = ?", AccessDatabase.connection);
            AddReminderValues(command, client, description, date);
            command.Parameters.AddWithValue("@ID", id);
            if (command.ExecuteNonQuery() == 0)
            {
                command = new OleDbCommand("INSERT INTO [Reminders] ([Subject], [Description], [TheDate], [ReminderDate], [TriggerRemindDate], [Show], [ID], [IsDone]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)", AccessDatabase.connection);
                AddReminderValues(command, client, description, date);
                command.Parameters.AddWithValue("@ID", id);
                command.Parameters.AddWithValue("@IsDone", false);
                command.ExecuteNonQuery();
            }
            AccessDatabase.connection.Close();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Parameters are bound by position. This order must match the first six placeholders of
        /// both [Reminders] statements, with ID added after them.
        /// </summary>
        private void AddReminderValues(OleDbCommand command, string client, string description, DateTime date)
        {
            command.Parameters.AddWithValue("@Subject", client);
            command.Parameters.AddWithValue("@Description", description);
            // All three dates get the same day, and Subject gets the client name.
            command.Parameters.AddWithValue("@TheDate", date);
            command.Parameters.AddWithValue("@ReminderDate", date);
            command.Parameters.AddWithValue("@TriggerRemindDate", date);
            command.Parameters.AddWithValue("@Show", chkShow.Checked);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lblDate = new Label { Text = "تاریخ:", AutoSize = true, Location = new Point(300, 18) };
            dtpDate = new EasyDateTime { Name = "dtpDate", Location = new Point(130, 14), Size = new Size(160, 21) };
            lblClient = new Label { Text = "طرف حساب:", AutoSize = true, Location = new Point(300, 50) };
            cboClient = new ComboBox { Name = "cboClient", Location = new Point(12, 46), Size = new Size(278, 21) };
            lblDescription = new Label { Text = "شرح:", AutoSize = true, Location = new Point(300, 82) };
            txtDescription = new TextBox { Name = "txtDescription", Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 78), Size = new Size(278, 90) };
            chkShow = new CheckBox { Name = "chkShow", Text = "نمایش در شروع برنامه", AutoSize = true, Checked = true, Location = new Point(12, 176) };
            btnSave = new Button { Name = "btnSave", Text = "ذخیره", Location = new Point(200, 210), Size = new Size(90, 26) };
            btnCancel = new Button { Name = "btnCancel", Text = "انصراف", Location = new Point(104, 210), Size = new Size(90, 26) };
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblDate, dtpDate, lblClient, cboClient, lblDescription, txtDescription, chkShow, btnSave, btnCancel });
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new Size(380, 248);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ReminderAddForm";
            Text = reminderId == 0 ? "یادآوری جدید" : "ویرایش یادآوری";
            Load += new EventHandler(ReminderAddForm_Load);
        }
    }
}
