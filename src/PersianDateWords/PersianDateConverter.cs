/*
 * Turns numbers written as digit strings, and ten-character date strings, into Persian words.
 * DateToWords cuts the date at fixed positions. It sends the day and year to NumberToWords and the
 * month to MonthToWords. NumberToWords pads its input to fifteen digits and splits it into five
 * three-digit groups. Each group goes to ThreeDigitsToWords, which joins a hundreds word from
 * PersianDateUtilities.DateFormatter.HundredsDigitToText with the result of TwoDigitsToWords. The
 * class holds no state, so its methods can be called in any order and on any instance; only the
 * year in DateToWords is parsed as an integer.
 */
namespace PersianDateWords
{
    /// <summary>
    /// Has only instance methods and no fields, so every instance behaves the same.
    /// </summary>
    class PersianDateConverter
    {
        /// <summary>
        /// Maps one digit character to its Persian word by exact string match. The MethodImpl
        /// attribute stops the JIT from inlining this method, and the same holds for every method
        /// below that carries it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DigitToWords(string a)
        {
            // Starts empty, so any input that matches no case, such as "10", " 1" or "", returns
            // "".
            string b = "";

            switch (a)
            {
                case "0":
                    // Zero gives empty text rather than a word. In this class the zero word comes
                    // only from NumberToWords, for empty or all-zero input.
                    b = ""; //0
                    break;
                case "1":
                    b = "یک"; // 1
                    break;
                case "2":
                    b = "دو"; // 2
                    break;
                case "3":
                    b = "سه"; // 3    
                    break;
                case "4":
                    b = "چهار"; // 4
                    break;
                case "5":
                    b = "پنج"; // 5
                    break;
                case "6":
                    b = "شش"; // 6
                    break;
                case "7":
                    b = "هفت"; // 7
                    break;
                case "8":
                    b = "هشت"; // 8
                    break;
                case "9":
                    b = "نه"; // 9
                    break;
            }
            return b;
        }

        /// <summary>
        /// Spells any value from 0 to 99 by looking up a two-character key in one switch, instead
        /// of building tens and units separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string TwoDigitsToWords(string a)
        {
            string b = "";
            // Empty input returns before padding; without this check the padded key "0" would fall
            // through the switch and still give "", but only by accident of the default.
            if (a.Length == 0)
            {
                return "";
            }
            // Pads a single digit so "7" becomes "07" and matches its case. Strings of three or
            // more characters are not trimmed, so they match nothing and return "".
            if (a.Length == 1)
            {
                a = "0" + a;
            }

            // From 21 upward, each entry is the tens word, then " و ", then the units word. Round
            // tens and 10 to 19 have their own single words.
            switch (a)
            {
                // "00" gives empty text, so a hundred such as "300" gets nothing after its
                // hundreds word.
                case "00":
                    b = "";
                    break;
                case "01":
                    b = "یک";
                    break;
                case "02":
                    b = "دو";
                    break;
                case "03":
                    b = "سه";
                    break;
                case "04":
                    b = "چهار";
                    break;
                case "05":
                    b = "پنج";
                    break;
                case "06":
                    b = "شش";
                    break;
                case "07":
                    b = "هفت";
                    break;
                case "08":
                    b = "هشت";
                    break;
                case "09":
                    b = "نه";
                    break;
                case "10":
                    b = "ده";
                    break;
                case "11":
                    b = "یازده";
                    break;
                case "12":
                    b = "دوازده";
                    break;
                case "13":
                    b = "سیزده";
                    break;
                case "14":
                    b = "چهارده";
                    break;
                case "15":
                    b = "پانزده";
                    break;
                case "16":
                    b = "شانزده";
                    break;
                case "17":
                    b = "هفده";
                    break;
                case "18":
                    b = "هجده";
                    break;
                case "19":
                    b = "نوزده";
                    break;
                case "20":
                    b = "بیست";
                    break;
                case "21":
                    b = "بیست و یک";
                    break;
                case "22":
                    b = "بیست و دو";
                    break;
                case "23":
                    b = "بیست و سه";
                    break;
                case "24":
                    b = "بیست و چهار";
                    break;
                case "25":
                    b = "بیست و پنج";
                    break;
                case "26":
                    b = "بیست و شش";
                    break;
                case "27":
                    b = "بیست و هفت";
                    break;
                case "28":
                    b = "بیست و هشت";
                    break;
                case "29":
                    b = "بیست و نه";
                    break;
                case "30":
                    b = "سی";
                    break;
                case "31":
                    b = "سی و یک";
                    break;
                case "32":
                    b = "سی و دو";
                    break;
                case "33":
                    b = "سی و سه";
                    break;
                case "34":
                    b = "سی و چهار";
                    break;
                case "35":
                    b = "سی و پنج";
                    break;
                case "36":
                    b = "سی و شش";
                    break;
                case "37":
                    b = "سی و هفت";
                    break;
                case "38":
                    b = "سی و هشت";
                    break;
                case "39":
                    b = "سی و نه";
                    break;
                case "40":
                    b = "چهل";
                    break;
                case "41":
                    b = "چهل و یک";
                    break;
                case "42":
                    b = "چهل و دو";
                    break;
                case "43":
                    b = "چهل و سه";
                    break;
                case "44":
                    b = "چهل و چهار";
                    break;
                case "45":
                    b = "چهل و پنج";
                    break;
                case "46":
                    b = "چهل و شش";
                    break;
                case "47":
                    b = "چهل و هفت";
                    break;
                case "48":
                    b = "چهل و هشت";
                    break;
                case "49":
                    b = "چهل و نه";
                    break;
                case "50":
                    b = "پنجاه";
                    break;
                case "51":
                    b = "پنجاه و یک";
                    break;
                case "52":
                    b = "پنجاه و دو";
                    break;
                case "53":
                    b = "پنجاه و سه";
                    break;
                case "54":
                    b = "پنجاه و چهار";
                    break;
                case "55":
                    b = "پنجاه و پنج";
                    break;
                case "56":
                    b = "پنجاه و شش";
                    break;
                case "57":
                    b = "پنجاه و هفت";
                    break;
                case "58":
                    b = "پنجاه و هشت";
                    break;
                case "59":
                    b = "پنجاه و نه";
                    break;
                case "60":
                    b = "شصت";
                    break;
                case "61":
                    b = "شصت و یک";
                    break;
                case "62":
                    b = "شصت و دو";
                    break;
                case "63":
                    b = "شصت و سه";
                    break;
                case "64":
                    b = "شصت و چهار";
                    break;
                case "65":
                    b = "شصت و پنج";
                    break;
                case "66":
                    b = "شصت و شش";
                    break;
                case "67":
                    b = "شصت و هفت";
                    break;
                case "68":
                    b = "شصت و هشت";
                    break;
                case "69":
                    b = "شصت و نه";
                    break;
                case "70":
                    b = "هفتاد";
                    break;
                case "71":
                    b = "هفتاد و یک";
                    break;
                case "72":
                    b = "هفتاد و دو";
                    break;
                case "73":
                    b = "هفتاد و سه";
                    break;
                case "74":
                    b = "هفتاد و چهار";
                    break;
                case "75":
                    b = "هفتاد و پنج";
                    break;
                case "76":
                    b = "هفتاد و شش";
                    break;
                case "77":
                    b = "هفتاد و هفت";
                    break;
                case "78":
                    b = "هفتاد و هشت";
                    break;
                case "79":
                    b = "هفتاد و نه";
                    break;
                case "80":
                    b = "هشتاد";
                    break;
                case "81":
                    b = "هشتاد و یک";
                    break;
                case "82":
                    b = "هشتاد و دو";
                    break;
                case "83":
                    b = "هشتاد و سه";
                    break;
                case "84":
                    b = "هشتاد و چهار";
                    break;
                case "85":
                    b = "هشتاد و پنج";
                    break;
                case "86":
                    b = "هشتاد و شش";
                    break;
                case "87":
                    b = "هشتاد و هفت";
                    break;
                case "88":
                    b = "هشتاد و هشت";
                    break;
                case "89":
                    b = "هشتاد و نه";
                    break;
                case "90":
                    b = "نود";
                    break;
                case "91":
                    b = "نود و یک";
                    break;
                case "92":
                    b = "نود و دو";
                    break;
                case "93":
                    b = "نود و سه";
                    break;
                case "94":
                    b = "نود و چهار";
                    break;
                case "95":
                    b = "نود و پنج";
                    break;
                case "96":
                    b = "نود و شش";
                    break;
                case "97":
                    b = "نود و هفت";
                    break;
                case "98":
                    b = "نود و هشت";
                    break;
                case "99":
                    b = "نود و نه";
                    break;
            }
            return b;
        }

        /// <summary>
        /// Spells a group of up to three digits as the hundreds word, an optional connector, and
        /// the two-digit words. NumberToWords always passes exactly three characters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ThreeDigitsToWords(string a)
        {
            if (a.Length == 0)
            {
                return "";
            }
            // Left-pads to three characters so the positions used below always exist: "5" becomes
            // "005" and "45" becomes "045".
            if (a.Length == 1)
            {
                a = "00" + a;
            }

            if (a.Length == 2)
            {
                a = "0" + a;
            }
            // An all-zero group returns "" before the hundreds lookup, so a zero group adds
            // nothing to the caller's text.
            if (a == "000")
            {
                return "";
            }
            string b = "";
            // The " و " connector goes in only when both the hundreds digit and the last two
            // digits are non-zero. For "305", "05" is not "00" and "3" is not "0", so the hundreds
            // word, " و ", then the word for five. For "300" or "045" no connector is added.
            if (a.Substring(1, 2) != "00" && a.Substring(0, 1) != "0")
            {
                b = " و ";
            }
            // Only positions 0 to 2 are read. The hundreds digit goes to HundredsDigitToText and
            // positions 1 to 2 go to TwoDigitsToWords.
            return PersianDateUtilities.DateFormatter.HundredsDigitToText(a.Substring(0, 1)) + b + TwoDigitsToWords(a.Substring(1, 2));

        }

        /// <summary>
        /// Spells up to fifteen digits, read from left to right as five three-digit groups. Each
        /// non-zero group gets its scale word and, when lower digits remain, a " و " connector.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string NumberToWords(string a)
        {
            string answer = "";
            if (a.Length == 0)
            {
                // Empty input is treated as zero.
                return "صفر";
            }
            // The chain of checks left-pads to fifteen characters. Once one branch pads the
            // string, every later length test fails, so at most one branch runs. For "1205",
            // length 4, eleven zeros are prefixed to give "000000000001205". Strings already
            // fifteen or more long are left unchanged.
            if (a.Length == 1)
            {
                a = "00000000000000" + a;
            }
            if (a.Length == 2)
            {
                a = "0000000000000" + a;
            }
            if (a.Length == 3)
            {
                a = "000000000000" + a;
            }
            if (a.Length == 4)
            {
                a = "00000000000" + a;
            }
            if (a.Length == 5)
            {
                a = "0000000000" + a;
            }
            if (a.Length == 6)
            {
                a = "000000000" + a;
            }
            if (a.Length == 7)
            {
                a = "00000000" + a;
            }
            if (a.Length == 8)
            {
                a = "0000000" + a;
            }
            if (a.Length == 9)
            {
                a = "000000" + a;
            }
            if (a.Length == 10)
            {
                a = "00000" + a;
            }
            if (a.Length == 11)
            {
                a = "0000" + a;
            }
            if (a.Length == 12)
            {
                a = "000" + a;
            }
            if (a.Length == 13)
            {
                a = "00" + a;
            }
            if (a.Length == 14)
            {
                a = "0" + a;
            }
            // An all-zero input gives the zero word. This is why "0" gives the zero word while
            // "05" gives only the word for five.
            if (a == "000000000000000")
            {
                return "صفر";
            }
            // The top group, positions 0 to 2, is followed by the thousand word, so it counts
            // thousands of the next scale.
            if (a.Substring(0, 3) != "000")
            {
                answer += ThreeDigitsToWords(a.Substring(0, 3)) + " هزار ";
                // A connector follows the top group only if the lower twelve digits are non-zero
                // and the next group is non-zero too. When that next group is zero, the scale word
                // further down is written right after it instead.
                if (a.Substring(3, 12) != "000000000000" && a.Substring(3, 3) != "000")
                {
                    answer += " و ";
                }
            }

            // Positions 3 to 5 carry the scale word appended here. A connector follows when any of
            // the nine lower digits is non-zero.
            if (a.Substring(3, 3) != "000")
            {
                answer += ThreeDigitsToWords(a.Substring(3, 3)) + " بیلیون ";
                if (a.Substring(6, 9) != "000000000")
                {
                    answer += " و ";
                }
            }
            else if (a.Substring(0, 3) != "000")
            {
                // Reached only when the top group is non-zero and positions 3 to 5 are all zero.
                // This scale word is added directly, with no connector after it.
                answer += "بیلیارد ";
            }

            // Positions 6 to 8 are the millions. A connector follows if any of the last six digits
            // is non-zero.
            if (a.Substring(6, 3) != "000")
            {
                answer += ThreeDigitsToWords(a.Substring(6, 3)) + " میلیون ";
                if (a.Substring(9, 6) != "000000")
                {
                    answer += " و ";
                }
            }

            // Positions 9 to 11 are the thousands. For "...001205", "001" becomes its three-digit
            // words plus the thousand word, then " و " because "205" is non-zero.
            if (a.Substring(9, 3) != "000")
            {
                answer += ThreeDigitsToWords(a.Substring(9, 3)) + " هزار ";
                if (a.Substring(12, 3) != "000")
                {
                    answer += " و ";
                }
            }

            // The last three digits are the units group, added with no scale word.
            if (a.Substring(12, 3) != "000")
            {
                answer += ThreeDigitsToWords(a.Substring(12, 3));
            }

            // If the text ends with " و ", the last two characters are dropped, which are the "و"
            // and the space after it.
            if (answer.EndsWith(" و "))
            {
                return answer.Substring(0, answer.Length - 2);
            }

            return answer;
        }

        /// <summary>
        /// Maps a zero-padded two-digit month, "01" to "12", to its Persian month name. An unpadded
        /// "1", "13" or any other text returns "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string MonthToWords(string a)
        {

            switch (a)
            {
                case "01":
                    return "فروردین";
                case "02":
                    return "اردیبهشت";
                case "03":
                    return "خرداد";
                case "04":
                    return "تیر";
                case "05":
                    return "مرداد";
                case "06":
                    return "شهریور";
                case "07":
                    return "مهر";
                case "08":
                    return "آبان";
                case "09":
                    return "آذر";
                case "10":
                    return "دی";
                case "11":
                    return "بهمن";
                case "12":
                    return "اسفند";
            }
            return "";
        }

        /// <summary>
        /// Expects ten characters: the year at positions 0 to 3, the month at 5 to 6 and the day at
        /// 8 to 9. It returns day words, month name and year words, separated by spaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DateToWords(string date)
        {
            // Only the length is checked, and a wrong length gives a fixed Persian message instead
            // of an exception. The characters at positions 4 and 7 are never read, so any
            // separator is accepted.
            if (!(date.Length == 10))
            {
                return "تاریخ به درستی تعیین نشده است";
            }
        
            // By default the year is spoken from its last two digits only. For "1398/01/05" the
            // day "05" gives the word for five, the month "01" gives the first month name, and the
            // year is spoken from "98".
            string a = NumberToWords(date.Substring(8, 2)) + " " + MonthToWords(date.Substring(5, 2)) + " " + NumberToWords(date.Substring(2, 2));
            // int.Parse throws a FormatException if the first four characters are not digits. For
            // years above 1399 the full four digits are spoken: "1402/07/15" speaks "1402" rather
            // than "02".
            if (int.Parse(date.Substring(0, 4)) > 1399)
            {
                a = NumberToWords(date.Substring(8, 2)) + " " + MonthToWords(date.Substring(5, 2)) + " " + NumberToWords(date.Substring(0, 4));
            }
            return a;
        }
    }
}
