using System;
using System.Windows.Forms;
using PersianDateUtilities;
using PersianDateWords;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace DalroTor.Tests
{
    public class RulesTests
    {
        [Fact]
        public void ListViewItemComparerSortsNumbersWithTrailingMinusAndFlipsDirection()
        {
            // The trailing minus makes "150-" the number −150, which sorts before 20.
            var a = new ListViewItem(new[] { "x", "150-" });
            var b = new ListViewItem(new[] { "y", "20" });
            var comparer = new ListViewItemComparer(1);
            Assert.True(comparer.Compare(a, b) < 0);
            // Asking again for the same column reverses the order.
            comparer.UpdateComparer(1);
            Assert.True(comparer.Compare(a, b) > 0);
        }

        [Fact]
        public void ToNumberStringRoundsBySettingGroupsAndWritesTheSettingsDigits()
        {
            // FormatMoney 3 rounds money to thousands, so 1234567 becomes 1,235,000. FormatValue
            // −2 keeps two decimals, so 1234.5678 becomes 1,234.57.
            var info = new DisplayInfo { FormatMoney = 3, FormatValue = -2, NumberLanguage = 1 };
            Assert.Equal("1,235,000", Utils.ToNumberString(1234567, true, info));
            Assert.Equal("1,234.57", Utils.ToNumberString(1234.5678, false, info));
            Assert.Equal("1,234.5-", Utils.ToNumberString(-1234.5, false, info));
            // −0.001 rounds to 0 and is written without a minus sign.
            Assert.Equal("0", Utils.ToNumberString(-0.001, false, info));
            info.NumberLanguage = 2;
            // NumberLanguage 2 writes Persian digits and uses '/' as the decimal separator.
            Assert.Equal("۱,۲۳۴/۵-", Utils.ToNumberString(-1234.5, false, info));
            // The program's own reader of such text gives the number back.
            Assert.Equal("-1234.5", StringTools.GetExcellNumber(Utils.ToNumberString(-1234.5, false, info)));
            // Before the settings are read (FormatMoney 1000) the value stays unrounded.
            Assert.Equal("1,234.5", Utils.ToNumberString(1234.5, true, new DisplayInfo { NumberLanguage = 1 }));
        }

        [Fact]
        public void ListNumbersParseBackAndMarkDivisionsByZero()
        {
            // DisplayData is static, so this setting stays in force for later tests in the same
            // process.
            Utils.DisplayData.FormatValue = -2;
            Assert.Equal("12,345.68", Utils.ToNumberStringList(12345.678, false));
            Assert.Equal(-12345.68, Numeral.ToNumberStringDouble(-12345.678, false));
            // Dividing a double by zero gives infinity or NaN, not an exception, and the text
            // marks both.
            Assert.Contains("∞", Utils.ToNumberStringList(1 / 0.0, true));
            Assert.Contains("NaN", Utils.ToNumberStringList(0 / 0.0, true));
        }

        [Fact]
        public void PersianDatesConvertAcrossNowruzAndLeapYears()
        {
            // Nowruz 1403 fell on 20 March 2024. Year 1403 has a 30th of Esfand and 1402 does not.
            Assert.Equal("1403/01/01", DateFormatter.FormatPersianDateSlash(new DateTime(2024, 3, 20)));
            Assert.Equal("1402/12/29", DateFormatter.FormatPersianDateSlash(new DateTime(2024, 3, 19)));
            Assert.Equal(new DateTime(2024, 3, 20), DateFormatter.ParsePersianDate("1403/01/01"));
            Assert.True(DateFormatter.IsValidPersianDate("1403/12/30"));
            Assert.False(DateFormatter.IsValidPersianDate("1402/12/30"));
            Utils.DisplayData.DateLanguage = 2;
            Assert.Equal("1402/12/15", DateFormatter.FormatDateByLanguage(new DateTime(2024, 3, 5)));
        }

        [Fact]
        public void NumbersAndDatesAreSpelledInPersian()
        {
            Assert.Equal("صفر", DateFormatter.NumberToPersianWords("0"));
            Assert.Equal("سیصد و پنج", DateFormatter.NumberToPersianWords("305"));
            Assert.Equal("دو ميليون و بیست و یک", DateFormatter.NumberToPersianWords("2000021"));
            Assert.Equal("پانزده مهر نود و هشت", new PersianDateConverter().DateToWords("1398/07/15"));
            // The double space in the expected text must match exactly.
            Assert.Equal("پنج فروردین یک هزار  و چهارصد و سه", new PersianDateConverter().DateToWords("1403/01/05"));
        }

        [Fact]
        public void BarcodesEncodeWithTheirCheckCharacters()
        {
            // With weights 1 and 3 from the left, the digits sum to 17 + 3 × 22 = 83, and (10 − 83
            // mod 10) mod 10 is 7.
            Assert.Equal(7, Numeral.GetCheckSum("590123412345"));
            Assert.Equal("5JKLCDO*bcdefh*", Numeral.EAN13("5901234123457"));
            // Code 128 B starts at 104. 104 + 33×1 + 34×2 + 35×3 = 310, and 310 mod 103 = 1, the
            // value of '!'.
            Assert.Equal("ÌABC!Î", Numeral.Code128("ABC"));
            // A check value above 94 has no printable ASCII character and takes the font's own.
            Assert.Equal("Ì~ÃÎ", Numeral.Code128("~"));
        }

        [Fact]
        public void InvoiceNumberPatternsTakeDatesAndPaddedNumbers()
        {
            var day = new DateTime(2024, 3, 20);
            // The p_ fields take the Persian date 1403/01/01. N4 pads 7 to 0007.
            Assert.Equal("030101-0007", Pattern.GetFactorNumber(day, 7, "{p_YY}{p_MM}{p_DD}-{N4}"));
            Assert.Equal("2024/03/20-7", Pattern.GetFactorNumber(day, 7, "{YYYY}/{MM}/{DD}-{N}"));
        }

        [Fact]
        public void ExcelNumbersTakePersianDigitsAndATrailingMinus()
        {
            // '/' is read as the decimal point and a trailing minus makes the number negative.
            Assert.Equal("-1.5", StringTools.GetExcellNumber("1/5-"));
            // Persian digits are turned into ASCII digits and group commas are dropped.
            Assert.Equal("1234", StringTools.GetExcellNumber("۱,۲۳۴"));
        }
    }
}
