/*
 * Maps rows of the column-customization table in an Access database to CustomShow objects and
 * back, through OleDb. GetList and Get build a SQL command, turn each row into an object with
 * LoadFromReader and close the reader. Every write builds a field list with GetFieldsValues and
 * hands it to an AccessDatabase helper. InsertGroup replaces all rows of one form by deleting them
 * and then numbering the new items from the current maximum ID plus one. GetList passes the flag
 * from EnsureConnectionOpen to CloseIfOpened, while Get and InsertGroup always call
 * Connection.Close at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Common;

namespace ValdaLor.Classes
{
    /// <summary>
    /// نمایش دلخواه ستون های فراخوانی فرمها
    /// </summary>
    public class CustomShow : IEntity
    {
        /// <summary>
        /// شماره که اتوماتیک منظور می شود
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
        public string FormName { get; set; }
        public string ColumnName { get; set; }
        public string ColumnNameFa { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        /// <summary>
        /// کسی که شیء را ثبت یا ویرایش کرده
        /// </summary>
        public int UserID { get; set; }

        #region Constructors

        public CustomShow()
        {
        }
        public CustomShow(int id, string name)
        {
            this.ID = id;
            // Both Name and FormName get the same value. LoadFromReader passes the form-name
            // column here, so on loaded items both hold the form name.
            this.FormName = this.Name = name;
        }

        

        #endregion

        #region Methods
        #region ToString
        public override string ToString()
        {
            // Lists and combo boxes that display these objects therefore show the form name.
            return FormName;
        }

        #endregion
        #region List
        public static List<CustomShow> GetList()
        {
            // A null form name skips the WHERE clause, so every row is returned, newest ID first.
            return CustomShow.GetList("ID",false,null);
        }
        public static List<CustomShow> GetList(string formName)
        {
            return CustomShow.GetList("ID", false, formName);
        }
        /// <summary>
        /// بازیابی لیست ستون های قابل نمایش بر حسب نام فرم
        /// </summary>
        /// <param name="sort"></param>
        /// <param name="asc"></param>
        /// <param name="formName"></param>
        /// <returns></returns>
        public static List<CustomShow> GetList(string sort, bool asc, string formName)
        {
            List<CustomShow> list = new List<CustomShow>();
            bool action = AccessDatabase.EnsureConnectionOpen();
            string sql = "SELECT * FROM  [سفارشی سازی ستون ها]";
            sql += string.IsNullOrEmpty(formName) ? "" : " WHERE [نام فرم]=?";
            // Only formName is bound as a parameter. The sort value is pasted in as is, so it must
            // be a valid column expression of the table.
            sql += " ORDER BY " + sort;
            // For example, GetList("ID", false, "F1") produces "SELECT * FROM [...] WHERE [نام
            // فرم]=? ORDER BY ID DESC".
            sql += asc ? "" : " DESC";
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.Connection);
            // OleDb matches ? placeholders by position. The parameter is added only when the WHERE
            // clause was added, which keeps their counts equal.
            if (!string.IsNullOrEmpty(formName))
                cmd.Parameters.AddWithValue("?", formName);
            OleDbDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                list.Add(LoadFromReader(r));
            }
            r.Close();
            AccessDatabase.CloseIfOpened(action);
            return list;
        }
        #endregion
        #region Get
        public static CustomShow Get(int id)
        {
            CustomShow item = null;
            ValdaLor.Code.Utils.OpenConnection();
            // The id is an int, so formatting it straight into the SQL yields a plain number.
            string sql = string.Format("SELECT * FROM  [سفارشی سازی ستون ها] WHERE ID={0}", id);
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.Connection);
            OleDbDataReader r = cmd.ExecuteReader();
            if (r.Read())
                item = LoadFromReader(r);
            r.Close();
            AccessDatabase.Connection.Close();
            return item;
        }
        #endregion
        #region Insert
        public static int Insert(CustomShow item)
        {
            return AccessDatabase.InsertWithNextId(GetFieldsValues(item), "[سفارشی سازی ستون ها]");
        }
        /// <summary>
        /// اضافه کردن آیتم به جدول
        /// </summary>
        /// <param name="item"></param>
        public static void InsertPartial(CustomShow item)
        {
            AccessDatabase.InsertRecord(GetFieldsValues(item), "[سفارشی سازی ستون ها]");
        }
        public static void InsertGroup(string formName, List<CustomShow> items)
        {
            ValdaLor.Code.Utils.OpenConnection();
            string sql = "DELETE FROM [سفارشی سازی ستون ها] WHERE [نام فرم]=?";
            OleDbCommand deleteCmd = new OleDbCommand(sql, AccessDatabase.Connection);
            // A null form name is sent as an empty string, so the delete matches rows whose form
            // name is empty.
            deleteCmd.Parameters.AddWithValue("?", formName ?? "");
            deleteCmd.ExecuteNonQuery();
            // With an empty list the call still removes the form's existing rows, then returns.
            if (items.Count < 1)
            {
                AccessDatabase.Connection.Close();
                return;
            }
            //از یک شروع می شود
            sql = "SELECT MAX([ID]) FROM  [سفارشی سازی ستون ها]";
            OleDbCommand cmd = new OleDbCommand(sql, AccessDatabase.Connection);
            int id = 1;
            try
            {
                // On an empty table MAX returns DBNull and the conversion throws, so the catch
                // leaves id at 1. If MAX is 7, three items get IDs 8, 9 and 10.
                id = Convert.ToInt32(cmd.ExecuteScalar()) + 1;
            }
            catch { }
            foreach (CustomShow item in items)
            {
                // The new ID is written onto the caller's objects, so they match the stored rows
                // afterwards.
                item.ID = id++;
                AccessDatabase.InsertRecord(GetFieldsValues(item), "[سفارشی سازی ستون ها]");

            }
            AccessDatabase.Connection.Close();
        }
        #endregion
        #region Update
        public static int Update(CustomShow item)
        {
            return AccessDatabase.UpdateRecord(GetFieldsValues(item, true), "[سفارشی سازی ستون ها]");
        }
        /// <summary>
        /// تغییر تنظیمات بر حسب فیلدهایی که از قبل مقداردهی شده
        /// </summary>
        /// <param name="item"></param>
        public static void UpdatePartial(CustomShow item)
        {
            AccessDatabase.UpdateRecordCore(GetFieldsValues(item, true), "[سفارشی سازی ستون ها]");
        }
        #endregion

        #region CustomMethods
        private static CustomShow LoadFromReader(OleDbDataReader r)
        {
            // The date and user columns are cast directly, so a null in any of them throws
            // InvalidCastException. The text columns become empty strings instead.
            CustomShow item = new CustomShow((int)r["ID"], r["نام فرم"].ToString());
            item.ColumnName = r["نام ستون"].ToString();
            item.ColumnNameFa = r["نام ستون فارسی"].ToString();
            item.RegTime = (DateTime)r["زمان ثبت"];
            item.EditTime = (DateTime)r["زمان ویرایش"];
            item.UserID = (int)r["کاربر"];
            return item;
        }
        /// <summary>
        /// RegTime is never written here. The edit time is always the current time, and the user is
        /// always User.CurrentUser rather than item.UserID. ID is always included, which
        /// InsertGroup relies on to store its computed IDs.
        /// </summary>
        private static List<ValdaLor.Code.DBQueryField> GetFieldsValues(CustomShow item, bool isEdit = false)
        {
            List < ValdaLor.Code.DBQueryField> fields = new List<ValdaLor.Code.DBQueryField>();
            fields.Add(new ValdaLor.Code.DBQueryField("ID", item.ID, ValdaLor.Code.DBDataType.Integer));
            fields.Add(new ValdaLor.Code.DBQueryField("نام فرم", item.FormName, ValdaLor.Code.DBDataType.StringTrim));
            fields.Add(new ValdaLor.Code.DBQueryField("نام ستون", item.ColumnName, ValdaLor.Code.DBDataType.StringTrim));
            fields.Add(new ValdaLor.Code.DBQueryField("نام ستون فارسی", item.ColumnNameFa, ValdaLor.Code.DBDataType.StringTrim));
            fields.Add(new ValdaLor.Code.DBQueryField("زمان ویرایش", DateTime.Now,ValdaLor.Code.DBDataType.Now));
            fields.Add(new ValdaLor.Code.DBQueryField("کاربر", User.CurrentUser.ID,ValdaLor.Code.DBDataType.Integer));
            return fields;
            #endregion
            #endregion
        }
    }
}
