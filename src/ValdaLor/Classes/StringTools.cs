/*
 * Static character checks and text conversions. CodeASCII, Code39 and IsEnglishString each scan
 * the characters and return false at the first one outside their allowed range, so an empty string
 * passes all three. IsNumber checks a loose number syntax that allows Latin or U+06F0 to U+06F9
 * digits, commas, and single '.', '/' and '-' signs. GetExcellNumber turns such text into plain
 * form, with Latin digits, a leading minus and '.' in place of '/'. The remaining helpers append a
 * U+001F marker or join serial parts into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace ValdaLor.Classes
{
    public class StringTools
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CodeASCII(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                // Any character above U+007F fails; control characters below it pass.
                if (ch > '\u007f')
                {
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Code39(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                var ch = str[i];

                // Allows digits, upper-case A to Z, and - . space $ / + %. Lower-case letters and
                // '*' fail.
                if (!(ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '-' || ch == '.' || ch == ' ' || ch == '$' || ch == '/' || ch == '+' || ch == '%'))
                {
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsNumber(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            // A lone comma is rejected here, although the character scan would accept it.
            if (str == "Infinity" || str == "infinity" || str == "∞" || str == ",") return false;
            if (str.Contains("+")) return false;
            // Text made only of commas and whitespace, such as ",," or "  ", fails.
            if (str.Replace(",", "").Trim() == "") return false;
            str = str.Trim();
            // Trimmed text longer than 20 characters fails, matching the 20-character limit in
            // GetExcellNumber.
            if (string.IsNullOrEmpty(str) || str.Length > 20)
                return false;
            // These count '-', '/' and '.' in that order, and each may appear at most once.
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                if (ch == '.')
                {
                    num5++;
                    if (num5 > 1)
                    {
                        return false;
                    }
                }
                else if (ch == '/')
                {
                    num4++;
                    if (num4 > 1)
                    {
                        return false;
                    }
                }
                else if (ch == '-')
                {
                    // A minus is allowed only as the first or last character, so "-12" and "12-"
                    // pass but "1-2" fails.
                    if (((i > 0) && (i < (str.Length - 1))))
                    {
                        return false;
                    }
                    num3++;
                    if (num3 > 1)
                    {
                        return false;
                    }
                }
                else if ((ch >= '0' && ch <= '9') || (ch >= '۰' && ch <= '۹') || ch == ',')
                {
                    continue;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetExcellNumber(string str)
        {
            // The maximum capacity is 20, so an input longer than 20 makes the constructor throw.
            // If the appended text is empty, the index on the next line throws.
            StringBuilder builder = new StringBuilder(str.Length, 20);
            builder.Append(PersianDateUtilities.DateFormatter.ToLatinDigits(str.Trim()));
            // A trailing minus moves to the front, then commas are dropped and '/' becomes '.', so
            // "1/5-" becomes "-1.5".
            if (builder[builder.Length - 1] == '-')
            {
                builder.Remove(builder.Length - 1, 1);
                builder.Insert(0, '-');
            }
            return builder.ToString().Replace(",", "").Replace('/', '.');
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string AddHiddenChar()
        {
            return '\x001f'.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string AddHiddenChar(string str)
        {
            if (string.IsNullOrEmpty(str)) return "";
            if (str.Length > 1)
            {
                // Text whose second character is NUL yields an empty string. Otherwise "ab"
                // becomes "ab" followed by U+001F.
                if (str[1] == '\0') return "";
            }
            return str + AddHiddenChar();
        }
            
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetShenasnamehSerial(string serialNumber, string seriNumber, string seriText)
        {
            // These are equality tests, so a null part does not count as empty. ("123", "4", "x")
            // gives "123, 4:x" and ("", "4", "x") gives "4:x". The first branch returns
            // serialNumber untrimmed.
            if (seriNumber == "" && seriText == "")
            {
                return serialNumber;
            }
            else if (serialNumber == "")
            {
                return (seriNumber + ":" + seriText).Trim();
            }
            else
            {
                return (serialNumber + ", " + seriNumber + ":" + seriText).Trim();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsEnglishString(string str)
        {
            foreach (char ch in str)
            {
                // Only characters up to U+00FF pass.
                if (ch > 255)
                {
                    return false;
                } 
            }
            return true;
        }

    }
}
