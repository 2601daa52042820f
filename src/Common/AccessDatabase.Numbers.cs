using System;
using System.Globalization;
using SwaeoA7x5FVaEiLqbf;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace Common
{
    /// <summary>
    /// The next number of a numbering pattern (ValdaLor.Code.Pattern), proposed for a new record.
    /// </summary>
    public partial class AccessDatabase
    {
        /// <summary>
        /// The pattern's next number as text, the first that no record of the table holds in the
        /// field yet. The count restarts at the pattern's start when its reset period has passed
        /// since the last committed number; the number becomes the pattern's working number
        /// until Pattern.UpdateNumber commits it. (The caption is not part of the number.)
        /// </summary>
        public static string GetNextFactorNumber(string table, string idField, string caption, string field, Constants.FactorPatterns kind)
        {
            Pattern pattern = Array.Find(AppSession.Patterns, p => p.ID == (int)kind);
            if (pattern == null)
                return "";
            DateTime today = DateTime.Today;
            int number = pattern.MaxNumber < 0 || NewPeriod(pattern.MaxDate, today, Pattern.GetResetID(pattern.ResetCode)) ? pattern.Start : pattern.MaxNumber + 1;
            string text = Pattern.GetFactorNumber(today, number, pattern.PatternCode);
            while (RecordExists(table, field, text, idField, 0))
                text = Pattern.GetFactorNumber(today, ++number, pattern.PatternCode);
            pattern.TempNumber = number;
            return text;
        }

        /// <summary>
        /// Whether today lies in a later period than the last number's day, by the reset index
        /// of Pattern.GetResetString: never, daily, monthly, quarterly, the two half-years
        /// (both split the year in the middle), yearly, each Persian year.
        /// </summary>
        private static bool NewPeriod(DateTime last, DateTime today, int reset)
        {
            switch (reset)
            {
                case 1:
                    return last.Date != today;
                case 2:
                    return last.Year != today.Year || last.Month != today.Month;
                case 3:
                    return last.Year != today.Year || (last.Month - 1) / 3 != (today.Month - 1) / 3;
                case 4:
                case 5:
                    return last.Year != today.Year || (last.Month - 1) / 6 != (today.Month - 1) / 6;
                case 6:
                    return last.Year != today.Year;
                case 7:
                    var persian = new PersianCalendar();
                    return persian.GetYear(last) != persian.GetYear(today);
                default:
                    return false;
            }
        }
    }
}
