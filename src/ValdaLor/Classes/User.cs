/*
 * Maps a user and its list of access names to and from the database through AccessDatabase and
 * Resources.Localisation command text. Reads (GetList, Get) build each User with
 * CreateItemFromReader and then load its access names with GetUserAccess on the same shared
 * AccessDatabase.connection while the outer reader is still open. Writes go through GetKeysList:
 * Insert and Update save the user row, then rewrite its access rows with InsertAccessList, and
 * Update first clears them with DeleteAccessList. Delete checks CanDelete unless told not to, then
 * removes access rows before the user row.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using Common;
using UiHelpers;

namespace ValdaLor.Classes
{
    /// <summary>
    /// کاربر
    /// </summary>
    public class User : IEntity
    {
        #region Properties

        /// <summary>
        /// شناسه
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// نام
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// نام کاربری
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// کلمه عبور
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// نام
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// نام خانوادگی
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// پیش فرض
        /// </summary>
        public int Default { get; set; }
        /// <summary>
        /// ذخیره نام کاربری
        /// </summary>
        public bool SaveName { get; set; }
        /// <summary>
        /// ذخیره کلمه عبور
        /// </summary>
        public bool SavePass { get; set; }
        /// <summary>
        /// تاریخ ثبت
        /// </summary>
        public DateTime RegTime { get; set; }
        /// <summary>
        /// لیست دسترسی ها
        /// </summary>
        public List<string> AccessList { get; set; }

        #endregion

        #region Fields

        /// <summary>
        /// Shared across the program; it starts as an empty User whose strings and AccessList are
        /// null until a real user is assigned.
        /// </summary>
        public static User CurrentUser = new User();

        #endregion

        #region Constructor

        public User()
        {
        }

        public User(int id, string name)
        {
            this.ID = id;
            // Name and UserName both take the same value, so a User built here or from a reader
            // shows the stored name through either property.
            this.Name = this.UserName = name;
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            // Returns Name unchanged, so a User made with the parameterless constructor yields
            // null here.
            return this.Name;
        }

        /// <summary>
        /// بازیابی
        /// </summary>
        public static List<User> GetList()
        {
            List<User> items = new List<User>();

            Utils.OpenConnection();
            string cmd = Resources.Localisation.User_Commands_Select;
            OleDbCommand _cmd = new OleDbCommand(cmd, AccessDatabase.connection);

            //Execute Command
            OleDbDataReader _reader = _cmd.ExecuteReader();
            // Each row gets its access list at once, which runs a second reader on the same
            // connection while this one is still open.
            while (_reader.Read())
            {
                User item = CreateItemFromReader(_reader);
                item.AccessList = GetUserAccess(item.ID);

                items.Add(item);
            }
            _reader.Close();
            // The connection is closed only after the reader is closed; on an exception before
            // this point neither is closed.
            AccessDatabase.connection.Close();

            return items;
        }

        /// <summary>
        /// انتخاب پیش فرض
        /// </summary>
        /// <param name="id"></param>
        public static void SetDefault(int id)
        {
            Utils.OpenConnection();
            AccessDatabase.ExecuteNonQuery2(Resources.Localisation.User_Commands_ClearDefault);
            // The id is appended straight to the command text, so the SetDefault resource must end
            // where a number can follow. ClearDefault runs first on the same connection.
            AccessDatabase.ExecuteNonQuery2(Resources.Localisation.User_Commands_SetDefault + id.ToString());
            AccessDatabase.connection.Close();
        }

        private static List<string> GetUserAccess(int userid)
        {
            // The flag from EnsureConnectionOpen is handed back to CloseConnectionIfOpened instead
            // of closing outright, unlike GetList and Get, which close AccessDatabase.connection
            // directly after calling this method.
            bool opened = ComboAndLookupHelpers.EnsureConnectionOpen();

            List<string> Res = new List<string>();

            string cmd = String.Format(Resources.Localisation.User_Commands_Access, userid);
            OleDbCommand _cmd = new OleDbCommand(cmd, AccessDatabase.connection);

            //Execute Command
            OleDbDataReader _reader = _cmd.ExecuteReader();
            while (_reader.Read())
            {
                // Only the column named by User_Commands_Access_Name is read; each row adds one
                // string, duplicates included.
                Res.Add(_reader[Resources.Localisation.User_Commands_Access_Name].ToString());
            }
            _reader.Close();

            ComboAndLookupHelpers.CloseConnectionIfOpened(opened);

            return Res;
        }

        public static User Get(int id)
        {
            User Res = null;

            Utils.OpenConnection();
            string cmd = String.Format(Resources.Localisation.User_Commands_Select_ID, Resources.Localisation.User_TableName, Resources.Localisation.User_FieldID, id);
            OleDbCommand _cmd = new OleDbCommand(cmd, AccessDatabase.connection);

            //Execute Command
            OleDbDataReader _reader = _cmd.ExecuteReader();
            // Only the first row is used; when no row matches, the method returns null, so callers
            // must check for it.
            if (_reader.Read())
            {
                Res = CreateItemFromReader(_reader);
                Res.AccessList = GetUserAccess(Res.ID);
            }
            _reader.Close();
            AccessDatabase.connection.Close();

            return Res;
        }

        public static int Insert(User item)
        {
            // The id returned by InsertWithNextId, not item.ID, keys the access rows written next.
            int NewID = AccessDatabase.InsertWithNextId(GetKeysList(item), Resources.Localisation.User_TableName);
            InsertAccessList(item.AccessList, NewID);
            return NewID;
        }

        /// <summary>
        /// Rows get their own ids counted up from the scalar result. For example, if the scalar is
        /// 7 and items holds two names, the rows get AcID 8 and 9. items must not be null.
        /// </summary>
        public static void InsertAccessList(List<string> items, int id)
        {
            Utils.OpenConnection();
            string cmd = Resources.Localisation.User_Commands_AccessNewID;
            OleDbCommand _cmd = new OleDbCommand(cmd, AccessDatabase.connection);
            int NewID = 1;
            try
            {
                // If the scalar call or the cast to int throws, the exception is swallowed and
                // counting starts from 1, so the first row gets AcID 2.
                NewID = (int)_cmd.ExecuteScalar();
            }
            catch { }
            foreach (string item in items)
            {
                NewID++;
                cmd = Resources.Localisation.User_Commands_InsertAccess;
                _cmd = new OleDbCommand(cmd, AccessDatabase.connection);
                // OleDb binds parameters by position, not by name, so these three must stay in the
                // order the InsertAccess command expects them.
                _cmd.Parameters.AddWithValue("@AcID", NewID);
                _cmd.Parameters.AddWithValue("@UserID", id);
                _cmd.Parameters.AddWithValue("@Name", item);
                _cmd.ExecuteNonQuery();
            }
            AccessDatabase.connection.Close();
        }


        public static int Update(User item)
        {
            int Res = AccessDatabase.UpdateRecord(GetKeysList(item, true), Resources.Localisation.User_TableName);
            // The old access rows are deleted before the new ones are inserted, so the stored list
            // is replaced rather than added to.
            DeleteAccessList(item.ID);
            InsertAccessList(item.AccessList, item.ID);
            return Res;
        }

        public static UserDeleteState Delete(int id)
        {
            // Always runs the CanDelete check.
            return Delete(id, true);
        }

        public static UserDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            UserDeleteState Res = UserDeleteState.OK;

            // With check false, CanDelete is skipped and even id 1 is deleted.
            if (check)
                Res = CanDelete(id);

            if (Res == UserDeleteState.OK)
            {

                // Access rows for the id are deleted before the user row itself.
                AccessDatabase.ExecuteNonQuery2(String.Format(Resources.Localisation.User_Commands_DeleteAccess, id));
                AccessDatabase.ExecuteNonQuery2(String.Format(Resources.Localisation.User_Commands_Delete, Resources.Localisation.User_TableName, Resources.Localisation.User_FieldID, id));
            }
            AccessDatabase.connection.Close();

            return Res;
        }

        public static void DeleteAccessList(int id)
        {
            Utils.OpenConnection();
            AccessDatabase.ExecuteNonQuery2(string.Format(Resources.Localisation.User_Commands_DeleteAccessList, id));
            AccessDatabase.connection.Close();
        }

        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed to match how GetKeysList stores it; a null name throws.
            return AccessDatabase.RecordExists(Resources.Localisation.User_TableName, Resources.Localisation.User_FieldName, name.Trim(), Resources.Localisation.User_FieldID, id);
        }

        private static User CreateItemFromReader(OleDbDataReader reader)
        {
            // A DBNull Default becomes 1, and a DBNull SaveName or SavePass becomes false. The ID
            // column must hold an int for the cast. RegTime and AccessList are not set here.
            User Res = new User((int)reader[Resources.Localisation.User_FieldID], reader[Resources.Localisation.User_FieldName].ToString())
            {
                Password = reader[Resources.Localisation.User_FieldPass].ToString(),
                FirstName = reader[Resources.Localisation.User_FieldFName].ToString(),
                LastName = reader[Resources.Localisation.User_FieldLName].ToString(),
                Default = reader[Resources.Localisation.User_FieldDefault] == DBNull.Value ? 1 : (int)reader[Resources.Localisation.User_FieldDefault],
                SaveName = (reader[Resources.Localisation.User_FieldSaveName] != DBNull.Value) && ((bool)reader[Resources.Localisation.User_FieldSaveName]),
                SavePass = (reader[Resources.Localisation.User_FieldSavePass] != DBNull.Value) && ((bool)reader[Resources.Localisation.User_FieldSavePass])

            };
            return Res;
        }

        /// <summary>
        /// Name, Password, FirstName and LastName are trimmed before saving, so none of them may be
        /// null.
        /// </summary>
        private static List<DBQueryField> GetKeysList(User item, bool isUpdate = false)
        {
            List<DBQueryField> Res = new List<DBQueryField>();

            // ID is included for both insert and update.
            Res.Add(new DBQueryField(Resources.Localisation.User_FieldID, item.ID, DBDataType.Integer));
            Res.Add(new DBQueryField(Resources.Localisation.User_FieldName, item.Name.Trim(), DBDataType.String));
            Res.Add(new DBQueryField(Resources.Localisation.User_FieldPass, item.Password.Trim(), DBDataType.String));
            Res.Add(new DBQueryField(Resources.Localisation.User_FieldFName, item.FirstName.Trim(), DBDataType.String));
            Res.Add(new DBQueryField(Resources.Localisation.User_FieldLName, item.LastName.Trim(), DBDataType.String));
            // The registration time is added only on insert, so an update keeps the stored
            // RegTime.
            if (!isUpdate)
            {
                Res.Add(new DBQueryField(Resources.Localisation.User_FieldRegTime, DateTime.Now, DBDataType.Now));
                
            }

            return Res;
        }
        
        public static UserDeleteState CanDelete(int id)
        {
            bool opened = ComboAndLookupHelpers.EnsureConnectionOpen();
            UserDeleteState Res = UserDeleteState.OK;
            // Only id 1 is refused, with IDError. The connection is opened and released around the
            // check, but no query runs.
            if (id == 1)
                Res = UserDeleteState.IDError;
            
            ComboAndLookupHelpers.CloseConnectionIfOpened(opened);
            return Res;
        }

        public static string GetHasError(int id)
        {
            // Id 1 gets the superuser message; any other id goes through the table loop.
            if (id == 1)
                return Resources.Localisation.Message_SuperuserDelete;
            else
            {
                string[] tables = new string[0];

                string[] titles = new string[0];

                int count = 0;
                string Res = "";
                bool opened = ComboAndLookupHelpers.EnsureConnectionOpen();
                // With tables and titles both empty, the loop body does not run and an empty
                // string is returned. When entries are present, the first table with a count above
                // 0 selects the matching title at the same index, so the two arrays must stay the
                // same length.
                for (int i = 0; i < tables.Length; i++)
                {
                    count = (int)AccessDatabase.ExecuteScalarQuery(String.Format(Resources.Localisation.Message_Table_DeleteCheck, tables[i], id.ToString()));
                    if (count > 0)
                    {
                        Res = String.Format(Resources.Localisation.Message_Relation_Table, titles[i]);
                        break;
                    }
                }
                ComboAndLookupHelpers.CloseConnectionIfOpened(opened);
                
                return Res;
            }
        }

        #endregion

    }

}
