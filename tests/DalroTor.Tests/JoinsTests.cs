using System;
using System.Globalization;
using DalroTor.Report.Local;
using Reporting.Periods;
using SnW0GCcCAWlmKpCFWR;
using Xunit;

namespace DalroTor.Tests
{
    public class JoinsTests
    {
        [Fact]
        public void ChartSeriesLabelPutsComparisonsInFontSlotThreeAndSinglePeriodsInFour()
        {
            Assert.Equal(3, new ChartSeriesLabel("t", PeriodKind.MonthlyComparison, 0).FontIndex);
            Assert.Equal(3, new ChartSeriesLabel("t", PeriodKind.CustomComparison, 0).FontIndex);
            Assert.Equal(4, new ChartSeriesLabel("t", PeriodKind.Seasonal, 0).FontIndex);
            // For Yearly the label is empty even though "t" is passed.
            Assert.Equal("", new ChartSeriesLabel("t", PeriodKind.Yearly, 0).Label);
        }

        [Fact]
        public void Int128ReadsHexAsA128BitPattern()
        {
            const NumberStyles hex = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.HexNumber;
            // A processor id of 16 digits whose first digit is above 7 is still positive.
            Assert.True(Int128.Parse(" BFEBFBFF000906EA ", hex) > 0);
            Assert.Equal(255L, (long)Int128.Parse("FF", hex));
            // 32 digits with the top bit set are the negative two's-complement value.
            Assert.Equal(-1L, (long)Int128.Parse(new string('F', 32), hex));
            // 33 digits need more than 128 bits.
            Assert.Throws<OverflowException>(() => Int128.Parse("1" + new string('0', 32), hex));
            Assert.Throws<FormatException>(() => Int128.Parse("12G", hex));
        }

        [Fact]
        public void Int128ArithmeticWrapsAt128Bits()
        {
            // This is 2^127 − 1. Doubled it is 2^128 − 2, which wraps to −2. Modulo 10 it keeps
            // its last digit, 7.
            Int128 max = Int128.Parse("170141183460469231731687303715884105727");
            Assert.True(max * 2 < 0);
            Assert.Equal(-2L, (long)(max * 2));
            Assert.Equal(7L, (long)(max % 10));
            // Division truncates toward zero: −42 / 10 is −4.
            Assert.Equal(-4L, (long)(Int128.Parse("-42") / 10));
            Assert.Throws<OverflowException>(() => Int128.Parse("170141183460469231731687303715884105728"));
        }

        [Fact]
        public void EveryKardexTextNameHasAText()
        {
            foreach (LocalTextName name in Enum.GetValues(typeof(LocalTextName)))
                Assert.False(string.IsNullOrWhiteSpace(LocalText.GetText(name)));
        }
    }
}
