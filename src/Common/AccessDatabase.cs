using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace Common
{
    /// <summary>
    /// Owns the connection to the program's database (AppSession.ExecutableDirectory +
    /// AppSession.ServerAddress + ".mdb") and the small jobs many classes run on it. Classes that
    /// work on the database derive from it and use these members unqualified. The other parts of
    /// this class sit in the AccessDatabase.*.cs files beside this one.
    /// </summary>
    public partial class AccessDatabase
    {
        /// <summary>
        /// Where a backup came from; the backup's Log row is named after it.
        /// </summary>
        public enum LogKind
        {
            Automatic,
            NewYear,
            ReceiveGroup,
            PayGroup,
            Restore,
            UpdateCancelled,
            Upgrade,
            addToDB,
            Manual,
            Reset
        }

        /// <summary>
        /// The database connection every part of the program uses. Callers open it, run their
        /// commands and close it again.
        /// </summary>
        public static readonly OleDbConnection connection;

        /// <summary>
        /// A second connection to the same file, for the work that runs beside the main
        /// connection (the system hash and the activation form).
        /// </summary>
        public static readonly OleDbConnection localConnection;

        /// <summary>
        /// Local mode: no remembered login, no backups and no pattern settings.
        /// </summary>
        public static bool isLocalMode;

        public static OleDbConnection Connection
        {
            get { return connection; }
        }

        /// <summary>
        /// Runs at the first use of the class, not before: by then the start has read the
        /// settings that name the file.
        /// </summary>
        static AccessDatabase()
        {
            string file = "";
            SessionDatabaseFile(ref file);
            connection = new OleDbConnection(JetConnectionString(file));
            localConnection = new OleDbConnection(JetConnectionString(file));
        }

        /// <summary>
        /// The file and the default backup folder come from the session settings
        /// (AccessDatabase.Session.cs).
        /// </summary>
        static partial void SessionDatabaseFile(ref string file);

        static partial void SessionBackupFolder(ref string folder);

        private static string JetConnectionString(string file)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file;
        }

        #region Commands

        public static int ExecuteNonQuery2(string sql)
        {
            bool opened = EnsureConnectionOpen();
            try
            {
                return new OleDbCommand(sql, connection).ExecuteNonQuery();
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }

        public static object ExecuteScalarQuery(string sql)
        {
            bool opened = EnsureConnectionOpen();
            try
            {
                return new OleDbCommand(sql, connection).ExecuteScalar();
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }

        public static int ExecuteOnLocal(string sql)
        {
            bool opened = localConnection.State != ConnectionState.Open;
            if (opened)
                localConnection.Open();
            try
            {
                return new OleDbCommand(sql, localConnection).ExecuteNonQuery();
            }
            finally
            {
                if (opened)
                    localConnection.Close();
            }
        }

        /// <summary>
        /// Opens the connection when it is closed and returns whether this call opened it, for
        /// CloseIfOpened.
        /// </summary>
        public static bool EnsureConnectionOpen()
        {
            if (connection.State == ConnectionState.Open)
                return false;
            connection.Open();
            return true;
        }

        public static void CloseIfOpened(bool opened)
        {
            if (opened)
                connection.Close();
        }

        #endregion

        #region Checks

        /// <summary>
        /// Whether any row of the table holds the value in the column, e.g. whether a code is used
        /// in documents.
        /// </summary>
        public static bool HasDuplicate(string table, string column, int value)
        {
            return Count("SELECT COUNT(*) FROM " + Name(table) + " WHERE " + Name(column) + " = ?", value) > 0;
        }

        /// <summary>
        /// As HasDuplicate, with the suffix (a further condition) added to the WHERE clause.
        /// </summary>
        public static bool HasDuplicateWithSuffix(string table, string column, int value, string suffix)
        {
            return Count("SELECT COUNT(*) FROM " + Name(table) + " WHERE " + Name(column) + " = ? " + suffix, value) > 0;
        }

        /// <summary>
        /// Whether another record than the one with this id already holds the value in the field.
        /// </summary>
        public static bool RecordExists(string table, string field, string value, string idField, int id)
        {
            return Count("SELECT COUNT(*) FROM " + Name(table) + " WHERE " + Name(field) + " = ? AND " + Name(idField) + " <> ?", value, id) > 0;
        }

        /// <summary>
        /// Whether another record than the one with this id holds all three values; an empty
        /// value matches an empty field.
        /// </summary>
        public static bool RecordExistsByPairs(string table, string field1, string value1, string field2, string value2, string field3, string value3, string idField, int id)
        {
            var values = new List<object>();
            string sql = "SELECT COUNT(*) FROM " + Name(table) + " WHERE " + Equal(field1, value1, values) + " AND " + Equal(field2, value2, values) + " AND " + Equal(field3, value3, values) + " AND " + Name(idField) + " <> ?";
            values.Add(id);
            return Count(sql, values.ToArray()) > 0;
        }

        private static string Equal(string field, string value, List<object> values)
        {
            if (value == "")
                return "(" + Name(field) + " Is Null OR " + Name(field) + " = '')";
            values.Add(value);
            return Name(field) + " = ?";
        }

        private static int Count(string sql, params object[] values)
        {
            bool opened = EnsureConnectionOpen();
            try
            {
                var command = new OleDbCommand(sql, connection);
                foreach (object value in values)
                    command.Parameters.AddWithValue("?", value);
                return Convert.ToInt32(command.ExecuteScalar());
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// A table or column name as SQL; callers pass names with or without brackets.
        /// </summary>
        private static string Name(string name)
        {
            return name.StartsWith("[") ? name : "[" + name + "]";
        }

        #endregion

        #region Tables and versions

        /// <summary>
        /// The user tables of the database the connection opens (opened and closed here when it is
        /// closed). The file is SQLite behind the OleDb stand-in, whose catalogue lists them.
        /// </summary>
        public static List<string> ListTableNames(OleDbConnection conn)
        {
            bool opened = conn.State != ConnectionState.Open;
            if (opened)
                conn.Open();
            var names = new List<string>();
            try
            {
                var command = new OleDbCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY rowid", conn);
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                    names.Add(reader["name"].ToString());
                reader.Close();
            }
            finally
            {
                if (opened)
                    conn.Close();
            }
            return names;
        }

        /// <summary>
        /// True when this program is newer than the version the data last ran with: the stored
        /// version is brought up to date and the caller shows the history of changes.
        /// </summary>
        public static bool CheckAppVersionAndLog()
        {
            Version current = typeof(AccessDatabase).Assembly.GetName().Version;
            Version stored;
            if (Version.TryParse(GetDatabaseVersion(), out stored) && stored >= current)
                return false;
            bool opened = EnsureConnectionOpen();
            try
            {
                var command = new OleDbCommand("UPDATE DataVersion SET Version = ?", connection);
                command.Parameters.AddWithValue("@Version", current.ToString());
                if (command.ExecuteNonQuery() == 0)
                {
                    command = new OleDbCommand("INSERT INTO DataVersion (Version) VALUES (?)", connection);
                    command.Parameters.AddWithValue("@Version", current.ToString());
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                CloseIfOpened(opened);
            }
            return true;
        }

        /// <summary>
        /// The program version the data was last used with ("" when none is stored).
        /// </summary>
        protected static string GetDatabaseVersion()
        {
            object version = ExecuteScalarQuery("SELECT Version FROM DataVersion");
            return version == null || version == DBNull.Value ? "" : version.ToString();
        }

        /// <summary>
        /// Whether candidate is a later version than current. A current version that cannot be
        /// read counts as older than any; a candidate that cannot be read is never newer.
        /// </summary>
        protected static bool IsNewerVersion(string current, string candidate)
        {
            Version from, to;
            if (!Version.TryParse(candidate ?? "", out to))
                return false;
            return !Version.TryParse(current ?? "", out from) || to > from;
        }

        /// <summary>
        /// Creates the tables, views and triggers of the shipped schema (embedded
        /// DalroTor/Database/schema.sql) that the database lacks; its rows are not touched.
        /// </summary>
        protected static void EnsureSchemaExists()
        {
            string script;
            using (Stream stream = typeof(AccessDatabase).Assembly.GetManifestResourceStream("schema.sql"))
            using (var reader = new StreamReader(stream))
                script = reader.ReadToEnd();
            int seed = script.IndexOf(SeedMarker, StringComparison.Ordinal);
            ExecuteNonQuery2(seed < 0 ? script : script.Substring(0, seed));
        }

        private const string SeedMarker = "-- seed:";

        #endregion

        #region Backups

        /// <summary>
        /// The start-up backup status: -1 when an automatic backup is due, the days since the last
        /// backup when one is due but not automatic (the user is asked), otherwise 0.
        /// </summary>
        public static int GetLicenseStatus()
        {
            bool auto;
            int days;
            string path;
            DateTime last;
            if (!ReadBackupSetting(out auto, out days, out path, out last))
                return 0;
            int since = (DateTime.Today - last).Days;
            if (since < days)
                return 0;
            return auto ? -1 : Math.Max(since, 1);
        }

        /// <summary>
        /// On closing: makes the automatic backup when one is due. False when it failed.
        /// </summary>
        public static bool RunAutoBackup()
        {
            bool auto;
            int days;
            string path;
            DateTime last;
            if (!ReadBackupSetting(out auto, out days, out path, out last) || !auto || (DateTime.Today - last).Days < days)
                return true;
            try
            {
                CopyDatabase(LogKind.Automatic, BackupFolder(path));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the database file into the backup folder of the settings (the default folder
        /// when none is set) and returns the copy's path.
        /// </summary>
        public static string CreateBackup(LogKind kind)
        {
            bool auto;
            int days;
            string path;
            DateTime last;
            ReadBackupSetting(out auto, out days, out path, out last);
            return CopyDatabase(kind, BackupFolder(path));
        }

        /// <summary>
        /// The backup row of Setting, as DisplayInfo reads it: Value "auto#days#path" and
        /// LastBackup as MM/dd/yyyy (none or unreadable: 1 Jan 2017, so a backup is due).
        /// </summary>
        private static bool ReadBackupSetting(out bool auto, out int days, out string path, out DateTime last)
        {
            auto = false;
            days = 1;
            path = "";
            last = new DateTime(2017, 1, 1);
            bool opened = EnsureConnectionOpen();
            try
            {
                OleDbDataReader reader = new OleDbCommand("SELECT Value, LastBackup FROM Setting WHERE Name = 'Backup'", connection).ExecuteReader();
                if (!reader.Read())
                {
                    reader.Close();
                    return false;
                }
                string[] value = reader["Value"].ToString().Split('#');
                string lastText = reader["LastBackup"].ToString();
                reader.Close();
                auto = bool.Parse(value[0]);
                days = int.Parse(value[1]);
                path = value.Length > 2 ? value[2] : "";
                DateTime.TryParseExact(lastText, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out last);
                if (last == DateTime.MinValue)
                    last = new DateTime(2017, 1, 1);
                return true;
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// The given folder, or the default backup folder (AppSession.BackupFolder beside the
        /// database file) when it is empty.
        /// </summary>
        private static string BackupFolder(string path)
        {
            if (!string.IsNullOrEmpty(path))
                return path;
            string folder = null;
            SessionBackupFolder(ref folder);
            string home = Path.GetDirectoryName(connection.DataSource);
            return string.IsNullOrEmpty(folder) ? home : Path.Combine(home, folder);
        }

        /// <summary>
        /// Copies the database file into the default backup folder, showing the message while it
        /// works, logs the backup and returns the copy's path.
        /// </summary>
        public static string CreateBackupInDefault(LogKind kind, string message)
        {
            string folder = BackupFolder("");
            Form wait = null;
            if (!string.IsNullOrEmpty(message))
            {
                wait = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedSingle,
                    ControlBox = false,
                    StartPosition = FormStartPosition.CenterScreen,
                    ClientSize = new Size(420, 70),
                    ShowInTaskbar = false,
                    RightToLeft = RightToLeft.Yes,
                    Text = ""
                };
                wait.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                wait.Show();
                wait.Refresh();
            }
            try
            {
                return CopyDatabase(kind, folder);
            }
            finally
            {
                if (wait != null)
                    wait.Dispose();
            }
        }

        /// <summary>
        /// Copies the database file to folder/&lt;name&gt;_&lt;date_time&gt;/&lt;name&gt;.mdb, under the live
        /// file's own name, which RestoreForm looks for in the folder it is given; writes a backup
        /// Log row (named after the kind, the copy's path as its description) and, for an
        /// automatic or manual backup, the date of the last backup.
        /// </summary>
        private static string CopyDatabase(LogKind kind, string folder)
        {
            string live = connection.DataSource;
            string copy = Path.Combine(folder, Path.GetFileNameWithoutExtension(live) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture), Path.GetFileName(live));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(live, copy, true);
            Log.Insert(new Log { Name = KindText(kind), Type = (int)LogTypes.Backup, Desc = copy });
            if (kind == LogKind.Automatic || kind == LogKind.Manual)
            {
                bool opened = EnsureConnectionOpen();
                try
                {
                    var command = new OleDbCommand("UPDATE Setting SET LastBackup = ? WHERE Name = 'Backup'", connection);
                    command.Parameters.AddWithValue("@LastBackup", DateTime.Today.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                    command.ExecuteNonQuery();
                }
                finally
                {
                    CloseIfOpened(opened);
                }
            }
            return copy;
        }

        private static string KindText(LogKind kind)
        {
            switch (kind)
            {
                case LogKind.Automatic:
                    return "پشتیبان گیری خودکار";
                case LogKind.NewYear:
                    return "ایجاد سال جدید";
                case LogKind.ReceiveGroup:
                    return "دریافت گروهی";
                case LogKind.PayGroup:
                    return "پرداخت گروهی";
                case LogKind.Restore:
                    return "بازیابی اطلاعات";
                case LogKind.UpdateCancelled:
                    return "لغو به روز رسانی";
                case LogKind.Upgrade:
                    return "ارتقای بانک اطلاعات";
                case LogKind.Manual:
                    return "پشتیبان گیری دستی";
                case LogKind.Reset:
                    return "پاک کردن بانک اطلاعات";
                default:
                    return "ورود اطلاعات از اکسل";
            }
        }

        #endregion
    }
}
