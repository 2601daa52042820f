/*
 * Keeps numbering templates, each with a reset mode, a start value and the last stored number and
 * date, and expands a template into text. ReadDB and SaveDB load and store all templates as one
 * delimited string in the Setting row whose ID is 0. Both act on the shared Globals.Patterns
 * array, and ReadDB only updates entries that are already in it. A pending number is held in
 * TempNumber; UpdateNumber copies it into MaxNumber, stamps today's date and saves every pattern.
 */
namespace ValdaLor.Code
{
    using Common;
    using ValdaLor.Classes;
    using SwaeoA7x5FVaEiLqbf;
    using Globals = SwaeoA7x5FVaEiLqbf.AppSession;
    using System;
    using System.Data.OleDb;
    using System.Globalization;

    public class Pattern
    {
        public int ID;
        public string Name;
        public string PatternCode;
        public string ResetCode;
        public int Start;
        /// <summary>
        /// Last stored number; -1 means none has been stored.
        /// </summary>
        public int MaxNumber;
        public DateTime MaxDate;
        /// <summary>
        /// Pending number that UpdateNumber commits into MaxNumber.
        /// </summary>
        public int TempNumber;

        public Pattern(int id, string name, string pattern, string reset, int start)
        {
            this.MaxNumber = -1;
            // The default date is January 1 of year 0x7d8 + 2, which is 2010.
            this.MaxDate = new DateTime(0x7d8 + 2, 1, 1);
            this.TempNumber = -1;
            this.ID = id;
            this.Name = name;
            this.PatternCode = pattern;
            this.ResetCode = reset;
            this.Start = start;
        }

        /// <summary>
        /// The reset code is the array index, so a value outside 0 to 7 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string GetResetString(int id)
        {
            string[] strArray = new string[] { "هیچ گاه", "روزانه", "ماهانه", "سه ماهه", "شش ماهه ابتدا سال", "شش ماهه انتها سال", "سالانه", "هر سال شمسی" };
            return strArray[id];
        }

        /// <summary>
        /// This is the inverse of GetResetString. Unknown text returns 0, the same as the first
        /// entry.
        /// </summary>
        public static int GetResetID(string str)
        {
            switch (str)
            {
                case "هیچ گاه":
                    return 0;

                case "روزانه":
                    return 1;

                case "ماهانه":
                    return 2;

                case "سه ماهه":
                    return 3;

                case "شش ماهه ابتدا سال":
                    return 4;

                case "شش ماهه انتها سال":
                    return 5;

                case "سالانه":
                    return 6;

                case "هر سال شمسی":
                    return 7;
            }
            return 0;
        }

        /// <summary>
        /// Rows are split with Utils.SepRows and columns with Utils.SepCols. The columns are ID,
        /// template and reset code, then an optional start value, then the number and date, which
        /// are read only when a row has exactly six columns.
        /// </summary>
        public static void ReadDB()
        {
            Utils.OpenConnection();
            string cmdText = "SELECT * FROM Setting WHERE [ID] = 0";
            OleDbCommand command = new OleDbCommand(cmdText, AccessDatabase.Connection);
            OleDbDataReader reader = command.ExecuteReader();
            reader.Read();
            string str2 = reader["Value"].ToString();
            reader.Close();
            AccessDatabase.Connection.Close();
            string[] strArray = str2.Split(Utils.SepRows, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str3 in strArray)
            {
                string[] strArray3 = str3.Split(Utils.SepCols, StringSplitOptions.None);
                int result = 0;
                // Processing stops at the first row whose first column is not an integer, so later
                // rows are ignored.
                if (!int.TryParse(strArray3[0], out result))
                {
                    break;
                }
                int num3 = int.Parse(strArray3[0]);
                foreach (Pattern pattern in Globals.Patterns)
                {
                    if (pattern.ID == num3)
                    {
                        pattern.PatternCode = strArray3[1];
                        pattern.ResetCode = strArray3[2];
                        // A row with only three columns gets a start value of 1.
                        pattern.Start = 1;
                        if (strArray3.Length > 3)
                        {
                            pattern.Start = int.Parse(strArray3[3]);
                        }
                        pattern.MaxNumber = -1;
                        pattern.MaxDate = new DateTime(0x7d8 + 2, 1, 1);
                        // Rows with four or five columns keep a number of -1 and the default date.
                        if (strArray3.Length == 6)
                        {
                            pattern.MaxNumber = int.Parse(strArray3[4]);
                            try
                            {
                                // If the date does not parse, the default date is kept while the
                                // parsed number stays.
                                pattern.MaxDate = DateTime.ParseExact(strArray3[5], "dd-MM-yyyy", CultureInfo.CurrentCulture);
                            }
                            catch
                            {
                            }
                        }
                        // Setting TempNumber to the stored number drops any pending value.
                        pattern.TempNumber = pattern.MaxNumber;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each pattern is written as ID=template=reset=start=number=date, and patterns are joined
        /// with ';'. For example, ID 1, template {N4}, reset 2, start 1 and number 15 give
        /// 1={N4}=2=1=15= followed by the date as dd-MM-yyyy.
        /// </summary>
        public static void SaveDB()
        {
            string str = "=";
            Utils.OpenConnection();
            string str2 = "";
            foreach (Pattern pattern in Globals.Patterns)
            {
                if (str2 != "")
                {
                    str2 = str2 + ";";
                }
                str2 = str2 + pattern.ID.ToString() + str;
                str2 = str2 + pattern.PatternCode + str;
                str2 = str2 + pattern.ResetCode + str;
                str2 = str2 + pattern.Start.ToString() + str;
                str2 = str2 + pattern.MaxNumber.ToString() + str;
                str2 = str2 + pattern.MaxDate.ToString("dd-MM-yyyy");
            }
            string cmdText = "UPDATE Setting SET Value = ? WHERE ID = 0";
            OleDbCommand command = new OleDbCommand(cmdText, AccessDatabase.Connection);
            // OleDb binds '?' placeholders by position, so the parameter name does not affect the
            // match.
            command.Parameters.AddWithValue("Value", str2);
            command.ExecuteNonQuery();
            AccessDatabase.Connection.Close();
        }

        /// <summary>
        /// Each placeholder is replaced in the order listed. The p_ tokens use the Persian
        /// calendar, and {N} to {N8} pad the number with zeros to at least 1 to 8 digits. For
        /// example, 7 with {N3} gives "007", and 12345 with {N3} stays "12345".
        /// </summary>
        public static string GetFactorNumber(DateTime dt, int number, string pat)
        {
            string[] strArray = new string[] { 
                "{YY}", "{YYYY}", "{MM}", "{DD}", "{p_YY}", "{p_YYYY}", "{p_MM}", "{p_DD}", "{N}", "{N2}", "{N3}", "{N4}", "{N5}", "{N6}", "{N7}", "{N8}"
             };
            string[] strArray2 = new string[] { 
                (dt.Year % 100).ToString("00"), dt.Year.ToString(), dt.Month.ToString("00"), dt.Day.ToString("00"), (new PersianCalendar().GetYear(dt) % 100).ToString("00"), new PersianCalendar().GetYear(dt).ToString(), new PersianCalendar().GetMonth(dt).ToString("00"), new PersianCalendar().GetDayOfMonth(dt).ToString("00"), number.ToString("0"), number.ToString("00"), number.ToString("000"), number.ToString("0000"), number.ToString("00000"), number.ToString("000000"), number.ToString("0000000"), number.ToString("00000000")
             };
            string str = pat;
            for (int i = 0; i < strArray.Length; i++)
            {
                str = str.Replace(strArray[i], strArray2[i]);
            }
            return str;
        }

        public static void UpdateNumber(Constants.FactorPatterns pat)
        {
            // If no pattern has the requested ID, index stays 0 and the first pattern is updated.
            int index = 0;
            for (int i = 0; i < Globals.Patterns.Length; i++)
            {
                if (Globals.Patterns[i].ID == ((int)pat))
                {
                    index = i;
                    break;
                }
            }
            // The caller sets TempNumber before this call. Here it becomes the stored number with
            // today's date, and the whole set is saved.
            Globals.Patterns[index].MaxNumber = Globals.Patterns[index].TempNumber;
            Globals.Patterns[index].MaxDate = DateTime.Today;
            SaveDB();
        }
    }
}
