extern alias dalrotor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DalroTor.Backup;
using DalroTor.Tools;
using ValdaLor;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;
using OleDbCommand = dalrotor::System.Data.OleDb.OleDbCommand;
using OleDbConnection = dalrotor::System.Data.OleDb.OleDbConnection;

namespace DalroTor.Tests
{
    /// <summary>
    /// The jobs of the reminder, SMS and backup forms, each through the forms' own handlers on a
    /// fresh database.
    /// </summary>
    [Collection("Database")]
    public class FormsCTests : IDisposable
    {
        /// <summary>
        /// Each test class instance gets its own temporary folder, so tests never share a database
        /// file. Dispose deletes the folder with everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dalrotor-" + Guid.NewGuid().ToString("N"));
        private readonly string backups;
        /// <summary>
        /// A Windows Forms timer ticks through the UI thread's message loop, so it still fires
        /// every 100 ms while a message box runs its own modal loop.
        /// </summary>
        private readonly Timer answer = new Timer { Interval = 100 };

        public FormsCTests()
        {
            string file = DatabaseTests.NewDatabase(folder);
            backups = Path.Combine(folder, "backups");
            // The shared connection is closed first because OleDbConnection refuses a new
            // ConnectionString while it is open.
            AccessDatabase.connection.Close();
            AccessDatabase.connection.ConnectionString = DatabaseTests.JetConnection(file);
            // The handlers act as user 1. RestorePassForm below accepts only "1" as this user's
            // password.
            User.CurrentUser.ID = 1;
            // A message box the job shows is closed, as a user closing its window would.
            answer.Tick += delegate
            {
                // The box is matched by type name, not by type. The list is copied first because
                // closing a form changes Application.OpenForms mid-loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxFaForm").ToList())
                    box.Close();
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            // Forms that Open left showing would otherwise live on into the next test. The copy is
            // needed because disposing removes each form from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            // An open Jet connection keeps the file locked, so it must be closed before the folder
            // can be deleted.
            AccessDatabase.connection.Close();
            Directory.Delete(folder, true);
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField returns null for a wrong name, so a misspelt field surfaces here as a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Call(object owner, string handler)
        {
            // The handler gets the null sender and empty arguments an event would pass. Anything
            // it throws arrives wrapped in a TargetInvocationException.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static int Count(string sql)
        {
            // Convert.ToInt32 throws on DBNull, so a Max over an empty table fails here rather
            // than giving 0.
            return Convert.ToInt32(AccessDatabase.ExecuteScalarQuery(sql));
        }

        private static T Open<T>(T form) where T : Form
        {
            // The first Show raises Load, which fills the controls the tests then read, as at the
            // edit below.
            form.Show();
            return form;
        }

        /// <summary>
        /// MainForm.OnFormLoad's start-up queries: whether the reminder window opens, and the
        /// text of today's reminder for the status bar (null when there is none).
        /// </summary>
        private static string StartUpReminder(out bool window)
        {
            Utils.OpenConnection();
            try
            {
                var reader = new OleDbCommand("SELECT * FROM [Reminders] WHERE [Show]=TRUE;", AccessDatabase.connection).ExecuteReader();
                window = reader.HasRows;
                reader.Close();
                // The first reader is closed before this second command reuses the same
                // connection.
                var command = new OleDbCommand("SELECT * FROM [Reminders] WHERE [TheDate]=@tDate;", AccessDatabase.connection);
                // OleDb binds parameters by position, not by name, so only the order of @tDate
                // matters.
                command.Parameters.AddWithValue("@tDate", DateTime.Today);
                reader = command.ExecuteReader();
                // Only the first reminder dated today is read.
                string text = reader.Read() ? reader["Description"].ToString() : null;
                reader.Close();
                return text;
            }
            finally
            {
                AccessDatabase.connection.Close();
            }
        }

        [Fact]
        public void AReminderAddedThroughReminderAddFormIsFoundByTheStartUpQueriesAndTheList()
        {
            var form = Open(new ReminderAddForm(0));
            // Saving with an empty description must write nothing.
            Call(form, "btnSave_Click");
            Assert.Equal(0, Count("SELECT Count(*) FROM _tblReminder"));

            Field<TextBox>(form, "txtDescription").Text = "تمدید قرارداد";
            Call(form, "btnSave_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            bool window;
            // A new reminder is dated today by default and marked to show, so both start-up
            // queries find it.
            Assert.Equal("تمدید قرارداد", StartUpReminder(out window));
            Assert.True(window);
            Assert.Equal(1, Count("SELECT Count(*) FROM _tblReminder WHERE description = 'تمدید قرارداد' AND completed = False"));
        }

        [Fact]
        public void AReminderEditedThroughReminderAddFormMovesInBothTables()
        {
            var add = Open(new ReminderAddForm(0));
            Field<TextBox>(add, "txtDescription").Text = "پرداخت قسط";
            Call(add, "btnSave_Click");
            // Max(code) is this row's id only because the table was empty before.
            int id = Count("SELECT Max(code) FROM _tblReminder");

            var edit = Open(new ReminderAddForm(id));
            Assert.Equal("پرداخت قسط", Field<TextBox>(edit, "txtDescription").Text);
            // Moving the date to tomorrow takes the reminder out of today's query, hence the Null
            // below.
            Field<EasyDateTime>(edit, "dtpDate").Value = DateTime.Today.AddDays(1);
            Field<TextBox>(edit, "txtDescription").Text = "پرداخت قسط دوم";
            Call(edit, "btnSave_Click");

            bool window;
            Assert.Null(StartUpReminder(out window));
            // The edit updates one row in each table instead of adding a second one.
            Assert.Equal(1, Count("SELECT Count(*) FROM [Reminders] WHERE [Description] = 'پرداخت قسط دوم'"));
            Assert.Equal(1, Count("SELECT Count(*) FROM _tblReminder WHERE description = 'پرداخت قسط دوم'"));
        }

        [Fact]
        public void BackupFormWritesABackupThatOpens()
        {
            // The copy is checked through [Group]: this row must come back there as Id 7.
            AccessDatabase.ExecuteNonQuery2("INSERT INTO sys_unitdetail (A01, A02, A03) VALUES (7, 'همکاران', 1)");
            var form = Open(new BackupForm());
            Field<TextBox>(form, "txtPath").Text = backups;
            Call(form, "btnBackup_Click");

            // AllDirectories lets the form put the copy in a subfolder of the chosen path.
            string copy = Assert.Single(Directory.GetFiles(backups, "197962.mdb", SearchOption.AllDirectories));
            using (var connection = new OleDbConnection(DatabaseTests.JetConnection(copy)))
            {
                connection.Open();
                Assert.Equal("همکاران", new OleDbCommand("SELECT Name FROM [Group] WHERE Id = 7", connection).ExecuteScalar());
            }
            Assert.Equal(backups, AccessDatabase.ReadSetting("ManualBackupPath"));
            Assert.Equal(1, Count("SELECT Count(*) FROM [Log] WHERE Name = 'پشتیبان گیری دستی'"));
        }

        [Fact]
        public void AutoBackupFormsSettingIsWhatRunAutoBackupReads()
        {
            var form = Open(new AutoBackupForm());
            Field<CheckBox>(form, "chkAuto").Checked = true;
            Field<NumericUpDown>(form, "numDays").Value = 3;
            Field<TextBox>(form, "txtPath").Text = backups;
            Call(form, "btnSave_Click");

            // Before any backup is recorded, the status is -1.
            Assert.Equal(-1, AccessDatabase.GetLicenseStatus());
            Assert.True(AccessDatabase.RunAutoBackup());
            Assert.Single(Directory.GetFiles(backups, "197962.mdb", SearchOption.AllDirectories));
            // The backup is recorded, so the next one is three days away.
            Assert.Equal(0, AccessDatabase.GetLicenseStatus());
        }

        [Fact]
        public void CheckBackupFormsYesBacksUpAndTheStartUpStopsAsking()
        {
            // The last '#'-separated part of the Backup setting is the backup folder.
            AccessDatabase.SaveSetting("Backup", "False#2#" + backups);
            Assert.True(AccessDatabase.GetLicenseStatus() > 0);

            Call(Open(new CheckBackupForm()), "btnYes_Click");

            Assert.Single(Directory.GetFiles(backups, "197962.mdb", SearchOption.AllDirectories));
            Assert.Equal(0, AccessDatabase.GetLicenseStatus());
        }

        [Fact]
        public void DatabaseOptimiseFormCompactsWithoutLosingRows()
        {
            // 300 rows of 500 characters, with codes 1 to 300. Deleting codes above 10 leaves 10
            // rows and free space that only compacting returns to the disk.
            for (int i = 0; i < 300; i++)
                AccessDatabase.ExecuteNonQuery2("INSERT INTO _tblReminder (code, description) VALUES (" + (i + 1) + ", '" + new string('x', 500) + "')");
            AccessDatabase.ExecuteNonQuery2("DELETE FROM _tblReminder WHERE code > 10");
            // DataSource is the database file's path, read again after compacting.
            long before = new FileInfo(AccessDatabase.connection.DataSource).Length;

            Call(Open(new DatabaseOptimiseForm()), "btnOptimise_Click");

            Assert.True(new FileInfo(AccessDatabase.connection.DataSource).Length < before);
            Assert.Equal(10, Count("SELECT Count(*) FROM _tblReminder"));
        }

        [Fact]
        public void DatabaseResetFormEmptiesTheDataButKeepsUsersAndSettings()
        {
            AccessDatabase.ExecuteNonQuery2("INSERT INTO Person (ID, Title, Mobile) VALUES (1, 'رضا', '0912')");
            int settings = Count("SELECT Count(*) FROM Setting");
            AccessDatabase.SaveSetting("Backup", "False#1#" + backups);

            var form = Open(new DatabaseResetForm());
            // PerformClick goes through the button's Click event. Without the confirmation box
            // checked, the reset leaves Person untouched.
            Field<Button>(form, "btnReset").PerformClick();
            Assert.Equal(1, Count("SELECT Count(*) FROM Person"));
            Field<CheckBox>(form, "chkConfirm").Checked = true;
            Field<Button>(form, "btnReset").PerformClick();

            Assert.Equal(0, Count("SELECT Count(*) FROM Person"));
            Assert.Equal(1, Count("SELECT Count(*) FROM SystemUser"));
            // The Setting count is taken before SaveSetting and must be unchanged by the reset.
            Assert.Equal(settings, Count("SELECT Count(*) FROM Setting"));
            // The backup taken first still holds the person.
            using (var connection = new OleDbConnection(DatabaseTests.JetConnection(Assert.Single(Directory.GetFiles(backups, "197962.mdb", SearchOption.AllDirectories)))))
            {
                connection.Open();
                Assert.Equal(1, Convert.ToInt32(new OleDbCommand("SELECT Count(*) FROM Person", connection).ExecuteScalar()));
            }
        }

        [Fact]
        public void WebBackupFormsSettingsAreReadBackByDisplayInfo()
        {
            var form = Open(new WebBackupForm());
            Field<CheckBox>(form, "chkAuto").Checked = true;
            Field<RadioButton>(form, "rdoMail").Checked = true;
            // The mail option is stored as BackupWebType 1.
            Field<TextBox>(form, "txtMailServer").Text = "smtp.example.com";
            Field<NumericUpDown>(form, "numPort").Value = 465;
            Field<TextBox>(form, "txtReceiver").Text = "office@example.com";
            Call(form, "btnSave_Click");

            var read = new DisplayInfo();
            read.Read();
            Assert.True(read.BackupWebAuto);
            Assert.Equal(1, read.BackupWebType);
            Assert.Equal("smtp.example.com", read.BackupWebMailServer);
            Assert.Equal(465, read.BackupWebPort);
            Assert.Equal("office@example.com", read.BackupWebMailReceiver);
        }

        [Fact]
        public void RestorePassFormAcceptsOnlyTheUsersPassword()
        {
            var form = Open(new RestorePassForm("شرکت نمونه", "021"));
            Field<TextBox>(form, "txtPass").Text = "2";
            Call(form, "btnOk_Click");
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            Field<TextBox>(form, "txtPass").Text = "1";
            Call(form, "btnOk_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void ABackupMadeByBackupFormIsRestoredByRestoreFormWithThePassword()
        {
            // AppSession is static and shared with other tests, so the directory is put back in
            // the finally below.
            string home = SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory;
            // The start's settings; RestoreForm puts the chosen file in place of the program's.
            SwaeoA7x5FVaEiLqbf.AppSession.InitializeSettings();
            // Pointing the program's directory at the test folder keeps the file replaced by the
            // restore inside the folder that Dispose deletes.
            SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory = folder;
            AccessDatabase.ExecuteNonQuery2("INSERT INTO Person (ID, Title, Mobile) VALUES (1, 'رضا', '0912')");
            var backup = Open(new BackupForm());
            Field<TextBox>(backup, "txtPath").Text = backups;
            Call(backup, "btnBackup_Click");
            // The title changes after the backup, so finding the old title proves the backup's
            // data came back.
            AccessDatabase.ExecuteNonQuery2("UPDATE Person SET Title = 'علی' WHERE ID = 1");

            var restore = Open(new RestoreForm());
            // The restore form takes the folder holding the backup, not the file itself.
            Field<TextBox>(restore, "txtPath").Text = Path.GetDirectoryName(Assert.Single(Directory.GetFiles(backups, "*.mdb", SearchOption.AllDirectories)));
            // The restore ends with a message and the restart of the program. Showing the message
            // disables the open forms first: once the backup's row is back, the restore form's
            // EnabledChanged stops the restart there, before the message box's loop begins.
            bool stopped = false;
            restore.EnabledChanged += delegate
            {
                // The stopped flag makes this throw at most once.
                if (!stopped && !restore.Enabled && (string)AccessDatabase.ExecuteScalarQuery("SELECT Title FROM Person WHERE ID = 1") == "رضا")
                {
                    stopped = true;
                    throw new OperationCanceledException("restart stopped");
                }
            };
            // The password is given as the user would.
            try
            {
                AppHarness.InDialog<RestorePassForm>(restore, "btnRestore_Click", pass =>
                {
                    Field<TextBox>(pass, "txtPass").Text = "1";
                    Call(pass, "btnOk_Click");
                });
            }
            finally
            {
                SwaeoA7x5FVaEiLqbf.AppSession.ExecutableDirectory = home;
            }

            // stopped shows the restore reached its message with the backup's row already in
            // place.
            Assert.True(stopped);
            Assert.Equal("رضا", AccessDatabase.ExecuteScalarQuery("SELECT Title FROM Person WHERE ID = 1"));
        }

        [Fact]
        public void SMSGroupSendFormHandsTheTextForTheGroupsMobilesToSMSSendingForm()
        {
            AccessDatabase.ExecuteNonQuery2("INSERT INTO sys_unitdetail (A01, A02, A03) VALUES (3, 'مشتریان', 1)");
            // Person 2 belongs to group 4 and person 3 has no mobile number, so only person 1
            // should receive a message.
            AccessDatabase.ExecuteNonQuery2("INSERT INTO Person (ID, Title, Mobile, IDBG) VALUES (1, 'علی', '09121110000', 3), (2, 'مینا', '09122220000', 4), (3, 'رضا', '', 3)");
            var form = Open(new SMSGroupSendForm());
            Field<ComboBox>(form, "cboGroup").SelectedIndex = 1;
            Field<TextBox>(form, "txtText").Text = "جلسه فردا ساعت ۱۰";
            var shown = new List<string>();
            // This second handler on the same timer reads the sending form's list and closes it
            // while btnSend_Click is still running.
            answer.Tick += delegate
            {
                foreach (SMSSendingForm sending in Application.OpenForms.OfType<SMSSendingForm>().ToList())
                {
                    foreach (ListViewItem item in Field<ListView>(sending, "lvwMessages").Items)
                        shown.Add(item.SubItems[0].Text + "|" + item.SubItems[1].Text + "|" + item.SubItems[2].Text);
                    sending.Close();
                }
            };
            Call(form, "btnSend_Click");

            // There must be exactly one message, for the only member of group 3 who has a mobile
            // number.
            Assert.Equal("علی|09121110000|جلسه فردا ساعت ۱۰", Assert.Single(shown));
        }
    }
}
