/*
 * Restores the application's Access database from a backup folder the user picks, with two restore
 * modes chosen by the cbCurrentDate check box. In the check-box mode the backup file is
 * version-checked and password-checked, the live database is backed up, every live table except
 * Project is emptied, and rows are copied table by table from the backup through OleDb data
 * adapters. In the other mode the backup .mdb simply overwrites the live file, and an optional
 * folder and a fixed set of logo images are copied along. Both modes read the live Project
 * settings before restoring and write them back afterwards, then restart the application.
 * IsPasswordCorrect and Check_Backup open the backup with a Jet password taken from AppSession,
 * chosen the same way as the restore's own connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DalroTor.Tools;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Code;
using SwaeoA7x5FVaEiLqbf;
using System.Data.OleDb;
namespace DalroTor.Backup
{
    public class RestoreForm : LocalForm
    {
        /// <summary>
        /// Designer container for components; only disposed in Dispose and never filled in
        /// InitializeComponent.
        /// </summary>
        private IContainer components = null;
        private GroupBox GroupBox5;
        private Button btnBrowse;
        private Button btnRestore;
        private Button btnExit;
        private TextBox txtPath;
        private Label Label1;
        /// <summary>
        /// Folder picker behind btnBrowse, despite its name; its SelectedPath becomes txtPath.
        /// </summary>
        private FolderBrowserDialog GroupBox1;
        /// <summary>
        /// Selects the restore mode in btnRestore_Click and the password used in IsPasswordCorrect;
        /// hidden unless RestoreForm_Load shows it.
        /// </summary>
        private CheckBox cbCurrentDate;

        public RestoreForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies the chosen folder into txtPath and adds a trailing backslash when missing, so the
        /// text reads as a folder; Path.Combine later works either way.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.GroupBox1.ShowDialog() == DialogResult.OK)
            {
                this.txtPath.Text = this.GroupBox1.SelectedPath;
                if (this.txtPath.Text[this.txtPath.Text.Length - 1] != '\\')
                {
                    TextBox left = this.txtPath;
                    left.Text = left.Text + "\\";
                }
            }
        }

        /// <summary>
        /// Returns true when the backup's first CompanyInformation row has both name and phone
        /// equal to "trials"; otherwise asks the user through RestorePassForm, seeded with that
        /// name and phone, and returns true only on OK. Any failure to open or read shows a message
        /// and returns false.
        /// </summary>
        private bool IsPasswordCorrect(string Path)
        {
            string str = "";
            string str2 = "";
            // Default password for the unchecked mode; the checked mode swaps in the same
            // PrefixText/PlaceholderText choice that Check_Backup and btnRestore_Click use, so all
            // three open the file alike.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + @";Persist Security Info=True;Jet OLEDB:Database Password=" + AppSession.DefaultLanguage;
            if (this.cbCurrentDate.Checked)
            {
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + @";Persist Security Info=True;Jet OLEDB:Database Password=" + AppSession.PrefixText;
                if (AppSession.IsRunning)
                {
                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + @";Persist Security Info=True;Jet OLEDB:Database Password=" + AppSession.PlaceholderText;
                }
            }
            OleDbConnection connection = new OleDbConnection(connectionString);
            try
            {
                connection.Open();
                string cmdText = "select * from CompanyInformation";
                OleDbDataReader reader = new OleDbCommand(cmdText, connection).ExecuteReader();
                // Read's result is not checked; on an empty table the column access below throws
                // and the catch reports a bad file.
                reader.Read();
                str = reader["CompanyName"].ToString().Trim();
                str2 = reader["CompanyPhone"].ToString().Trim();
                reader.Close();
                connection.Close();
                if ((str == "trials") && (str2 == "trials"))
                {
                    return true;
                }
            }
            catch (Exception exception)
            {
                // ToLower makes the match case-insensitive, so a Jet error mentioning a wrong
                // password gets the short message and every other failure, such as a locked file,
                // gets the longer one.
                if (exception.Message.ToLower().Contains("password"))
                {
                    MessageBoxFa.Show("Please Check the File", "DalroTor");
                }
                else
                {
                    MessageBoxFa.Show("Please Check the File behind this could either be :\r\nCurrently Opened by another program or service, you need exclusive access\r\n- OR -\r\nThis is not the correct Data File", "DalroTor");
                }
                return false;
            }
            RestorePassForm form = new RestorePassForm(str, str2);
            if (form.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        private bool Check_Backup(string Path)
        {
            string path = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + @";Persist Security Info=True;Jet OLEDB:Database Password=" + AppSession.PrefixText;
            if (AppSession.IsRunning)
            {
                path = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + @";Persist Security Info=True;Jet OLEDB:Database Password=" + AppSession.PlaceholderText;
            }
            OleDbConnection connection2 = new OleDbConnection(path);
            try
            {
                // A file that cannot be opened, locked or with another password, gets the
                // message below.
                connection2.Open();
                string selectCommandText = "select Version from DataVersion";
                // A NULL Version comes back as DBNull and fails the string cast, and a malformed
                // string makes the Version constructor throw; both land in the catch below.
                string version = (string)new OleDbCommand(selectCommandText, connection2).ExecuteScalar();
                Version version2 = new Version(version);
                Version version3 = Assembly.GetExecutingAssembly().GetName().Version;
                if (version3.CompareTo(version2) > 0)
                {
                    connection2.Close();
                    MessageBoxFa.Show("Your Data File is not for this version, this is Old Data Version\r\nYouYour Application Version is " + version3.ToString() + ", Your Data File Version is " + version2.ToString(), "DalroTor", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
                if (version3.CompareTo(version2) < 0)
                {
                    connection2.Close();
                    MessageBoxFa.Show("Your Data File is not for this version, this is New Data Version\r\nYouYour Application Version is " + version3.ToString() + ", Your Data File Version is " + version2.ToString(), "DalroTor", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    return false;
                }
            }
            catch
            {
                connection2.Close();
                MessageBoxFa.Show("Your Data File is not correct Please check the file", "DalroTor", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return false;
            }
            finally
            {
                // Runs on every exit; closing an already closed OleDbConnection does nothing, so
                // the earlier Close calls do no harm.
                connection2.Close();
            }
            return true;
        }

        /// <summary>
        /// Runs the restore for the mode picked in cbCurrentDate; each mode checks the file, saves
        /// the live Project values, restores, writes those values back, and restarts the
        /// application on success.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            string text = "";
            if (this.cbCurrentDate.Checked)
            {
                // The file name in the checked mode comes from AppSession.LabelText, or HeaderText
                // while IsRunning, with .mdb added.
                string path = System.IO.Path.Combine(this.txtPath.Text, AppSession.LabelText + ".mdb");
                if (AppSession.IsRunning)
                {
                    path = System.IO.Path.Combine(this.txtPath.Text, AppSession.HeaderText + ".mdb");
                }
                if (!System.IO.File.Exists(path))
                {
                    MessageBoxFa.Show("Your File Name is not correct", "DalroTor");
                }
                else
                {
                    // Version check comes before the password prompt, so a mismatched file never
                    // reaches RestorePassForm.
                    if (!this.Check_Backup(path))
                    {
                        return;
                    }
                    if (!this.IsPasswordCorrect(path))
                    {
                        return;
                    }
                    ProgressForm form = new ProgressForm();
                    // Saves the live database first; the returned path is copied back over the
                    // live file if anything below throws.
                    string text2 = AccessDatabase.CreateBackupInDefault(AccessDatabase.LogKind.Restore, "Backup");
                    try
                    {
                        Utils.OpenConnection();
                        string cmdText = "select * from Project";
                        OleDbCommand command = new OleDbCommand(cmdText, AccessDatabase.connection);
                        // Each Read moves to the next Project row, so the five values are
                        // CompanyName from rows one to five plus CompanyEndDate from row four;
                        // they are kept in memory because the data copy below skips Project.
                        OleDbDataReader readerCont = command.ExecuteReader();
                        readerCont.Read();
                        string companyName = readerCont["CompanyName"].ToString();
                        readerCont.Read();
                        string companyAddress = readerCont["CompanyName"].ToString();
                        readerCont.Read();
                        string email = readerCont["CompanyName"].ToString();
                        readerCont.Read();
                        string startDate = readerCont["CompanyName"].ToString();
                        string endDate = readerCont["CompanyEndDate"].ToString();
                        readerCont.Read();
                        string userPassword = readerCont["CompanyName"].ToString();
                        readerCont.Close();
                        AccessDatabase.connection.Close();
                        string connstr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";Persist Security Info=True;Jet OLEDB:Database Password=" + AppSession.PrefixText;
                        if (AppSession.IsRunning)
                        {
                            connstr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";Persist Security Info=True;Jet OLEDB:Database Password=" + AppSession.PlaceholderText;
                        }
                        OleDbConnection conn = new OleDbConnection(connstr);
                        // The table list comes from the backup file, so only tables present there
                        // are emptied and refilled in the live database.
                        List<string> tableNames = AccessDatabase.ListTableNames(conn);
                        // Progress ticks once after the deletes, once per copied table and once
                        // after the Project values are written back.
                        form.ProgressMax = (tableNames.Count + 2);
                        form.Show();
                        Utils.OpenConnection();
                        foreach (string str9 in tableNames)
                        {
                            // Project is neither emptied nor copied, keeping the live company and
                            // licence values in place.
                            if (str9 == "Project")
                            {
                                continue;
                            }
                            // Rows are removed before the copy so that inserting the backup rows
                            // does not duplicate or clash with existing keys.
                            AccessDatabase.ExecuteNonQuery2("Delete From [" + str9 + "]");
                        }
                        AccessDatabase.connection.Close();
                        form.IncreaseProgress();
                        OleDbCommand selectCommand = new OleDbCommand
                        {
                            Connection = conn
                        };
                        // Bound to the live connection; the adapter below writes through it while
                        // selectCommand reads from the backup.
                        OleDbCommand command3 = new OleDbCommand
                        {
                            Connection = AccessDatabase.connection
                        };
                        conn.Open();
                        Utils.OpenConnection();
                        for (int i = 0; i < tableNames.Count; i++)
                        {
                            if (tableNames[i] == "Project")
                            {
                                continue;
                            }
                            DataSet dataSet = new DataSet();
                            string str10 = "Select * from [" + tableNames[i] + "]";
                            selectCommand.CommandText = str10;
                            OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                            adapter.Fill(dataSet);
                            adapter.Dispose();
                            command3.CommandText = str10;
                            OleDbDataAdapter adapter2 = new OleDbDataAdapter(command3);
                            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter2);
                            try
                            {
                                // GetUpdateCommand throws when a table has no primary key; the
                                // failure is ignored because only inserts are needed here.
                                adapter2.UpdateCommand = builder.GetUpdateCommand(true);
                            }
                            catch
                            {
                            }
                            foreach (DataRow row2 in dataSet.Tables[0].Rows)
                            {
                                // Fill leaves rows Unchanged, which Update would skip; marking
                                // every row Added makes Update send one INSERT per row through the
                                // builder's insert command.
                                row2.SetAdded();
                            }
                            adapter2.Update(dataSet.Tables[0]);
                            adapter2.Dispose();
                            form.IncreaseProgress();
                        }
                        conn.Close();
                        AccessDatabase.connection.Close();
                        Utils.OpenConnection();
                        // No WHERE clause, so each update sets the column on every Project row.
                        cmdText = "update Project set CompanyName=@CompanyName";
                        command = new OleDbCommand(cmdText, AccessDatabase.connection);
                        command.Parameters.AddWithValue("@CompanyName", companyName);
                        command.ExecuteNonQuery();
                        cmdText = "update Project set CompanyAddress=@CompanyAddress";
                        command = new OleDbCommand(cmdText, AccessDatabase.connection);
                        // OleDb binds parameters by position, not name, so the name given to
                        // AddWithValue does not matter; each value fills the single placeholder of
                        // its command.
                        command.Parameters.AddWithValue("@CompanyName", companyAddress);
                        command.ExecuteNonQuery();
                        cmdText = "update Project set CompanyEmail=@CompanyEmail";
                        command = new OleDbCommand(cmdText, AccessDatabase.connection);
                        command.Parameters.AddWithValue("@CompanyName", email);
                        command.ExecuteNonQuery();
                        cmdText = "update Project set CompanyStartDate=@CompanyStartDate,CompanyEndDate=@CompanyEndDate";
                        command = new OleDbCommand(cmdText, AccessDatabase.connection);
                        command.Parameters.AddWithValue("@CompanyName", startDate);
                        // Second parameter fills @CompanyEndDate, the second placeholder.
                        command.Parameters.AddWithValue("@CompanyEndDate", endDate);
                        command.ExecuteNonQuery();
                        cmdText = "update Project set CompanyLicenseCode=@CompanyLicenseCode";
                        command = new OleDbCommand(cmdText, AccessDatabase.connection);
                        command.Parameters.AddWithValue("@CompanyName", userPassword);
                        command.ExecuteNonQuery();
                        AccessDatabase.connection.Close();
                        form.IncreaseProgress();
                        form.Close();
                        MessageBoxFa.Show("The Data is Restored", "DalroTor");
                        try
                        {
                            // Any licence-check failure is ignored so the restart still happens.
                            AccessDatabase.RunLicenseCheck();
                        }
                        catch
                        {
                        }
                        Utils.RestartApp();
                    }
                    catch
                    {
                        form.IncreaseProgress();
                        form.Close();
                        AccessDatabase.connection.Close();
                        // Puts the pre-restore copy back over the live file, named from
                        // ExecutableDirectory and ServerAddress, so a failed table copy leaves the
                        // earlier data in place.
                        File.Copy(text2, Path.Combine(AppSession.ExecutableDirectory, AppSession.ServerAddress + ".mdb"), true);
                        MessageBoxFa.Show("Restore Failed", "Error");
                    }
                }
            }
            else
            {
                // In this mode the backup file must carry the same name as the live database,
                // ServerAddress plus .mdb.
                string sourceFileName = Path.Combine(this.txtPath.Text, AppSession.ServerAddress + ".mdb");
                if (!File.Exists(sourceFileName))
                {
                    MessageBoxFa.Show("Your File Name is not correct", "DalroTor");
                }
                else
                {
                    // No Check_Backup here; only the password check guards the copy, so a file of
                    // another version is accepted.
                    if (!this.IsPasswordCorrect(sourceFileName))
                    {
                        return;
                    }
                    try
                    {
                        Utils.OpenConnection();
                        string cmdText = "select * from Project";
                        OleDbCommand command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                        OleDbDataReader reader2 = command4.ExecuteReader();
                        // Same five-row read as the other mode, taken from the live Project table
                        // before it is overwritten.
                        reader2.Read();
                        string CompanyName = reader2["CompanyName"].ToString();
                        reader2.Read();
                        string CompanyAddress = reader2["CompanyName"].ToString();
                        reader2.Read();
                        string CompanyEmail = reader2["CompanyName"].ToString();
                        reader2.Read();
                        string CompanyStartDate = reader2["CompanyName"].ToString();
                        string CompanyEndDate = reader2["CompanyEndDate"].ToString();
                        reader2.Read();
                        string CompanyLicenseCode = reader2["CompanyName"].ToString();
                        reader2.Close();
                        AccessDatabase.connection.Close();
                        // Backs up the live database before the file copy below replaces it.
                        AccessDatabase.CreateBackup(AccessDatabase.LogKind.Restore);
                        text = Path.Combine(this.txtPath.Text, AppSession.ServerAddress + ".mdb");
                        string destFileName = Path.Combine(AppSession.ExecutableDirectory, AppSession.ServerAddress + ".mdb");
                        // Overwrites the live database file as a whole, which needs the file to be
                        // closed; the connection was closed just above.
                        File.Copy(text, destFileName, true);
                        // The extra folder is handled only when ProxyAddress is non-empty and the
                        // folder exists in the backup.
                        if (AppSession.ProxyAddress != "")
                        {
                            if (Directory.Exists(Path.Combine(this.txtPath.Text, AppSession.ProxyAddress)))
                            {
                                // Clears the live copy of the folder file by file, ignoring files
                                // that cannot be deleted, before copying the backup's folder over
                                // it. GetFiles throws when the live folder is missing, which ends
                                // in the Restore Failed message.
                                string[] files = Directory.GetFiles(Path.Combine(AppSession.ExecutableDirectory, AppSession.ProxyAddress));
                                foreach (string str13 in files)
                                {
                                    try
                                    {
                                        File.Delete(str13);
                                    }
                                    catch
                                    {
                                    }
                                }
                                Utils.CopyDirectory(Path.Combine(this.txtPath.Text, AppSession.ProxyAddress), Path.Combine(AppSession.ExecutableDirectory, AppSession.ProxyAddress));
                            }
                        }
                        string str5 = Path.Combine(this.txtPath.Text, "LogO");
                        if (Directory.Exists(str5))
                        {
                            // Only these fixed file names are restored from the backup's LogO
                            // folder; each is copied only if present, and a failure on one does
                            // not stop the rest.
                            string[] strArray3 = new string[] { "NoPhotoO.jpg", "logo4.jpeg", "companylogo.png", "companylogo1.jpg", "companylogo2.png", "logo_white.jpg", "logo01.png" };
                            foreach (string str14 in strArray3)
                            {
                                try
                                {
                                    text = Path.Combine(str5, str14);
                                    destFileName = Path.Combine(AppSession.ExecutableDirectory, str14);
                                    if (File.Exists(text))
                                    {
                                        File.Copy(text, destFileName, true);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        Utils.OpenConnection();
                        bool flag = false;
                        // For the Salary group, a probe query tells whether Project has a
                        // CompanyShortName column; if it executes, flag is set and the saved
                        // values go to the alternative column set below.
                        if (AppSession.SelectedSoftwareGroup == Constants.SoftwareGroups.Salary)
                        {
                            cmdText = "Select CompanyShortName from Project";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            try
                            {
                                OleDbDataReader readerD = command4.ExecuteReader();
                                readerD.Close();
                                flag = true;
                            }
                            catch
                            {
                                flag = false;
                            }
                        }
                        if (flag)
                        {
                            // The saved values go into other columns, in the same order:
                            // CompanyShortName, CompanyPhone, CompanyGSM, CompanyFax with
                            // CompanyWebsite, then CompanyEmail.
                            cmdText = "update Project set CompanyShortName=@CompanyName";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyName);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyPhone=@CompanyAddress";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyAddress);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyGSM=@CompanyEmail";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyEmail);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyFax=@CompanyStartDate,CompanyWebsite=@CompanyEndDate";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyStartDate);
                            command4.Parameters.AddWithValue("@CompanyEndDate", CompanyEndDate);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyEmail=@CompanyLicenseCode";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyLicenseCode);
                            command4.ExecuteNonQuery();
                        }
                        else
                        {
                            // Default layout: each saved value goes back into the Project column
                            // it was read for.
                            cmdText = "update Project set CompanyName=@CompanyName";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyName);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyAddress=@CompanyAddress";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyAddress);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyEmail=@CompanyEmail";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyEmail);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyStartDate=@CompanyStartDate,CompanyEndDate=@CompanyEndDate";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyStartDate);
                            command4.Parameters.AddWithValue("@CompanyEndDate", CompanyEndDate);
                            command4.ExecuteNonQuery();
                            cmdText = "update Project set CompanyLicenseCode=@CompanyLicenseCode";
                            command4 = new OleDbCommand(cmdText, AccessDatabase.connection);
                            command4.Parameters.AddWithValue("@CompanyName", CompanyLicenseCode);
                            command4.ExecuteNonQuery();
                        }
                        AccessDatabase.connection.Close();
                        MessageBoxFa.Show("The Data is Restored", "DalroTor");
                        Utils.RestartApp();
                    }
                    catch
                    {
                        // text holds the last source path tried; both branches show the same
                        // message.
                        if (StringTools.IsEnglishString(text))
                        {
                            MessageBoxFa.Show("Restore Failed", "Error");
                        }
                        else
                        {
                            MessageBoxFa.Show("Restore Failed", "Error");
                        }
                    }
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The restore-mode check box is shown only for the five listed software kinds; while
        /// IsRunning its caption is replaced with the Arabic text.
        /// </summary>
        private void RestoreForm_Load(object sender, EventArgs e)
        {
            if (((AppSession.SelectedSoftware == Constants.Softwares.Accounting) || (AppSession.SelectedSoftware == Constants.Softwares.AccountingPlus)) || (((AppSession.SelectedSoftware == Constants.Softwares.Inventory) || (AppSession.SelectedSoftware == Constants.Softwares.AS)) || (AppSession.SelectedSoftware == Constants.Softwares.Guard)))
            {
                this.cbCurrentDate.Visible = true;
                if (AppSession.IsRunning)
                {
                    this.cbCurrentDate.Text = "تعيد حفظ نسخة بيانات اليوم الحالي";
                }
            }
        }

        /// <summary>
        /// Standard form disposal: releases designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the check box starts hidden until RestoreForm_Load decides, txtPath
        /// starts with a default backup folder, Enter triggers Restore and Escape triggers Exit.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RestoreForm));
            this.GroupBox5 = new GroupBox();
            this.cbCurrentDate = new CheckBox();
            this.txtPath = new TextBox();
            this.Label1 = new Label();
            this.btnBrowse = new Button();
            this.btnRestore = new Button();
            this.btnExit = new Button();
            this.GroupBox1 = new FolderBrowserDialog();
            this.GroupBox5.SuspendLayout();
            base.SuspendLayout();
            this.GroupBox5.Controls.Add(this.cbCurrentDate);
            this.GroupBox5.Controls.Add(this.txtPath);
            this.GroupBox5.Controls.Add(this.Label1);
            this.GroupBox5.Controls.Add(this.btnBrowse);
            this.GroupBox5.Location = new Point(12, 12);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new Size(360, 138);
            this.GroupBox5.TabIndex = 0;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "Restore";
            this.cbCurrentDate.AutoSize = true;
            this.cbCurrentDate.Location = new Point(0xa6, 0x64);
            this.cbCurrentDate.Name = "cbCurrentDate";
            this.cbCurrentDate.Size = new Size(0xac, 0x11);
            this.cbCurrentDate.TabIndex = 4;
            this.cbCurrentDate.Text = "Restore Today's Backup Data";
            this.cbCurrentDate.UseVisualStyleBackColor = true;
            this.cbCurrentDate.Visible = false;
            this.txtPath.AccessibleName = "NotRequired";
            this.txtPath.Location = new Point(0x7b, 60);
            this.txtPath.Name = "txtPath";
            this.txtPath.RightToLeft = RightToLeft.No;
            this.txtPath.Size = new Size(0xd7, 0x15);
            this.txtPath.TabIndex = 2;
            this.txtPath.Text = @"C:\Program Files (x86)\Contoso\DalroTor\BackUpAccess";
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(0x80, 0x23);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(0xd5, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Restore Backup from Directory  (Drive, folder)";
            this.btnBrowse.Location = new Point(0x11, 0x3a);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(100, 0x17);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnRestore.Location = new Point(0xa6, 0x9c);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(100, 0x17);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Location = new Point(0x110, 0x9c);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 0x17);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "خروج";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            base.AcceptButton = this.btnRestore;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnExit;
            base.ClientSize = new Size(0x180, 0xbf);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnRestore);
            base.Controls.Add(this.GroupBox5);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.MinimumSize = new Size(400, 230);
            base.Name = "RestoreForm";
            this.Text = "Restore Backup";
            base.Load += new EventHandler(this.RestoreForm_Load);
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
