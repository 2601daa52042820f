using System;
using System.Globalization;
using PersianDateUtilities;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Lunar Hijri (qamari) dates and "h:m" times of day.
    /// </summary>
    public static class Zaman
    {
        private static readonly string[] QamariDays =
        {
            "الأحد", "الإثنين", "الثلاثاء", "الأربعاء", "الخميس", "الجمعة", "السبت"
        };

        private static readonly string[] QamariMonths =
        {
            "محرم", "صفر", "ربیع‌الاول", "ربیع‌الثانی", "جمادی‌الاول", "جمادی‌الثانی",
            "رجب", "شعبان", "رمضان", "شوال", "ذی‌القعده", "ذی‌الحجه"
        };

        /// <summary>
        /// The Arabic name of the day of the week.
        /// </summary>
        public static string GetQamariDay(DateTime date)
        {
            return QamariDays[(int)date.DayOfWeek];
        }

        /// <summary>
        /// The lunar Hijri date as day, month name and year, e.g. "1 رمضان 1445".
        /// </summary>
        public static string GetLongQamariDate(DateTime date)
        {
            HijriCalendar calendar = new HijriCalendar();
            return calendar.GetDayOfMonth(date) + " " + QamariMonths[calendar.GetMonth(date) - 1] + " " + calendar.GetYear(date);
        }

        /// <summary>
        /// True when the text is an "h:m" time within one day (00:00 to 23:59).
        /// </summary>
        public static bool ValidTime(string time)
        {
            try
            {
                int minutes = DateFormatter.ParseTimeToMinutes(time);
                return minutes >= 0 && minutes < 24 * 60;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An "h:m" time as minutes after midnight, e.g. "08:30" gives 510.
        /// </summary>
        public static int SetTime(string time)
        {
            return DateFormatter.ParseTimeToMinutes(time);
        }
    }
}
