using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Common;

namespace ValdaLor.Code
{
    /// <summary>
    /// The database helpers of Utils: opening the shared connections, the date filter of the
    /// lists and reports, and the preset periods of their period boxes.
    /// </summary>
    static partial class Utils
    {
        /// <summary>
        /// Opens AccessDatabase.connection unless it is open already.
        /// </summary>
        public static void OpenConnection()
        {
            if (AccessDatabase.connection.State != ConnectionState.Open)
                AccessDatabase.connection.Open();
        }

        /// <summary>
        /// Opens AccessDatabase.localConnection unless it is open already.
        /// </summary>
        public static void OpenConnectionLocal()
        {
            if (AccessDatabase.localConnection.State != ConnectionState.Open)
                AccessDatabase.localConnection.Open();
        }

        /// <summary>
        /// A command on AccessDatabase.connection for the query limited to the days from..to on
        /// the date field (either bound may be null: no limit). The bounds are parameters; the
        /// condition goes before the query's GROUP BY, HAVING or ORDER BY, joined with AND when
        /// the query has a WHERE of its own.
        /// </summary>
        public static OleDbCommand GetDateCmd(string sql, string dateField, DateTime? from, DateTime? to)
        {
            string condition = "";
            if (from.HasValue)
                condition = dateField + " >= ?";
            if (to.HasValue)
                condition += (condition == "" ? "" : " AND ") + dateField + " < ?";
            if (condition != "")
            {
                string outer = OuterLevel(sql);
                Match tail = Regex.Match(outer, @"\b(GROUP\s+BY|HAVING|ORDER\s+BY)\b", RegexOptions.IgnoreCase);
                int at = tail.Success ? tail.Index : sql.TrimEnd().TrimEnd(';').Length;
                bool hasWhere = Regex.IsMatch(outer.Substring(0, at), @"\bWHERE\b", RegexOptions.IgnoreCase);
                sql = sql.Substring(0, at).TrimEnd() + (hasWhere ? " AND " : " WHERE ") + condition + " " + sql.Substring(at);
            }
            var command = new OleDbCommand(sql, AccessDatabase.connection);
            if (from.HasValue)
                command.Parameters.AddWithValue("@FromDate", from.Value.Date);
            if (to.HasValue)
                command.Parameters.AddWithValue("@ToDate", to.Value.Date.AddDays(1));
            return command;
        }

        /// <summary>
        /// The query with quoted text and everything inside parentheses blanked out, so that only
        /// its outermost clauses can be found; positions stay the same.
        /// </summary>
        private static string OuterLevel(string sql)
        {
            var outer = new StringBuilder(sql);
            int depth = 0;
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                bool blank = quote != '\0' || depth > 0;
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"' || c == '`')
                    quote = c;
                else if (c == '[')
                    quote = ']';
                else if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                if (blank || quote != '\0' || depth > 0)
                    outer[i] = ' ';
            }
            return outer.ToString();
        }

        /// <summary>
        /// Sets the period a list's period box names (the index of its items): 1 today,
        /// 2 yesterday, 3 this week, 4 last week, 5 this month, 6 last month, 7 this year. Weeks
        /// begin on Saturday and months and years are Persian. Any other index leaves the dates.
        /// </summary>
        public static void SetDates(int index, ref DateTime? from, ref DateTime? to)
        {
            var persian = new PersianCalendar();
            DateTime today = DateTime.Today;
            DateTime week = today.AddDays(-(((int)today.DayOfWeek + 1) % 7));
            DateTime month = persian.ToDateTime(persian.GetYear(today), persian.GetMonth(today), 1, 0, 0, 0, 0);
            DateTime year = persian.ToDateTime(persian.GetYear(today), 1, 1, 0, 0, 0, 0);
            switch (index)
            {
                case 1:
                    from = to = today;
                    break;
                case 2:
                    from = to = today.AddDays(-1);
                    break;
                case 3:
                    from = week;
                    to = week.AddDays(6);
                    break;
                case 4:
                    from = week.AddDays(-7);
                    to = week.AddDays(-1);
                    break;
                case 5:
                    from = month;
                    to = persian.AddMonths(month, 1).AddDays(-1);
                    break;
                case 6:
                    from = persian.AddMonths(month, -1);
                    to = month.AddDays(-1);
                    break;
                case 7:
                    from = year;
                    to = persian.AddYears(year, 1).AddDays(-1);
                    break;
            }
        }
    }
}
