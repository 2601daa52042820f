// Stands in for System.Data.OleDb.OleDbDataReader over a Mono.Data.Sqlite reader. As with Jet,
// reading a column when there is no current row throws, names are looked up case-insensitively,
// and values come back as Jet's types: Int32 for whole numbers, Double, Boolean for yes/no
// columns, DateTime, String or DBNull.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        private readonly SqliteDataReader inner;
        private bool onRow;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public bool HasRows
        {
            get { return inner.HasRows; }
        }

        public object this[string name]
        {
            get
            {
                int ordinal = inner.GetOrdinal(name);
                if (ordinal < 0)
                    throw new IndexOutOfRangeException(name);
                return this[ordinal];
            }
        }

        public object this[int ordinal]
        {
            get
            {
                if (!onRow)
                    throw new InvalidOperationException("No data exists for the row/column.");
                return JetValue(inner, ordinal);
            }
        }

        public bool Read()
        {
            onRow = inner.Read();
            return onRow;
        }

        public bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public void Close()
        {
            onRow = false;
            inner.Close();
        }

        /// <summary>
        /// SQLite gives Int64 for integers and expressions, Single/Decimal for some declared
        /// types; Jet has no such types here. Text in a date column that is no date stays text.
        /// </summary>
        internal static object JetValue(SqliteDataReader reader, int ordinal)
        {
            object value;
            try
            {
                value = reader.GetValue(ordinal);
            }
            catch (FormatException)
            {
                return reader.GetString(ordinal);
            }
            if (value is long || value is short || value is byte || value is sbyte || value is ushort || value is uint)
            {
                long number = Convert.ToInt64(value);
                return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : (double)number;
            }
            if (value is float || value is decimal)
                return Convert.ToDouble(value);
            return value;
        }
    }
}
