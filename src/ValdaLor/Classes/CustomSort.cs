/*
 * Maps rows of the CustomSort table in the Access database to objects that hold a form's two-level
 * sort settings, and writes them back. Every read passes the current reader row to ToEntity, and
 * both writes pass the output of ToDBQueryFields to the AccessDatabase insert and update helpers.
 * GetList and Get(int) open the shared AccessDatabase.Connection through Utils.OpenConnection and
 * close it afterwards. Get(string) closes it only if that call opened it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    public class CustomSort : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string FormName { get; set; }
        public string Level1Name { get; set; }
        public bool Level1Asc { get; set; }
        public string Level2Name { get; set; }
        public bool Level2Asc { get; set; }
        public bool UseCustomShow { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        public int UserID { get; set; }

        public CustomSort()
        {
        }

        /// <summary>
        /// Name and FormName both get the same value, and ToEntity passes the FormName column here,
        /// so Name is never read from its own column.
        /// </summary>
        public CustomSort(int id, string name)
        {
            ID = id;
            FormName = Name = name;
        }

        public override string ToString()
        {
            return FormName;
        }

        /// <summary>
        /// With asc false the list comes back ordered by ID descending, with no form filter.
        /// </summary>
        public static List<CustomSort> GetList()
        {
            return GetList(FieldName.ID, false, null);
        }

        public static List<CustomSort> GetList(string formName)
        {
            return GetList(FieldName.ID, false, formName);
        }

        /// <summary>
        /// The form filter uses a positional ? parameter, but sort is pasted as raw text after
        /// ORDER BY. For example, sort "ID", asc false and a non-empty formName give "... WHERE
        /// FormName = ? ORDER BY ID DESC".
        /// </summary>
        public static List<CustomSort> GetList(string sort, bool asc, string formName)
        {
            List<CustomSort> result = new List<CustomSort>();
            Utils.OpenConnection();
            string sSql = "SELECT * FROM [" + TableName.CustomSort + "]";
            sSql += string.IsNullOrEmpty(formName) ? "" : " WHERE " + FieldName.FormName + " = ?";
            sSql += " ORDER BY " + sort;
            sSql += asc ? "" : " DESC";

            OleDbCommand cmd = new OleDbCommand(sSql, AccessDatabase.Connection);
            // The parameter is added under the same condition as the WHERE clause, so the number
            // of ? markers matches the number of parameters.
            if (!string.IsNullOrEmpty(formName))
            {
                cmd.Parameters.AddWithValue("@FormName", formName);
            }
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                result.Add(ToEntity(reader));
            }
            reader.Close();
            AccessDatabase.Connection.Close();
            return result;
        }

        /// <summary>
        /// The id is formatted into the SQL as an integer. The method returns null when no row
        /// matches and reads only the first row.
        /// </summary>
        public static CustomSort Get(int id)
        {
            CustomSort result = null;
            Utils.OpenConnection();
            string sSql = string.Format(@"{0} WHERE [{1}] = {2}",
                "SELECT * FROM [" + TableName.CustomSort + "]", FieldName.ID, id);
            OleDbCommand cmd = new OleDbCommand(sSql, AccessDatabase.Connection);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                result = ToEntity(reader);
            }
            reader.Close();
            AccessDatabase.Connection.Close();
            return result;
        }

        public static CustomSort Get(string formName)
        {
            CustomSort result = null;
            // The flag records whether this call opened the connection, so CloseIfOpened leaves an
            // already open connection open for the caller.
            bool tempConn = AccessDatabase.EnsureConnectionOpen();
            string sSql = "SELECT * FROM [" + TableName.CustomSort + "] WHERE " + FieldName.FormName + " = ?";
            OleDbCommand cmd = new OleDbCommand(sSql, AccessDatabase.Connection);
            // A null formName is sent as an empty string.
            cmd.Parameters.AddWithValue("@FormName", formName ?? "");
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                result = ToEntity(reader);
            }
            reader.Close();
            AccessDatabase.CloseIfOpened(tempConn);
            return result;
        }

        public static int Insert(CustomSort item)
        {
            return AccessDatabase.InsertWithNextId(ToDBQueryFields(item, false), TableName.CustomSort);
        }

        public static int Update(CustomSort item)
        {
            return AccessDatabase.UpdateRecord(ToDBQueryFields(item, true), TableName.CustomSort);
        }

        /// <summary>
        /// Column names must match the table. A DBNull in a bool, DateTime or int column makes the
        /// cast throw, while the name columns become empty strings through ToString.
        /// </summary>
        private static CustomSort ToEntity(OleDbDataReader reader)
        {
            CustomSort result = new CustomSort((int)reader["ID"], reader["FormName"].ToString())
            {
                Level1Name = reader["Level1Name"].ToString(),
                Level1Asc = (bool)reader["Level1Asc"],
                Level2Name = reader["Level2Name"].ToString(),
                Level2Asc = (bool)reader["Level2Asc"],
                UseCustomShow = (bool)reader["UseCustomShow"],
                RegTime = (DateTime)reader["RegTime"],
                EditTime = (DateTime)reader["EditTime"],
                UserID = (int)reader["UserID"],
            };
            return result;
        }

        /// <summary>
        /// RegTime is not in the list. EditTime is always set to the current time and UserID to the
        /// current user's ID, whatever the item holds.
        /// </summary>
        private static List<DBQueryField> ToDBQueryFields(CustomSort item, bool isEdit)
        {
            List<DBQueryField> result = new List<DBQueryField>();
            result.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            result.Add(new DBQueryField("FormName", item.FormName, DBDataType.StringTrim));
            result.Add(new DBQueryField("Level1Name", item.Level1Name, DBDataType.StringTrim));
            result.Add(new DBQueryField("Level1Asc", item.Level1Asc, DBDataType.Boolean));
            result.Add(new DBQueryField("Level2Name", item.Level2Name, DBDataType.StringTrim));
            result.Add(new DBQueryField("Level2Asc", item.Level2Asc, DBDataType.Boolean));
            result.Add(new DBQueryField("UseCustomShow", item.UseCustomShow, DBDataType.Boolean));
            result.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            result.Add(new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));
            return result;
        }
    }
}
