using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using ValdaLor.Code;

namespace Common
{
    /// <summary>
    /// Inserts and updates built from a list of DBQueryField: the first field is the record's
    /// id; fields of type Ignore are left out; values go in as parameters.
    /// </summary>
    public partial class AccessDatabase
    {
        /// <summary>
        /// Inserts the record under the next free id (the largest id + 1, or 1) and returns it.
        /// </summary>
        public static int InsertWithNextId(List<DBQueryField> fields, string table)
        {
            bool opened = EnsureConnectionOpen();
            try
            {
                int id = 1;
                object max = new OleDbCommand("SELECT MAX(" + Name(fields[0].Name) + ") FROM " + Name(table), connection).ExecuteScalar();
                if (max != null && max != DBNull.Value)
                    id = Convert.ToInt32(max) + 1;
                fields[0].Value = id;
                InsertRecord(fields, table);
                return id;
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// Inserts the record as the fields give it, id included.
        /// </summary>
        public static void InsertRecord(List<DBQueryField> fields, string table)
        {
            List<DBQueryField> used = fields.Where(f => f.DataType != DBDataType.Ignore).ToList();
            string sql = "INSERT INTO " + Name(table) + " (" + string.Join(", ", used.Select(f => Name(f.Name))) + ") VALUES (" + string.Join(", ", used.Select(f => "?")) + ")";
            Run(sql, used);
        }

        /// <summary>
        /// Updates the record whose id the first field holds and returns the number of rows
        /// changed.
        /// </summary>
        public static int UpdateRecord(List<DBQueryField> fields, string table)
        {
            return UpdateRecordCore(fields, table);
        }

        /// <summary>
        /// Writes the other fields that have a value into the record whose id the first field
        /// holds.
        /// </summary>
        public static int UpdateRecordCore(List<DBQueryField> fields, string table)
        {
            List<DBQueryField> used = fields.Skip(1).Where(f => f.DataType != DBDataType.Ignore).ToList();
            string sql = "UPDATE " + Name(table) + " SET " + string.Join(", ", used.Select(f => Name(f.Name) + " = ?")) + " WHERE " + Name(fields[0].Name) + " = ?";
            used.Add(fields[0]);
            return Run(sql, used);
        }

        private static int Run(string sql, List<DBQueryField> fields)
        {
            bool opened = EnsureConnectionOpen();
            try
            {
                var command = new OleDbCommand(sql, connection);
                foreach (DBQueryField field in fields)
                    command.Parameters.AddWithValue("@" + field.Name, FieldValue(field));
                return command.ExecuteNonQuery();
            }
            finally
            {
                CloseIfOpened(opened);
            }
        }

        private static object FieldValue(DBQueryField field)
        {
            if (field.Value == null || field.Value == DBNull.Value)
                return DBNull.Value;
            switch (field.DataType)
            {
                case DBDataType.Now:
                    return DateTime.Now;
                case DBDataType.Date:
                    return ((DateTime)field.Value).Date;
                case DBDataType.StringTrim:
                    return field.Value.ToString().Trim();
                default:
                    return field.Value;
            }
        }
    }
}
