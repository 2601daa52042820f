using System;
using System.Data.OleDb;

namespace Common
{
    /// <summary>
    /// The settings rows the backup forms edit, and a backup into a folder of the user's choice.
    /// </summary>
    public partial class AccessDatabase
    {
        /// <summary>
        /// Copies the database file into the folder (the default backup folder when it is empty),
        /// logs it and returns the copy's path.
        /// </summary>
        public static string CreateBackup(LogKind kind, string folder)
        {
            return CopyDatabase(kind, BackupFolder(folder));
        }

        /// <summary>
        /// The Value of the Setting row with this name ("" when there is none).
        /// </summary>
        public static string ReadSetting(string name)
        {
            bool opened = EnsureConnectionOpen();
            try
            {
                var command = new OleDbCommand("SELECT [Value] FROM Setting WHERE Name = ?", connection);
                command.Parameters.AddWithValue("@Name", name);
                object value = command.ExecuteScalar();
                return value == null || value == DBNull.Value ? "" : value.ToString();
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// Stores the Value of the Setting row with this name.
        /// </summary>
        public static void SaveSetting(string name, string value)
        {
            bool opened = EnsureConnectionOpen();
            try
            {
                var command = new OleDbCommand("UPDATE Setting SET [Value] = ? WHERE Name = ?", connection);
                command.Parameters.AddWithValue("@Value", value);
                command.Parameters.AddWithValue("@Name", name);
                command.ExecuteNonQuery();
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }
    }
}
