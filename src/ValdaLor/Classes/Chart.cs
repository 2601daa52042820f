/*
 * Turns a list of ChartData records into one chart series with exactly one entry per day, month,
 * season or year between two dates, so a chart has no gaps. GetChartData chooses the bucket size
 * from chartType. For months, seasons and years it also chooses between Persian keys from
 * DateFormatter and keys built from DateTime.Year and Month, based on DisplayData.DateLanguage.
 * Each builder fills a missing bound with the earliest or latest record date, then walks integer
 * keys from start to end. It sums the amounts of records whose month, season or year field equals
 * the key, so input records must already carry those fields in the same key format.
 */
using static ValdaLor.Code.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using PersianDateUtilities;

namespace ValdaLor.Classes
{
    public class Chart
    {
        public enum ChartModel
        {
            Scatter,
            Line,
            Bar,
            Column,
            Area,
            Pie,
            Donut,
            Org,
            Map,
            Geo,
            Pie3D
        }
        /// <summary>
        /// Steps one day at a time from dt1 to dt2 inclusive, and returns an empty list if dt1 is
        /// after dt2. A day whose DateTime exactly equals a record's date, time of day included,
        /// gets the first such record from data. Later duplicates for that day are dropped, not
        /// summed. Any other day gets a new entry with amount 0.
        /// </summary>
        public static List<ChartData> DailyChartData(List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            // Returning early is needed because Min and Max throw on an empty sequence.
            if (data.Count == 0)
                return new List<ChartData>();

            //如果没有日期段
            if (!dt1.HasValue)
                dt1 = data.Min(a => a.date);
            if (!dt2.HasValue)
                dt2 = data.Max(a => a.date);

            List<ChartData> result = new List<ChartData>();
            for (var dt = dt1.Value; dt <= dt2; dt = dt.AddDays(1))
            {
                if (data.Exists(a => a.date == dt)) //有该日的数据
                {
                    result.Add(data.Find(a => a.date == dt));
                }
                else//无该日的数据
                {
                    var cd = new ChartData();
                    cd.date = dt;
                    cd.amount = 0;
                    result.Add(cd);
                }
            }
            return result;
        }
        public static List<ChartData> MonthlyChartData(List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            if (data.Count == 0)
                return new List<ChartData>();

            //如果没有日期段
            if (!dt1.HasValue)
                dt1 = data.Min(a => a.date);
            if (!dt2.HasValue)
                dt2 = data.Max(a => a.date);

            List<ChartData> result = new List<ChartData>();
            // The skip check below treats the last two digits of these keys as the month.
            int ym1 = DateFormatter.GetPersianYearMonthKey(dt1.Value);
            int ym2 = DateFormatter.GetPersianYearMonthKey(dt2.Value);
            for (var ym = ym1; ym <= ym2; ym++)
            {
                if (ym % 100 > 12 || ym % 100 == 0)
                    continue;

                var cd = new ChartData();
                cd.month = ym;
                // Records outside the range are never counted, and a month with no records still
                // appears with amount 0.
                cd.amount = data.Where(a => a.month == ym).Sum(a => a.amount);
                result.Add(cd);
            }
            return result;
        }
        public static List<ChartData> SeasonalChartData(List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            if (data.Count == 0)
                return new List<ChartData>();

            //如果没有日期段
            if (!dt1.HasValue)
                dt1 = data.Min(a => a.date);
            if (!dt2.HasValue)
                dt2 = data.Max(a => a.date);

            List<ChartData> result = new List<ChartData>();
            int sn1 = DateFormatter.GetPersianSeasonKey(dt1.Value);
            int sn2 = DateFormatter.GetPersianSeasonKey(dt2.Value);
            for (var sn = sn1; sn <= sn2; sn++)
            {
                // The last digit is taken as the season 1 to 4. For example, 14024 is kept, 14025
                // through 14030 are skipped, and the next key is 14031.
                if (sn % 10 > 4 || sn % 10 == 0)
                    continue;

                var cd = new ChartData();
                cd.season = sn;
                cd.amount = data.Where(a => a.season == sn).Sum(a => a.amount);
                result.Add(cd);
            }
            return result;
        }
        public static List<ChartData> YearlyChartData(List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            if (data.Count == 0)
                return new List<ChartData>();

            //如果没有日期段
            if (!dt1.HasValue)
                dt1 = data.Min(a => a.date);
            if (!dt2.HasValue)
                dt2 = data.Max(a => a.date);

            List<ChartData> result = new List<ChartData>();
            int y1 = DateFormatter.GetPersianYear(dt1.Value);
            int y2 = DateFormatter.GetPersianYear(dt2.Value);
            // Years are consecutive integers, so unlike the month and season loops, no key needs
            // skipping.
            for (var y = y1; y <= y2; y++)
            {
                var cd = new ChartData();
                cd.year = y;
                cd.amount = data.Where(a => a.year == y).Sum(a => a.amount);
                result.Add(cd);
            }
            return result;
        }
        public static List<ChartData> MonthlyChartDataEn(List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            if (data.Count == 0)
                return new List<ChartData>();

            //如果没有日期段
            if (!dt1.HasValue)
                dt1 = data.Min(a => a.date);
            if (!dt2.HasValue)
                dt2 = data.Max(a => a.date);

            List<ChartData> result = new List<ChartData>();
            // Builds a year*100+month key from the Gregorian DateTime parts, so March 2023 becomes
            // 202303. Record month fields must use this same form to be summed.
            int ym1 = dt1.Value.Year * 100 + dt1.Value.Month;
            int ym2 = dt2.Value.Year * 100 + dt2.Value.Month;
            for (var ym = ym1; ym <= ym2; ym++)
            {
                if (ym % 100 > 12 || ym % 100 == 0)
                    continue;

                var cd = new ChartData();
                cd.month = ym;
                cd.amount = data.Where(a => a.month == ym).Sum(a => a.amount);
                result.Add(cd);
            }
            return result;
        }
        public static List<ChartData> SeasonalChartDataEn(List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            if (data.Count == 0)
                return new List<ChartData>();

            //如果没有日期段
            if (!dt1.HasValue)
                dt1 = data.Min(a => a.date);
            if (!dt2.HasValue)
                dt2 = data.Max(a => a.date);

            List<ChartData> result = new List<ChartData>();
            // Maps months 1–3, 4–6, 7–9 and 10–12 to quarters 1–4 and appends the quarter as the
            // last digit. For August 2023, (8-1)/3 = 2, plus 1 gives quarter 3, so the key is
            // 20233.
            int sn1 = dt1.Value.Year * 10 + ((dt1.Value.Month - 1) / 3) + 1;
            int sn2 = dt2.Value.Year * 10 + ((dt2.Value.Month - 1) / 3) + 1;
            for (var sn = sn1; sn <= sn2; sn++)
            {
                if (sn % 10 > 4 || sn % 10 == 0)
                    continue;

                var cd = new ChartData();
                cd.season = sn;
                cd.amount = data.Where(a => a.season == sn).Sum(a => a.amount);
                result.Add(cd);
            }
            return result;
        }
        public static List<ChartData> YearlyChartDataEn(List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            if (data.Count == 0)
                return new List<ChartData>();

            //如果没有日期段
            if (!dt1.HasValue)
                dt1 = data.Min(a => a.date);
            if (!dt2.HasValue)
                dt2 = data.Max(a => a.date);

            List<ChartData> result = new List<ChartData>();
            // Uses DateTime.Year directly, so record year fields must hold Gregorian years for
            // their amounts to match.
            int y1 = dt1.Value.Year;
            int y2 = dt2.Value.Year;
            for (var y = y1; y <= y2; y++)
            {
                var cd = new ChartData();
                cd.year = y;
                cd.amount = data.Where(a => a.year == y).Sum(a => a.amount);
                result.Add(cd);
            }
            return result;
        }
        /// <summary>
        /// A chartType of 2 means monthly, 3 seasonal and 4 yearly. Every other value, including 0
        /// or 1, falls through to the daily series. The daily series is the same whatever the date
        /// language.
        /// </summary>
        public static List<ChartData> GetChartData(int chartType, List<ChartData> data, DateTime? dt1, DateTime? dt2)
        {
            List<ChartData> chartData;
            switch (chartType)
            {
                case 2:
                    // Only a DateLanguage of exactly 1 selects the keys built from DateTime. Every
                    // other value uses the Persian keys from DateFormatter.
                    if (DisplayData.DateLanguage == 1)
                        chartData = Chart.MonthlyChartDataEn(data, dt1, dt2);
                    else
                        chartData = Chart.MonthlyChartData(data, dt1, dt2);
                    break;
                case 3:
                    if (DisplayData.DateLanguage == 1)
                        chartData = Chart.SeasonalChartDataEn(data, dt1, dt2);
                    else
                        chartData = Chart.SeasonalChartData(data, dt1, dt2);
                    break;
                case 4:
                    if (DisplayData.DateLanguage == 1)
                        chartData = Chart.YearlyChartDataEn(data, dt1, dt2);
                    else
                        chartData = Chart.YearlyChartData(data, dt1, dt2);
                    break;
                default:
                    chartData = Chart.DailyChartData(data, dt1, dt2);
                    break;
            }
            return chartData;
        }
    }
}
