/*
 * Holds one dated amount for charting and precomputes month, season and year keys so that points
 * can be grouped. The keys are Gregorian when DisplayData.DateLanguage is 1; for any other value
 * they come from PersianDateUtilities.
 */
using System;
using static ValdaLor.Code.Utils;

namespace ValdaLor.Classes
{
    public class ChartData
    {
        #region property

        public DateTime date;
        public double amount;
        public int month;
        public int season;
        public int year;
        public string text;

        #endregion

        public ChartData() { }
        public ChartData(DateTime d, double a)
        {
            date = d;
            amount = a;
            if (DisplayData.DateLanguage == 1)
            {
                month = (date.Year * 100) + date.Month;
                // Quarter key, for example 2023-05 gives 2023*10 + (5-1)/3 + 1 = 20232, and month
                // at the line above gives 202305.
                season = (date.Year * 10) + ((date.Month - 1) / 3) + 1;
                year = date.Year;
            }
            else
            {
                month = PersianDateUtilities.DateFormatter.GetPersianYearMonthKey(date);
                season = PersianDateUtilities.DateFormatter.GetPersianSeasonKey(date);
                year = PersianDateUtilities.DateFormatter.GetPersianYear(date);
            }
        }
    }
}
