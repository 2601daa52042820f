// Stands in for System.Data.OleDb.OleDbCommand and OleDbParameterCollection over SQLite
// (Mono.Data.Sqlite), keeping the Jet behaviour the code relies on: parameters bind by position
// (each ? or @name in the order of the AddWithValue calls, whatever their names), and values come
// back as Jet returns them (see OleDbDataReader.JetValue).
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        /// <summary>A command OleDbCommandBuilder made, for OleDbDataAdapter.UpdateCommand.</summary>
        internal SqliteCommand Built;
        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(ToSqlite("ExecuteReader").ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite("ExecuteNonQuery"))
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite("ExecuteScalar"))
            using (SqliteDataReader reader = command.ExecuteReader())
                return reader.Read() ? OleDbDataReader.JetValue(reader, 0) : null;
        }

        /// <summary>
        /// The SQLite command for this one: the text translated from Jet SQL, every placeholder
        /// made positional and bound in the order the values were added.
        /// </summary>
        internal SqliteCommand ToSqlite(string method)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            var command = new SqliteCommand(JetSql.Translate(CommandText ?? ""), Connection.Inner);
            foreach (object value in parameters.Values)
            {
                SqliteParameter parameter = command.CreateParameter();
                parameter.Value = ToSqliteValue(value);
                command.Parameters.Add(parameter);
            }
            return command;
        }

        /// <summary>
        /// Dates are stored as text in one sortable form (yyyy-MM-dd HH:mm:ss), so that they
        /// compare with each other and read back as DateTime; yes/no values as 1/0.
        /// </summary>
        private static object ToSqliteValue(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is Enum)
                return Convert.ToInt32(value);
            if (value is decimal || value is float)
                return Convert.ToDouble(value);
            if (value is char)
                return value.ToString();
            return value;
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>
        /// The name plays no part: Jet binds parameters by position.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
