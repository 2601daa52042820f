extern alias dalrotor;
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Common;
using ValdaLor.Code;
using Xunit;
using OleDbCommand = dalrotor::System.Data.OleDb.OleDbCommand;
using OleDbCommandBuilder = dalrotor::System.Data.OleDb.OleDbCommandBuilder;
using OleDbConnection = dalrotor::System.Data.OleDb.OleDbConnection;
using OleDbDataAdapter = dalrotor::System.Data.OleDb.OleDbDataAdapter;

namespace DalroTor.Tests
{
    /// <summary>
    /// The database jobs, each on a fresh database made from the shipped schema in a temporary
    /// folder, the way the build makes it (sqlite3 running schema.sql).
    /// </summary>
    [Collection("Database")]
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and database
        /// file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dalrotor-" + Guid.NewGuid().ToString("N"));
        private readonly string file;

        public DatabaseTests()
        {
            file = NewDatabase(folder);
            // A connection string cannot be changed while the connection is open.
            AccessDatabase.connection.Close();
            AccessDatabase.localConnection.Close();
            AccessDatabase.connection.ConnectionString = AccessDatabase.localConnection.ConnectionString = JetConnection(file);
        }

        public void Dispose()
        {
            // Closed before the delete, since an open connection would keep the database file in
            // use.
            AccessDatabase.connection.Close();
            AccessDatabase.localConnection.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Makes folder/197962.mdb from the schema the program carries and returns its path.
        /// </summary>
        internal static string NewDatabase(string folder)
        {
            Directory.CreateDirectory(folder);
            string schema = Path.Combine(folder, "schema.sql");
            // A missing resource gives null here, and the CopyTo that follows fails.
            using (Stream resource = typeof(AccessDatabase).Assembly.GetManifestResourceStream("schema.sql"))
            using (Stream output = File.Create(schema))
                resource.CopyTo(output);
            string database = Path.Combine(folder, "197962.mdb");
            // The database path is quoted so that a folder with spaces stays one argument; sqlite3
            // must be on the PATH.
            Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", "\"" + database + "\" \".read '" + schema + "'\"") { UseShellExecute = false });
            sqlite.WaitForExit();
            // A failed schema run stops the test here, before any table is used.
            Assert.Equal(0, sqlite.ExitCode);
            return database;
        }

        internal static string JetConnection(string path)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
        }

        [Fact]
        public void DateFilterTakesWholeDaysAndKeepsTheQuerysOrder()
        {
            Utils.OpenConnection();
            var from = new DateTime(2024, 5, 10);
            var to = new DateTime(2024, 5, 12);
            // The rows are 9 May 23:59, 10 May 00:00, 12 May 23:00 and 13 May 00:00; only the
            // middle two lie within whole days 10 to 12.
            foreach (DateTime day in new[] { from.AddMinutes(-1), from, to.AddHours(23), to.AddDays(1) })
            {
                var insert = new OleDbCommand("INSERT INTO Reminders (Subject, ReminderDate, Show) VALUES (?, ?, TRUE)", AccessDatabase.connection);
                // The subjects "09 23", "10 00", "12 23" and "13 00" make the order of the results
                // easy to read off.
                insert.Parameters.AddWithValue("@Subject", day.ToString("dd HH", CultureInfo.InvariantCulture));
                insert.Parameters.AddWithValue("@ReminderDate", day);
                insert.ExecuteNonQuery();
            }
            var reader = Utils.GetDateCmd("SELECT * FROM Reminders WHERE Show=TRUE ORDER BY ReminderDate DESC", "ReminderDate", from, to).ExecuteReader();
            Assert.True(reader.Read());
            Assert.Equal("12 23", reader["Subject"]);
            Assert.True(reader.Read());
            Assert.Equal("10 00", reader["Subject"]);
            Assert.False(reader.Read());
            reader.Close();
        }

        [Fact]
        public void SetDatesGivesPersianPeriods()
        {
            DateTime? from = null, to = null;
            // For 4 the asserts expect the last Persian week before this one, Saturday to Friday:
            // if today is Saturday, to is yesterday.
            Utils.SetDates(4, ref from, ref to);
            Assert.Equal(DayOfWeek.Saturday, from.Value.DayOfWeek);
            Assert.Equal(from.Value.AddDays(6), to);
            Assert.True(to < DateTime.Today && DateTime.Today <= to.Value.AddDays(7));
            // For 6 the asserts expect the whole previous Persian month: on 15 Mordad, from is 1
            // Tir and to is 31 Tir.
            Utils.SetDates(6, ref from, ref to);
            var persian = new PersianCalendar();
            Assert.Equal(1, persian.GetDayOfMonth(from.Value));
            Assert.Equal(persian.GetMonth(from.Value), persian.GetMonth(to.Value));
            DateTime next = to.Value.AddDays(1);
            Assert.Equal(1, persian.GetDayOfMonth(next));
            Assert.Equal(persian.GetMonth(DateTime.Today), persian.GetMonth(next));
        }

        [Fact]
        public void RecordExistsIgnoresCaseAndTheRecordItself()
        {
            // UserAddForm's check that a user name is free.
            AccessDatabase.ExecuteNonQuery2("INSERT INTO SystemUser (IDSystemUser, UserName, Password) VALUES (2, 'Ali', 'x')");
            // "ALI" matches "Ali" regardless of case; the last two arguments name the key column
            // and the one id to leave out, and id 0 leaves out no row.
            Assert.True(AccessDatabase.RecordExists("SystemUser", "UserName", "ALI", "IDSystemUser", 0));
            Assert.False(AccessDatabase.RecordExists("SystemUser", "UserName", "ALI", "IDSystemUser", 2));
        }

        [Fact]
        public void BackupInDefaultIsALoggedCopyThatOpens()
        {
            string copy = AccessDatabase.CreateBackupInDefault(AccessDatabase.LogKind.Restore, "Backup");
            Assert.NotEqual(file, copy);
            // The log row written by this call has Type 1 and the copy's path as its Desc.
            Assert.Equal(copy, AccessDatabase.ExecuteScalarQuery("SELECT [Desc] FROM [Log] WHERE [Type] = 1"));
            var backup = new OleDbConnection(JetConnection(copy));
            backup.Open();
            // The fresh schema holds one SystemUser row; the copy must open and hold the same row.
            Assert.Equal(1, new OleDbCommand("SELECT COUNT(*) FROM SystemUser", backup).ExecuteScalar());
            backup.Close();
        }

        [Fact]
        public void AutomaticBackupIsDueOnAFreshDatabaseAndNotAfterIt()
        {
            // A fresh database gives -1; once the backup has run it gives 0.
            Assert.Equal(-1, AccessDatabase.GetLicenseStatus());
            Assert.True(AccessDatabase.RunAutoBackup());
            // The backup lands somewhere below the folder, in a directory named 197962_*.
            Assert.True(File.Exists(Path.Combine(Assert.Single(Directory.GetDirectories(folder, "197962_*", SearchOption.AllDirectories)), "197962.mdb")));
            Assert.Equal(0, AccessDatabase.GetLicenseStatus());
            // Not automatic: the caller asks the user once the days have passed.
            string fiveDaysAgo = DateTime.Today.AddDays(-5).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            AccessDatabase.ExecuteNonQuery2("UPDATE Setting SET Value='False#3#', LastBackup='" + fiveDaysAgo + "' WHERE Name='Backup'");
            // With this setting the result is the number of days since the last backup: five.
            Assert.Equal(5, AccessDatabase.GetLicenseStatus());
        }

        [Fact]
        public void AnOlderDataVersionIsBroughtUpToDateOnce()
        {
            // A fresh database is already current; an older version is brought up once, after
            // which the stored version is current again.
            Assert.False(AccessDatabase.CheckAppVersionAndLog());
            AccessDatabase.ExecuteNonQuery2("UPDATE DataVersion SET Version='0.9.0.0'");
            Assert.True(AccessDatabase.CheckAppVersionAndLog());
            Assert.False(AccessDatabase.CheckAppVersionAndLog());
        }

        /// <summary>
        /// EnsureSchemaExists is reachable only from a class derived from AccessDatabase.
        /// </summary>
        private class Upgrader : AccessDatabase
        {
            public static void Ensure()
            {
                EnsureSchemaExists();
            }
        }

        [Fact]
        public void EnsureSchemaExistsAddsMissingTablesAndLeavesRows()
        {
            AccessDatabase.ExecuteNonQuery2("DROP TABLE Articles");
            Upgrader.Ensure();
            // The dropped table comes back empty, and the SystemUser row is untouched.
            Assert.Equal(0, AccessDatabase.ExecuteScalarQuery("SELECT COUNT(*) FROM Articles"));
            Assert.Equal(1, AccessDatabase.ExecuteScalarQuery("SELECT COUNT(*) FROM SystemUser"));
        }

        [Fact]
        public void RestoreCopiesTablesWithTheAdapterAndCommandBuilder()
        {
            // RestoreForm's table copy, from a backup holding one sale into the live database.
            string source = NewDatabase(Path.Combine(folder, "backup"));
            var conn = new OleDbConnection(JetConnection(source));
            Assert.DoesNotContain("Sell_R2", AccessDatabase.ListTableNames(conn));
            conn.Open();
            new OleDbCommand("INSERT INTO Sell (SellID, Price, SellDate) VALUES (5, 12.5, '2024-01-02 00:00:00')", conn).ExecuteNonQuery();
            Utils.OpenConnection();
            var selectCommand = new OleDbCommand { Connection = conn, CommandText = "Select * from [Sell]" };
            var dataSet = new DataSet();
            var adapter = new OleDbDataAdapter(selectCommand);
            adapter.Fill(dataSet);
            adapter.Dispose();
            var command3 = new OleDbCommand { Connection = AccessDatabase.connection, CommandText = "Select * from [Sell]" };
            var adapter2 = new OleDbDataAdapter(command3);
            var builder = new OleDbCommandBuilder(adapter2);
            // Built from the live table's schema, with column names used as parameter names.
            adapter2.UpdateCommand = builder.GetUpdateCommand(true);
            foreach (DataRow row in dataSet.Tables[0].Rows)
                row.SetAdded();
            adapter2.Update(dataSet.Tables[0]);
            adapter2.Dispose();
            conn.Close();
            // 12.5 is exact in binary, so the values can be compared for equality.
            Assert.Equal(12.5, AccessDatabase.ExecuteScalarQuery("SELECT Price FROM Sell WHERE SellID = 5"));
        }
    }
}
