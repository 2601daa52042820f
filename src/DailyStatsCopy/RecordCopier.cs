/*
 * Copies one day's rows into new rows stamped with the following day, for five separate record
 * sets that each have their own read query, id query and insert statement. Each Copy method first
 * reads every matching row into a list of DailyRecord values and closes the reader. Only then does
 * it look up the current highest id and insert the buffered rows one at a time, numbering them
 * upward from that id. All methods share the inherited static connection. IsExcludedGroup stands
 * apart and only combines four HasDuplicate checks.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

using Common;

using TextTable = StringTable.StringTable;

namespace DailyStatsCopy {
    /// <summary>
    /// Every member is static and uses the connection and ExecuteScalarQuery inherited from
    /// AccessDatabase, so that connection must already be open before any method here runs;
    /// ExecuteReader and ExecuteNonQuery throw on a closed OleDb connection.
    /// </summary>
    class RecordCopier : AccessDatabase{
    
        /// <summary>
        /// Buffer for one source row. Each Copy method fills only the fields it reads, and the rest
        /// keep their default of zero. The copied values pass through this struct unchanged into
        /// the insert parameters.
        /// </summary>
        private struct DailyRecord
        {
            public int Id;
            public int Category;
            public int Reserved;
            public double Rate;
            public int Quantity;
            public double Weight;
            public int Total;
            public double Balance;
            public int Secondary;
            public double Score;
        }
    
    
        /// <summary>
        /// Returns true as soon as HasDuplicate reports true for any of the four first-argument
        /// texts, each paired with the same second text and the given groupId. Later checks are
        /// skipped, and false means all four returned false.
        /// </summary>
        public static bool IsExcludedGroup(int groupId) {
            if (HasDuplicate(TextTable.GetText(78170), TextTable.GetText(78180), groupId)) return true;
            if (HasDuplicate(TextTable.GetText(78192), TextTable.GetText(78180), groupId)) return true;
            if (HasDuplicate(TextTable.GetText(78204), TextTable.GetText(78180), groupId)) return true;
            if (HasDuplicate(TextTable.GetText(78214), TextTable.GetText(78180), groupId)) return true;
            return false;
        }
        /// <summary>
        /// Reads the rows for date t with one query, then inserts a copy of each with a fresh id
        /// and the date t plus one day. Only Id, Category and Rate are carried over.
        /// </summary>
        public static void CopyDailyRecords(DateTime t) {
            List<DailyRecord> ssl = new List<DailyRecord>();
            string sql = TextTable.GetText(78232);
            OleDbCommand cmd = new OleDbCommand(sql, connection);
            cmd.Parameters.AddWithValue(TextTable.GetText(72210), t);
            // All rows are read into the list before any insert is issued, so the inserts never
            // run while this reader is still open on the shared connection.
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) {
                DailyRecord temp = new DailyRecord();
                // Each value is turned into a string and parsed back. A null column yields an
                // empty string, and int.Parse then throws, which ends the method before any insert
                // has been made.
                temp.Id = int.Parse(dr[TextTable.GetText(78590)].ToString());
                temp.Category = int.Parse(dr[TextTable.GetText(72614)].ToString());
                temp.Rate = double.Parse(dr[TextTable.GetText(78610)].ToString());
                ssl.Add(temp);
            }
            // The reader is closed here, after the last row is buffered and before the id query
            // and inserts reuse the connection.
            dr.Close();
            int maxId = 0;
            // If the scalar query or the cast to int throws, for example when it yields no number,
            // the empty catch leaves maxId at 0, so the first new id becomes 1.
            try {
                maxId = (int)(ExecuteScalarQuery(TextTable.GetText(78634)));
            }
            catch { }
    
            // Ids are assigned by incrementing from the maximum. With a maximum of 41 and three
            // buffered rows, the inserts get ids 42, 43 and 44. No transaction is used, so a
            // failed insert leaves the earlier ones in place.
            for(int j = 0 ; j < ssl.Count ; j++) {
                maxId += 1;
                sql = TextTable.GetText(78714);
                // OleDb binds parameters by position, not by name, so the order of the
                // AddWithValue calls below must match the order of the placeholders in the insert
                // text.
                cmd = new OleDbCommand(sql, connection);
                cmd.Parameters.AddWithValue(TextTable.GetText(79124), maxId);
                // The copy is dated one day after the source date t, including t's time-of-day
                // part.
                cmd.Parameters.AddWithValue(TextTable.GetText(79148), t.AddDays(1));
                cmd.Parameters.AddWithValue(TextTable.GetText(79176), ssl[j].Id);
                cmd.Parameters.AddWithValue(TextTable.GetText(79198), ssl[j].Rate);
                // Every copied row gets the same fixed text value, the one also used by the other
                // Copy methods.
                cmd.Parameters.AddWithValue(TextTable.GetText(79228), TextTable.GetText(79256));
                cmd.Parameters.AddWithValue(TextTable.GetText(72824), ssl[j].Category);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Same read, buffer, max id and insert sequence as CopyDailyRecords, with its own query
        /// texts and parameter names. Only Id, Category and Rate are copied.
        /// </summary>
        public static void CopyBasicRecords(DateTime t) {
            List<DailyRecord> ssl = new List<DailyRecord>();
            string sql = TextTable.GetText(79286);
            OleDbCommand cmd = new OleDbCommand(sql, connection);
            cmd.Parameters.AddWithValue(TextTable.GetText(72210), t);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) {
                DailyRecord temp = new DailyRecord();
                temp.Id = int.Parse(dr[TextTable.GetText(78590)].ToString());
                temp.Category = int.Parse(dr[TextTable.GetText(72614)].ToString());
                temp.Rate = double.Parse(dr[TextTable.GetText(78610)].ToString());
                ssl.Add(temp);
            }
            dr.Close();
            int maxId = 0;
            try {
                maxId = (int)(ExecuteScalarQuery(TextTable.GetText(79620)));
            }
            catch { }
    
            for(int j = 0 ; j < ssl.Count ; j++) {
                maxId += 1;
                sql = TextTable.GetText(79684);
                cmd = new OleDbCommand(sql, connection);
                cmd.Parameters.AddWithValue(TextTable.GetText(80014), maxId);
                cmd.Parameters.AddWithValue(TextTable.GetText(80030), t.AddDays(1));
                cmd.Parameters.AddWithValue(TextTable.GetText(79176), ssl[j].Id);
                cmd.Parameters.AddWithValue(TextTable.GetText(80050), ssl[j].Rate);
                cmd.Parameters.AddWithValue(TextTable.GetText(80072), TextTable.GetText(79256));
                cmd.Parameters.AddWithValue(TextTable.GetText(72824), ssl[j].Category);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Like CopyDailyRecords, but also copies Quantity, Total, Weight and Balance for each row.
        /// </summary>
        public static void CopyExtendedRecords(DateTime t) {
            List<DailyRecord> ssl = new List<DailyRecord>();
            string sql = TextTable.GetText(80092);
            OleDbCommand cmd = new OleDbCommand(sql, connection);
            cmd.Parameters.AddWithValue(TextTable.GetText(72210), t);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) {
                DailyRecord temp = new DailyRecord();
                temp.Id = int.Parse(dr[TextTable.GetText(78590)].ToString());
                temp.Category = int.Parse(dr[TextTable.GetText(72614)].ToString());
                // Quantity and Total are parsed as int and the remaining values as double. A value
                // that does not fit its type throws before any insert is made.
                temp.Quantity = int.Parse(dr[TextTable.GetText(80670)].ToString());
                temp.Total = int.Parse(dr[TextTable.GetText(80692)].ToString());
                temp.Rate = double.Parse(dr[TextTable.GetText(78610)].ToString());
                temp.Weight = double.Parse(dr[TextTable.GetText(80720)].ToString());
                temp.Balance = double.Parse(dr[TextTable.GetText(80744)].ToString());
                ssl.Add(temp);
            }
            dr.Close();
            int maxId = 0;
            try {
                maxId = (int)(ExecuteScalarQuery(TextTable.GetText(80774)));
            }
            catch { }
    
            for(int j = 0 ; j < ssl.Count ; j++) {
                maxId += 1;
                sql = TextTable.GetText(80838);
                cmd = new OleDbCommand(sql, connection);
                cmd.Parameters.AddWithValue(TextTable.GetText(81400), maxId);
                // Here Id is bound before the date, which is the reverse of CopyDailyRecords.
                // Because binding is positional, this order has to follow this insert text.
                cmd.Parameters.AddWithValue(TextTable.GetText(79176), ssl[j].Id);
                cmd.Parameters.AddWithValue(TextTable.GetText(81416), t.AddDays(1));
                cmd.Parameters.AddWithValue(TextTable.GetText(81436), ssl[j].Rate);
                cmd.Parameters.AddWithValue(TextTable.GetText(81458), TextTable.GetText(79256));
                cmd.Parameters.AddWithValue(TextTable.GetText(72824), ssl[j].Category);
                cmd.Parameters.AddWithValue(TextTable.GetText(81478), ssl[j].Quantity);
                cmd.Parameters.AddWithValue(TextTable.GetText(81502), ssl[j].Weight);
                cmd.Parameters.AddWithValue(TextTable.GetText(81532), ssl[j].Total);
                cmd.Parameters.AddWithValue(TextTable.GetText(81562), ssl[j].Balance);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Same fields and same insert layout as CopyExtendedRecords, against its own read query,
        /// id query and insert text. Several parameter names are shared with that method.
        /// </summary>
        public static void CopyFullRecords(DateTime t) {
            List<DailyRecord> ssl = new List<DailyRecord>();
            string sql = TextTable.GetText(81598);
            OleDbCommand cmd = new OleDbCommand(sql, connection);
            cmd.Parameters.AddWithValue(TextTable.GetText(72210), t);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) {
                DailyRecord temp = new DailyRecord();
                temp.Id = int.Parse(dr[TextTable.GetText(78590)].ToString());
                temp.Category = int.Parse(dr[TextTable.GetText(72614)].ToString());
                temp.Quantity = int.Parse(dr[TextTable.GetText(80670)].ToString());
                temp.Total = int.Parse(dr[TextTable.GetText(80692)].ToString());
                temp.Rate = double.Parse(dr[TextTable.GetText(78610)].ToString());
                temp.Weight = double.Parse(dr[TextTable.GetText(80720)].ToString());
                temp.Balance = double.Parse(dr[TextTable.GetText(80744)].ToString());
                ssl.Add(temp);
            }
            dr.Close();
            int maxId = 0;
            try {
                maxId = (int)(ExecuteScalarQuery(TextTable.GetText(82182)));
            }
            catch { }
    
            for(int j = 0 ; j < ssl.Count ; j++) {
                maxId += 1;
                sql = TextTable.GetText(82250);
                cmd = new OleDbCommand(sql, connection);
                cmd.Parameters.AddWithValue(TextTable.GetText(82832), maxId);
                cmd.Parameters.AddWithValue(TextTable.GetText(79176), ssl[j].Id);
                cmd.Parameters.AddWithValue(TextTable.GetText(82850), t.AddDays(1));
                cmd.Parameters.AddWithValue(TextTable.GetText(82872), ssl[j].Rate);
                cmd.Parameters.AddWithValue(TextTable.GetText(82896), TextTable.GetText(79256));
                cmd.Parameters.AddWithValue(TextTable.GetText(72824), ssl[j].Category);
                cmd.Parameters.AddWithValue(TextTable.GetText(81478), ssl[j].Quantity);
                cmd.Parameters.AddWithValue(TextTable.GetText(81502), ssl[j].Weight);
                cmd.Parameters.AddWithValue(TextTable.GetText(81532), ssl[j].Total);
                cmd.Parameters.AddWithValue(TextTable.GetText(81562), ssl[j].Balance);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Copies the widest set of fields, adding Secondary and Score. Category and Rate are read
        /// from different columns than in the other Copy methods.
        /// </summary>
        public static void CopyDetailedRecords(DateTime t) {
            List<DailyRecord> ssl = new List<DailyRecord>();
            string sql = TextTable.GetText(82918);
            OleDbCommand cmd = new OleDbCommand(sql, connection);
            cmd.Parameters.AddWithValue(TextTable.GetText(72210), t);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) {
                DailyRecord temp = new DailyRecord();
                temp.Id = int.Parse(dr[TextTable.GetText(78590)].ToString());
                temp.Category = int.Parse(dr[TextTable.GetText(83678)].ToString());
                temp.Secondary = int.Parse(dr[TextTable.GetText(83696)].ToString());
                temp.Quantity = int.Parse(dr[TextTable.GetText(80670)].ToString());
                temp.Total = int.Parse(dr[TextTable.GetText(80692)].ToString());
                temp.Rate = double.Parse(dr[TextTable.GetText(83714)].ToString());
                temp.Score = double.Parse(dr[TextTable.GetText(83740)].ToString());
                temp.Weight = double.Parse(dr[TextTable.GetText(80720)].ToString());
                temp.Balance = double.Parse(dr[TextTable.GetText(80744)].ToString());
                ssl.Add(temp);
            }
            dr.Close();
            int maxId = 0;
            try {
                maxId = (int)(ExecuteScalarQuery(TextTable.GetText(83766)));
            }
            catch { }
    
            // As in the other methods, each buffered row becomes one insert numbered from the
            // current maximum id. An exception partway through leaves the rows already inserted in
            // place.
            for(int j = 0 ; j < ssl.Count ; j++) {
                maxId += 1;
                sql = TextTable.GetText(83850);
                cmd = new OleDbCommand(sql, connection);
                cmd.Parameters.AddWithValue(TextTable.GetText(84590), maxId);
                cmd.Parameters.AddWithValue(TextTable.GetText(79176), ssl[j].Id);
                cmd.Parameters.AddWithValue(TextTable.GetText(84616), t.AddDays(1));
                // In this insert the fixed text value comes right after the date, before Category
                // and Rate, so the parameter order differs from the other four methods.
                cmd.Parameters.AddWithValue(TextTable.GetText(84646), TextTable.GetText(79256));
                cmd.Parameters.AddWithValue(TextTable.GetText(84676), ssl[j].Category);
                cmd.Parameters.AddWithValue(TextTable.GetText(84696), ssl[j].Secondary);
                cmd.Parameters.AddWithValue(TextTable.GetText(84716), ssl[j].Rate);
                cmd.Parameters.AddWithValue(TextTable.GetText(84750), ssl[j].Score);
                cmd.Parameters.AddWithValue(TextTable.GetText(81478), ssl[j].Quantity);
                cmd.Parameters.AddWithValue(TextTable.GetText(81502), ssl[j].Weight);
                cmd.Parameters.AddWithValue(TextTable.GetText(81532), ssl[j].Total);
                cmd.Parameters.AddWithValue(TextTable.GetText(81562), ssl[j].Balance);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
