/*
 * Converts Gregorian DateTime values to Persian-calendar text and back, spells numbers and money
 * amounts as Persian words, and swaps digits between Latin and extended Arabic-Indic forms. Date
 * formatters read year, month and day from a new PersianCalendar on each call and join them as
 * slashed, compact or worded strings. Worded numbers flow NumberToPersianWords → ThreeDigitsToText
 * → HundredsDigitToText and TwoDigitsToText, while month names come from PersianMonthName. Display
 * choices read the shared settings DisplayData.NumberLanguage, DateLanguage and FormatMoney, where
 * 1 selects Latin digits or Gregorian formats. Integer keys built by GetPersianYearMonthKey and
 * GetPersianSeasonKey are split back into parts by FormatMonthGroup and the tens-group formatters.
 */
namespace PersianDateUtilities
{
    using System;
    using System.Globalization;
    using static ValdaLor.Code.Utils;

    /// <summary>
    /// Has only static methods and no fields, so calls share nothing except the DisplayData
    /// settings and StringTable texts they read.
    /// </summary>
    internal class DateFormatter
    {
        //---------------------------------------------------------------- BEGIN CONVERTER MODULE

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatPersianDateLong(DateTime tmp)
        {
            // The month is passed unpadded, for example "5", which PersianMonthName accepts as
            // readily as "05"; day comes first, then month name, then year, each joined by
            // StringTable text 3554.
            PersianCalendar pr = new PersianCalendar();
            string year = pr.GetYear(tmp).ToString();
            string month = pr.GetMonth(tmp).ToString();
            string day = pr.GetDayOfMonth(tmp).ToString();

            return day + StringTable.StringTable.GetText(3554) + PersianMonthName(month) + StringTable.StringTable.GetText(3554) + year;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SpellHundredsGroup(int num)
        {
            // Splits num into everything above the last two digits and the last two digits; for
            // example 1203 gives top 12 and side 3.
            int top = num / 100;
            int side = (num % 100);

            // TensNumberToText only knows 1–12, so a side of 0 or above 12 gives an empty word;
            // top is appended as digits, not words.
            return TensNumberToText(side.ToString()) + StringTable.StringTable.GetText(3554) + top;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SpellTensGroup(int num)
        {
            // Splits by ten instead of a hundred: 14022 gives top 1402 and side 2.
            int top = num / 10;
            int side = (num % 10);

            // UnitDigitToText covers only 1–4, the range of the last digit of a
            // GetPersianSeasonKey value, so other sides give an empty word.
            return UnitDigitToText(side.ToString()) + StringTable.StringTable.GetText(3554) + top;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatMonthGroup(int num)
        {
            // Reverses GetPersianYearMonthKey: 140205 gives top 1402 and side 5, producing the
            // fifth month's name, text 3554, then "1402".
            int top = num / 100;
            int side = (num % 100);

            return PersianMonthName(side.ToString()) + StringTable.StringTable.GetText(3554) + top;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatOrdinalTensGroup(int num)
        {
            // Reverses GetPersianSeasonKey: 14022 gives OrdinalSuffix("2"), text 3554, then
            // "1402"; OrdinalSuffix only covers sides 1–4.
            int top = num / 10;
            int side = (num % 10);

            return OrdinalSuffix(side.ToString()) + StringTable.StringTable.GetText(3554) + top;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatPersianDateSlash(DateTime d)
        {
            // Produces year/MM/dd with zero-padded month and day, for example "1402/05/09"; the
            // variable hour holds the day of month. ParsePersianDate and IsValidPersianDate read
            // this layout back.
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(d).ToString();
            string month = pc.GetMonth(d).ToString("00");
            string hour = pc.GetDayOfMonth(d).ToString("00");

            return year + "/" + month + "/" + hour;
        }
        //-------------------------------------------------------------

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string TensNumberToText(string s)
        {
            String t = "";
            // Accepts 1–9 with or without a leading zero, and 10–12; any other string leaves t
            // empty.
            switch (s)
            {
                case "1": case "01": t = StringTable.StringTable.GetText(217544); break;
                case "2": case "02": t = StringTable.StringTable.GetText(217562); break;
                case "3": case "03": t = StringTable.StringTable.GetText(217582); break;
                case "4": case "04": t = StringTable.StringTable.GetText(217596); break;
                case "5": case "05": t = StringTable.StringTable.GetText(217610); break;
                case "6": case "06": t = StringTable.StringTable.GetText(217620); break;
                case "7": case "07": t = StringTable.StringTable.GetText(217632); break;
                case "8": case "08": t = StringTable.StringTable.GetText(217644); break;
                case "9": case "09": t = StringTable.StringTable.GetText(217660); break;
                case "10": t = StringTable.StringTable.GetText(217682); break;
                case "11": t = StringTable.StringTable.GetText(217700); break;
                case "12": t = StringTable.StringTable.GetText(217720); break;
            }
            return t;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UnitDigitToText(string s)
        {
            String t = "";
            // Only unpadded "1" to "4" match; callers pass int.ToString() results, which never
            // carry a leading zero.
            switch (s)
            {
                case "1": t = StringTable.StringTable.GetText(217740); break;
                case "2": t = StringTable.StringTable.GetText(217748); break;
                case "3": t = StringTable.StringTable.GetText(217756); break;
                case "4": t = StringTable.StringTable.GetText(217764); break;
            }
            return t;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PersianMonthName(string s)
        {
            String t = "";
            // Matching both "5" and "05" lets callers pass either padded or unpadded month
            // strings; anything outside 1–12 returns an empty string.
            switch (s)
            {
                case "1": case "01": t = "فروردین"; break;
                case "2": case "02": t = "اردیبهشت"; break;
                case "3": case "03": t = "خرداد"; break;
                case "4": case "04": t = "تیر"; break;
                case "5": case "05": t = "مرداد"; break;
                case "6": case "06": t = "شهریور"; break;
                case "7": case "07": t = "مهر"; break;
                case "8": case "08": t = "آبان"; break;
                case "9": case "09": t = "آذر"; break;
                case "10": t = "دی"; break;
                case "11": t = "بهمن"; break;
                case "12": t = "اسفند"; break;
            }
            return t;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string OrdinalSuffix(string s)
        {
            String t = "";
            // Only "1" to "4" match, the same range as the season digit of GetPersianSeasonKey;
            // other strings give an empty result.
            switch (s)
            {
                case "1": t = StringTable.StringTable.GetText(217772); break;
                case "2": t = StringTable.StringTable.GetText(217784); break;
                case "3": t = StringTable.StringTable.GetText(217802); break;
                case "4": t = StringTable.StringTable.GetText(217816); break;
            }
            return t;
        }

        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int PersianMonthNumber(string s)
        {
            // Inverse of PersianMonthName using exact ordinal string comparison, so a name with
            // different letter forms or extra spaces falls through to 1, indistinguishable from
            // the first month.
            switch (s)
            {
                case "فروردین": return 1;
                case "اردیبهشت": return 2;
                case "خرداد": return 3;
                case "تیر": return 4;
                case "مرداد": return 5;
                case "شهریور": return 6;
                case "مهر": return 7;
                case "آبان": return 8;
                case "آذر": return 9;
                case "دی": return 10;
                case "بهمن": return 11;
                case "اسفند": return 12;
            }
            return 1;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PersianDayOfWeekName(DateTime k1)
        {
            string k2 = "";
            // Every DayOfWeek value has a case; the Sunday text uses the Arabic-form yeh and kaf
            // that NormalizePersianLetters rewrites, so compare normalized strings when matching
            // it.
            switch (k1.DayOfWeek)
            {
                case DayOfWeek.Friday: k2 = "جمعه"; break;
                case DayOfWeek.Monday: k2 = "دوشنبه"; break;
                case DayOfWeek.Saturday: k2 = "شنبه"; break;
                case DayOfWeek.Sunday: k2 = "يكشنبه"; break;
                case DayOfWeek.Thursday: k2 = "پنجشنبه"; break;
                case DayOfWeek.Tuesday: k2 = "سه شنبه"; break;
                case DayOfWeek.Wednesday: k2 = "چهارشنبه"; break;
            }
            return k2;
        }
        //-------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ConvertNumberSeparators(string strNumber)
        {
            // NumberLanguage 1 gives Latin digits with '/' turned into '.'; any other value gives
            // Persian digits with '.' turned into '/'. Neither replace touches digits, so the
            // order of the two steps does not matter; "1402/05/09" with setting 1 becomes
            // "1402.05.09".
            if (DisplayData.NumberLanguage == 1)
            {
                string a = ToLatinDigits(strNumber);
                return a.Replace('/', '.');
            }
            else
            {
                string a = ToPersianDigits(strNumber);
                return a.Replace('.', '/');
            }
        }
        //-------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ConvertDigitsByLanguage(string strNumber)
        {
            // Same choice as ConvertNumberSeparators, but separators are left as they are.
            if (DisplayData.NumberLanguage == 1)
                return ToLatinDigits(strNumber);
            else
                return ToPersianDigits(strNumber);
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatDateByLanguage(DateTime date)
        {
            // DateLanguage 1 gives a Gregorian day-first date with literal dots and a two-digit
            // year; any other value gives the Persian slashed date.
            if (DisplayData.DateLanguage == 1)
                return date.ToString("dd.MM.yy");
            else
                return FormatPersianDateSlash(date);

        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatDateWithTime(DateTime date)
        {
            // With DateLanguage 1 the format string itself is StringTable text 217944; otherwise
            // the result is a month-first Gregorian date, text 3554, then the Persian slashed
            // date.
            return DisplayData.DateLanguage == 1 ? date.ToString(StringTable.StringTable.GetText(217944)) : date.ToString("MM.dd.yy") + StringTable.StringTable.GetText(3554) + FormatPersianDateSlash(date);
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatDateInvariant(DateTime date)
        {
            // Month-first Gregorian layout, unlike the day-first form FormatDateByLanguage uses
            // for DateLanguage 1.
            return date.ToString("MM.dd.yy");
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToPersianDigits(string sNumber)
        {
            // Null or empty input returns an empty string rather than throwing.
            if (String.IsNullOrEmpty(sNumber)) return "";
            string result = "";
            foreach (char c in sNumber)
            {
                // ASCII '0'–'9' (48–57) shift by 1728 into U+06F0–U+06F9, the extended
                // Arabic-Indic digits; for example '5' (53) becomes U+06F5. Every other character
                // is copied unchanged.
                if ((c >= 48) && (c <= 57))
                    result = result + ((char)(c + 1728)).ToString();
                else
                    result = result + c.ToString();
            }
            return result;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static char ToPersianDigit(char c)
        {
            // Single-character form of ToPersianDigits using the same 1728 offset.
            if ((c >= 48) && (c <= 57))
                return (char)(c + 1728);
            else
                return c;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToLatinDigits(string sNumber)
        {
            // Null or empty input returns an empty string.
            if (String.IsNullOrEmpty(sNumber)) return "";
            string result = "";
            foreach (char c in sNumber)
            {
                // Only U+06F0–U+06F9 shift back by 1728 to '0'–'9'; Arabic-Indic digits
                // U+0660–U+0669 and all other characters pass through unchanged.
                if ((c >= (char)0x6F0) && (c <= (char)0x06F9))
                    result = result + ((char)(c - 1728)).ToString();
                else
                    result = result + c.ToString();
            }
            return result;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static char ToLatinDigit(char c)
        {
            // Single-character inverse of ToPersianDigit.
            if ((c >= (char)0x6F0) && (c <= (char)0x06F9))
                return (char)(c - 1728);
            else
                return c;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ParseTimeToMinutes(string timeStr)
        {
            // Expects hours and minutes split by a colon: "08:30" gives 8*60+30 = 510. A missing
            // colon throws IndexOutOfRangeException, a non-numeric part throws FormatException,
            // and parts after a second colon are ignored.
            string[] splitedTime = timeStr.Split(new char[] { ':' });

            int hour = int.Parse(splitedTime[0]);
            int minute = int.Parse(splitedTime[1]);
            return hour * 60 + minute;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatMinutesAsTime(int timeInt)
        {
            // Inverse of ParseTimeToMinutes: 510 gives "08:30". Values of 1440 or more are not
            // wrapped to a day, so 1500 gives "25:00".
            int hour = timeInt / 60;
            int minute = timeInt % 60;

            return hour.ToString("00") + ":" + minute.ToString("00");
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatPersianDateCompact(DateTime d)
        {
            // Builds yyyyMMdd with no separators, for example "14020509"; padding month and day
            // keeps the width fixed for four-digit years, so such strings sort in date order.
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(d).ToString();
            string month = pc.GetMonth(d).ToString("00");
            string hour = pc.GetDayOfMonth(d).ToString("00");

            return year + month + hour;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatPersianDateInWords(DateTime d)
        {
            // Month and day stay unpadded because NumberToPersianWords and PersianMonthName work
            // on plain numbers here.
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(d).ToString();
            string month = pc.GetMonth(d).ToString();
            string hour = pc.GetDayOfMonth(d).ToString();

            // The spelled-out year has every occurrence of StringTable text 217986 replaced by
            // text 218004; the day is spelled out and the month turned into its name.
            year = NumberToPersianWords(year).Replace(StringTable.StringTable.GetText(217986), StringTable.StringTable.GetText(218004));
            hour = NumberToPersianWords(hour);
            month = PersianMonthName(month);

            // Same day, month, year order and text 3554 joins as FormatPersianDateLong, but with
            // numbers in words.
            return hour + StringTable.StringTable.GetText(3554) + month + StringTable.StringTable.GetText(3554) + year;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime ParsePersianDate(string str)
        {

            // str must be year/month/day in the Persian calendar; the DateTime constructor taking
            // a Calendar converts it to the matching Gregorian DateTime at midnight.
            PersianCalendar pr = new PersianCalendar();
            char[] k = new char[] { '/' };
            string[] tmp = str.Split(k);

            // Throws when there are fewer than three parts, a part is not an integer, or the
            // values are not a valid Persian date such as month 13; parts after the third are
            // ignored.
            DateTime d = new DateTime(int.Parse(tmp[0]), int.Parse(tmp[1]), int.Parse(tmp[2]), pr);

            return d;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidPersianDate(string str)
        {
            try
            {
                // Repeats the ParsePersianDate steps and reports only whether they threw; a null
                // str also lands in the catch and returns false.
                PersianCalendar pr = new PersianCalendar();
                char[] k = new char[] { '/' };
                string[] tmp = str.Split(k);

                // d is built only so that the constructor validates the year, month and day.
                DateTime d = new DateTime(int.Parse(tmp[0]), int.Parse(tmp[1]), int.Parse(tmp[2]), pr);

                return true;
            }
            catch
            {
                return false;
            }
        }
        //--------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string HundredsDigitToText(string SingleNumber)
        {
            string Tmp = "";

            // Maps one hundreds digit to its word; "0" and any unmatched string give an empty
            // string, so a group without hundreds contributes nothing.
            switch (SingleNumber)
            {
                case "0": Tmp = ""; break;
                case "1": Tmp = "یکصد"; break;
                case "2": Tmp = "دویست"; break;
                case "3": Tmp = "سیصد"; break;
                case "4": Tmp = "چهارصد"; break;
                case "5": Tmp = "پانصد"; break;
                case "6": Tmp = "ششصد"; break;
                case "7": Tmp = "هفتصد"; break;
                case "8": Tmp = "هشتصد"; break;
                case "9": Tmp = "نهصد"; break;
            }

            return Tmp;
        }

        //--------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string TwoDigitsToText(string num)
        {
            string num1 = "";

            // An empty string gives an empty result; a single digit gets a leading zero, so "7"
            // becomes "07" and maps to "هفت".
            if (num.Length == 0) return "";
            if (num.Length == 1) num = "0" + num;

            // Strings longer than two characters match no case and give an empty result.
            switch (num)
            {
                // "00" maps to an empty string so that callers can leave the part out entirely.
                case "00": num1 = ""; break;
                case "01": num1 = "یک"; break;
                case "02": num1 = "دو"; break;
                case "03": num1 = "سه"; break;
                case "04": num1 = "چهار"; break;
                case "05": num1 = "پنج"; break;
                case "06": num1 = "شش"; break;
                case "07": num1 = "هفت"; break;
                case "08": num1 = "هشت"; break;
                case "09": num1 = "نه"; break;
                case "10": num1 = "ده"; break;
                case "11": num1 = "یازده"; break;
                case "12": num1 = "دوازده"; break;
                case "13": num1 = "سیزده"; break;
                case "14": num1 = "چهارده"; break;
                case "15": num1 = "پانزده"; break;
                case "16": num1 = "شانزده"; break;
                case "17": num1 = "هفده"; break;
                case "18": num1 = "هجده"; break;
                case "19": num1 = "نوزده"; break;
                case "20": num1 = "بیست"; break;
                case "21": num1 = "بیست و یک"; break;
                case "22": num1 = "بیست و دو"; break;
                case "23": num1 = "بیست و سه"; break;
                case "24": num1 = "بیست و چهار"; break;
                case "25": num1 = "بیست و پنج"; break;
                case "26": num1 = "بیست و شش"; break;
                case "27": num1 = "بیست و هفت"; break;
                case "28": num1 = "بیست و هشت"; break;
                case "29": num1 = "بیست و نه"; break;
                case "30": num1 = "سی"; break;
                case "31": num1 = "سی و یک"; break;
                case "32": num1 = "سی و دو"; break;
                case "33": num1 = "سی و سه"; break;
                case "34": num1 = "سی و چهار"; break;
                case "35": num1 = "سی و پنج"; break;
                case "36": num1 = "سی و شش"; break;
                case "37": num1 = "سی و هفت"; break;
                case "38": num1 = "سی و هشت"; break;
                case "39": num1 = "سی و نه"; break;
                case "40": num1 = "چهل"; break;
                case "41": num1 = "چهل و یک"; break;
                case "42": num1 = "چهل و دو"; break;
                case "43": num1 = "چهل و سه"; break;
                case "44": num1 = "چهل و چهار"; break;
                case "45": num1 = "چهل و پنج"; break;
                case "46": num1 = "چهل و شش"; break;
                case "47": num1 = "چهل و هفت"; break;
                case "48": num1 = "چهل و هشت"; break;
                case "49": num1 = "چهل و نه"; break;
                case "50": num1 = "پنجاه"; break;
                case "51": num1 = "پنجاه و یک"; break;
                case "52": num1 = "پنجاه و دو"; break;
                case "53": num1 = "پنجاه و سه"; break;
                case "54": num1 = "پنجاه و چهار"; break;
                case "55": num1 = "پنجاه و پنج"; break;
                case "56": num1 = "پنجاه و شش"; break;
                case "57": num1 = "پنجاه و هفت"; break;
                case "58": num1 = "پنجاه و هشت"; break;
                case "59": num1 = "پنجاه و نه"; break;
                case "60": num1 = "شصت"; break;
                case "61": num1 = "شصت و یک"; break;
                case "62": num1 = "شصت و دو"; break;
                case "63": num1 = "شصت و سه"; break;
                case "64": num1 = "شصت و چهار"; break;
                case "65": num1 = "شصت و پنج"; break;
                case "66": num1 = "شصت و شش"; break;
                case "67": num1 = "شصت و هفت"; break;
                case "68": num1 = "شصت و هشت"; break;
                case "69": num1 = "شصت و نه"; break;
                case "70": num1 = "هفتاد"; break;
                case "71": num1 = "هفتاد و یک"; break;
                case "72": num1 = "هفتاد و دو"; break;
                case "73": num1 = "هفتاد و سه"; break;
                case "74": num1 = "هفتاد و چهار"; break;
                case "75": num1 = "هفتاد و پنج"; break;
                case "76": num1 = "هفتاد و شش"; break;
                case "77": num1 = "هفتاد و هفت"; break;
                case "78": num1 = "هفتاد و هشت"; break;
                case "79": num1 = "هفتاد و نه"; break;
                case "80": num1 = "هشتاد"; break;
                case "81": num1 = "هشتاد و یک"; break;
                case "82": num1 = "هشتاد و دو"; break;
                case "83": num1 = "هشتاد و سه"; break;
                case "84": num1 = "هشتاد و چهار"; break;
                case "85": num1 = "هشتاد و پنج"; break;
                case "86": num1 = "هشتاد و شش"; break;
                case "87": num1 = "هشتاد و هفت"; break;
                case "88": num1 = "هشتاد و هشت"; break;
                case "89": num1 = "هشتاد و نه"; break;
                case "90": num1 = "نود"; break;
                case "91": num1 = "نود و یک"; break;
                case "92": num1 = "نود و دو"; break;
                case "93": num1 = "نود و سه"; break;
                case "94": num1 = "نود و چهار"; break;
                case "95": num1 = "نود و پنج"; break;
                case "96": num1 = "نود و شش"; break;
                case "97": num1 = "نود و هفت"; break;
                case "98": num1 = "نود و هشت"; break;
                case "99": num1 = "نود و نه"; break;
            }

            return num1;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ThreeDigitsToText(string num)
        {
            // Left-pads to three digits, so "5" becomes "005" and "45" becomes "045".
            if (num.Length == 0) return "";
            if (num.Length == 1) num = "00" + num;
            if (num.Length == 2) num = "0" + num;

            // An all-zero group returns nothing, letting callers skip it.
            if (num == "000") return "";

            string separator = "";
            // " و " goes between hundreds and the last two digits only when both are non-zero:
            // "105" gives "یکصد و پنج", "100" gives "یکصد", "045" gives "چهل و پنج".
            if (num.Substring(1, 2) != "00" && num.Substring(0, 1) != "0")
                separator = " و ";

            return HundredsDigitToText(num.Substring(0, 1)) + separator + TwoDigitsToText(num.Substring(1, 2));
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string NumberToPersianWords(string strNumber)
        {
            string Persian = "";

            // Empty input returns StringTable text 216962 instead of a spelled number.
            if (strNumber.Length == 0) return StringTable.StringTable.GetText(216962);

            // Left-pads to 15 digits so the number splits into five three-digit groups at offsets
            // 0, 3, 6, 9 and 12, highest first. For "1250" the groups are 000, 000, 000, 001, 250,
            // which yield "یک", text 217246, " و ", then "دویست و پنجاه".
            if (strNumber.Length == 1) strNumber = "00000000000000" + strNumber;
            if (strNumber.Length == 2) strNumber = "0000000000000" + strNumber;
            if (strNumber.Length == 3) strNumber = "000000000000" + strNumber;
            if (strNumber.Length == 4) strNumber = "00000000000" + strNumber;
            if (strNumber.Length == 5) strNumber = "0000000000" + strNumber;
            if (strNumber.Length == 6) strNumber = "000000000" + strNumber;
            if (strNumber.Length == 7) strNumber = "00000000" + strNumber;
            if (strNumber.Length == 8) strNumber = "0000000" + strNumber;
            if (strNumber.Length == 9) strNumber = "000000" + strNumber;
            if (strNumber.Length == 10) strNumber = "00000" + strNumber;
            if (strNumber.Length == 11) strNumber = "0000" + strNumber;
            if (strNumber.Length == 12) strNumber = "000" + strNumber;
            if (strNumber.Length == 13) strNumber = "00" + strNumber;
            if (strNumber.Length == 14) strNumber = "0" + strNumber;

            // An all-zero number is spelled as the single word for zero.
            if (strNumber == "000000000000000") return "صفر";

            // The highest group is followed by text 217246; " و " is added only when both the
            // remaining twelve digits and the next group are non-zero.
            if (strNumber.Substring(0, 3) != "000")
            {
                Persian = Persian + ThreeDigitsToText(strNumber.Substring(0, 3)) + StringTable.StringTable.GetText(217246);
                if ((strNumber.Substring(3, 12) != "000000000000") && (strNumber.Substring(3, 3) != "000"))
                    Persian = Persian + " و ";
            }


            // The second group is followed by the scale word written in this line; when it is zero
            // but the first group is not, text 217288 is appended in its place.
            if (strNumber.Substring(3, 3) != "000")
            {
                Persian = Persian + ThreeDigitsToText(strNumber.Substring(3, 3)) + " ميليارد";
                if (strNumber.Substring(6, 9) != "000000000")
                    Persian = Persian + " و ";
            }
            else if (strNumber.Substring(0, 3) != "000")
                Persian = Persian + StringTable.StringTable.GetText(217288);


            // The third group takes its own scale word, and " و " follows only if any lower digit
            // is non-zero.
            if (strNumber.Substring(6, 3) != "000")
            {
                Persian = Persian + ThreeDigitsToText(strNumber.Substring(6, 3)) + " ميليون";
                if (strNumber.Substring(9, 6) != "000000")
                    Persian = Persian + " و ";
            }

            // The fourth group takes the same text 217246 as the highest group, joined to the last
            // group by " و " when that group is non-zero.
            if (strNumber.Substring(9, 3) != "000")
            {
                Persian = Persian + ThreeDigitsToText(strNumber.Substring(9, 3)) + StringTable.StringTable.GetText(217246);
                if (strNumber.Substring(12, 3) != "000")
                    Persian = Persian + " و ";
            }

            // The lowest group has no scale word.
            if (strNumber.Substring(12, 3) != "000")
                Persian = Persian + ThreeDigitsToText(strNumber.Substring(12, 3));

            // Removes the three-character " و " if the text ends with one, so the result never
            // ends in a conjunction.
            if (Persian.EndsWith(" و "))
                return Persian.Substring(0, Persian.Length - 3);
            else
                return Persian;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatMoneyInWords(double d)
        {
            // The amount is rounded first, to the set decimal places or else to a whole number,
            // and a negative sign becomes a leading word so the rest works on the absolute value.
            d = DisplayData.FormatMoney < 0 ? Math.Round(d, Math.Min(-DisplayData.FormatMoney, 15)) : (long)(Math.Round(d));
            // d1 receives the whole part and d2 the fractional part expressed as an integer count
            // of decimal units.
            long d1, d2;

            string res = "";
            // akh holds FormatMoney: a negative value is the number of decimal places, zero or
            // more is the power of ten to round to. Math.Round accepts at most 15 digits, which is
            // why the rounding above caps the places at 15.
            int akh = DisplayData.FormatMoney;
            // A negative amount is flipped to positive after the sign word is stored, so both
            // branches below only see non-negative values.
            if (d < 0)
            {
                d = d * (-1);
                res = "منفی ";
            }
            if (akh < 0)
            {
                // With FormatMoney -2 and d = 12.5: d1 = 12, dtmp = 0.5, d2 = Math.Round(0.5 *
                // 100) = 50.
                d1 = (long)(Math.Floor(d));
                double dtmp = d - Math.Floor(d);
                d2 = (long)(Math.Round(dtmp * Math.Pow(10, akh * -1), 0));

                // Strips trailing zeros so 50 becomes 5 and is worded as one digit with the
                // one-digit suffix; the d2 != 0 check stops the loop on zero, which would never
                // change.
                while (d2 % 10 == 0 && d2 != 0)
                {
                    d2 = d2 / 10;
                    akh++;
                }

                res = res + NumberToPersianWords(d1.ToString());
                // A zero fraction adds no fractional part at all, leaving just the whole-number
                // words.
                if (d2 > 0)
                {
                    res = res + " ريال و " + NumberToPersianWords(d2.ToString());
                    // The unit word follows the digit count left after stripping, from 1 to 5; six
                    // or more digits get no unit word.
                    switch (d2.ToString().Length)
                    {
                        case 1: res = res + StringTable.StringTable.GetText(218046); break;
                        case 2: res = res + " صدم ريال"; break;
                        case 3: res = res + " هزارم ريال"; break;
                        case 4: res = res + " ده هزارم ريال"; break;
                        case 5: res = res + " صد هزارم ريال"; break;
                    }
                }
            }
            else
            {
                // Rounds to a multiple of 10^akh: with akh 3, 12345 gives Math.Round(12.345) = 12,
                // so 12000. Math.Round defaults to round-half-to-even, so 12500 gives 12.5 → 12 →
                // 12000; with akh 0 the value is unchanged.
                d1 = (long)((Math.Round(d / Math.Pow(10, akh), 0)) * Math.Pow(10, akh));
                res = res + NumberToPersianWords(d1.ToString());
            }

            return res;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetDaysInPersianMonth(int year, int month)
        {
            // Counts days as the gap between the first of this month and the first of the next;
            // month 12 rolls over to month 1 of the next year. Month 1 gives 31, and month 12
            // gives 29 or 30 depending on whether the year is leap.
            PersianCalendar p = new PersianCalendar();

            DateTime fromDate = new DateTime(year, month, 1, p);
            DateTime toDate;
            if (month >= 12)
                toDate = new DateTime(year + 1, 1, 1, p);
            else
                toDate = new DateTime(year, month + 1, 1, p);

            TimeSpan sp = toDate.Subtract(fromDate);

            // Both dates are at midnight, so TotalDays is a whole number and the cast loses
            // nothing.
            return (int)(sp.TotalDays);

        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime ToPersianMonthDateTime(int year, int month)
        {

            PersianCalendar p = new PersianCalendar();

            // Returns the first day of the Persian month at 00:00, the same value
            // GetPersianMonthStart returns.
            DateTime fromDate = p.ToDateTime(year, month, 1, 0, 0, 0, 0);

            return fromDate;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetPersianMonthBounds(int year, int month, out DateTime? fromDate, out DateTime? toDate)
        {
            PersianCalendar p = new PersianCalendar();

            // fromDate is the first day and toDate, after the step below, the last day of the
            // Persian month, both at 00:00.
            fromDate = new DateTime(year, month, 1, p);
            if (month >= 12)
                toDate = new DateTime(year + 1, 1, 1, p);
            else
                toDate = new DateTime(year, month + 1, 1, p);

            // Stepping back one day from the first of the next month gives the last day without
            // needing to know the month's length.
            toDate = toDate.Value.AddDays(-1);

        }
        //-------------------------------------------------------
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsPlaceholderValue(string day)
        {
            // True for "0" or for any of StringTable texts 218130, 218136 and 218152; the ==
            // comparison is exact and case-sensitive.
            if (day == "0" || day == StringTable.StringTable.GetText(218130) || day == StringTable.StringTable.GetText(218136) || day == StringTable.StringTable.GetText(218152))
                return true;
            return false;
        }
        //-------------------------------------------------------

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string NormalizePersianLetters(string data)
        {
            // Lower-cases with the current culture, then turns Arabic yeh (ي) into Persian yeh (ی)
            // and Arabic kaf (ك) into Persian kaf (ک), so text typed with either form compares
            // equal. Null data throws NullReferenceException.
            return data.ToLower().Replace('ي', 'ی').Replace('ك', 'ک');
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FormatDateNumeric(DateTime date)
        {
            // Builds a Gregorian MM/dd/yyyy string by concatenation, so the slash stays literal
            // whatever the current culture; ParseDateOrDefault reads this layout back.
            return date.Month.ToString("00") + "/" + date.Day.ToString("00") + "/" + date.Year.ToString("0000");
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime ParseDateOrDefault(string date)
        {
            try
            {
                char[] k = new char[] { '/' };
                // Parts are read in month/day/year order, matching FormatDateNumeric.
                string[] tmp = date.Split(k);

                DateTime d = new DateTime(int.Parse(tmp[2]), int.Parse(tmp[0]), int.Parse(tmp[1]));
                return d;
            }
            catch
            {
                // Any failure, including null input, missing parts, non-numeric parts or an
                // impossible date, ends here and returns the fixed fallback date built below.
                char[] k = new char[] { '/' };
                string[] tmp = (date ?? "").Split(k);

                DateTime d = new DateTime(2017, 1, 1);
                return d;
            }
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPersianYear(DateTime date)
        {
            // Persian-calendar year of the given Gregorian date.
            PersianCalendar pc = new PersianCalendar();
            return pc.GetYear(date);
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPersianMonth(DateTime date)
        {
            // Persian-calendar month (1–12) of the given Gregorian date.
            PersianCalendar pc = new PersianCalendar();
            return pc.GetMonth(date);
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPersianYearMonthKey(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();

            // Year 1402 with month 5 gives "1402" + "05", parsed as 140205; zero-padding the month
            // keeps keys of four-digit years in date order as plain integers.
            string year = pc.GetYear(date).ToString();
            string month = pc.GetMonth(date).ToString("00");

            return int.Parse(year + month);
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPersianSeasonKey(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();

            // Groups months in threes into quarters 1–4 and appends the quarter digit to the year,
            // so year 1402 month 5 gives 14022.
            string year = pc.GetYear(date).ToString();
            string month = pc.GetMonth(date).ToString("00");
            string refdate = "";

            if (month == "01" || month == "02" || month == "03")
                refdate = "1";
            else if (month == "04" || month == "05" || month == "06")
                refdate = "2";
            else if (month == "07" || month == "08" || month == "09")
                refdate = "3";
            else if (month == "10" || month == "11" || month == "12")
                refdate = "4";

            return int.Parse(year + refdate);
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime GetPersianMonthEnd(int year, int month)
        {

            // Last day of the Persian month at 00:00, found as one day before the first of the
            // next month; month 12 rolls to month 1 of the next year.
            PersianCalendar p = new PersianCalendar();

            DateTime toDate;
            if (month >= 12)
                toDate = new DateTime(year + 1, 1, 1, p);
            else
                toDate = new DateTime(year, month + 1, 1, p);

            toDate = toDate.AddDays(-1);

            return toDate;
        }
        //-------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime GetPersianMonthStart(int year, int month)
        {

            PersianCalendar p = new PersianCalendar();

            // First day of the Persian month at 00:00; the constructor throws for a month or year
            // the Persian calendar does not allow.
            DateTime fromDate = new DateTime(year, month, 1, p);

            return fromDate;
        }
    }
}
