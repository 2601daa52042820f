// Stands in for System.Data.OleDb.OleDbDataAdapter and OleDbCommandBuilder over Mono.Data.Sqlite's
// adapter and command builder: Fill reads a table into a DataSet, and Update writes the changed
// rows back with the commands the builder makes.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : IDisposable
    {
        internal readonly SqliteDataAdapter Inner;
        private OleDbCommand updateCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            Inner = new SqliteDataAdapter(selectCommand.ToSqlite("Fill"));
        }

        public OleDbCommand UpdateCommand
        {
            get { return updateCommand; }
            set
            {
                updateCommand = value;
                Inner.UpdateCommand = value == null ? null : value.Built;
            }
        }

        public int Fill(DataSet dataSet)
        {
            return Inner.Fill(dataSet);
        }

        public int Update(DataTable dataTable)
        {
            return Inner.Update(dataTable);
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class OleDbCommandBuilder
    {
        private readonly SqliteCommandBuilder inner;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            inner = new SqliteCommandBuilder(adapter.Inner);
        }

        public OleDbCommand GetUpdateCommand(bool useColumnsForParameterNames)
        {
            return new OleDbCommand { Built = inner.GetUpdateCommand(useColumnsForParameterNames) };
        }
    }
}
