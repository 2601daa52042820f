using System;
using System.Data.OleDb;
using Common;

namespace ValdaLor.Classes
{
    /// <summary>
    /// A row of the Log table: where the event came from (Name), its kind (Type, a LogTypes
    /// value) and what was done (Desc), stamped with the time it was written.
    /// </summary>
    public class Log
    {
        public string Name { get; set; }
        public int Type { get; set; }
        public string Desc { get; set; }

        public static void Insert(Log item)
        {
            bool opened = AccessDatabase.EnsureConnectionOpen();
            try
            {
                var command = new OleDbCommand("INSERT INTO [Log] ([Name], [Type], [Desc], [LogDate]) VALUES (@Name, @Type, @Desc, @LogDate)", AccessDatabase.connection);
                command.Parameters.AddWithValue("@Name", item.Name ?? "");
                command.Parameters.AddWithValue("@Type", item.Type);
                command.Parameters.AddWithValue("@Desc", item.Desc ?? "");
                command.Parameters.AddWithValue("@LogDate", DateTime.Now);
                command.ExecuteNonQuery();
            }
            finally
            {
                AccessDatabase.CloseIfOpened(opened);
            }
        }
    }
}
