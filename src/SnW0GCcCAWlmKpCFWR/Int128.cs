using System;
using System.Globalization;
using System.Numerics;

namespace SnW0GCcCAWlmKpCFWR
{
    /// <summary>
    /// A signed 128-bit integer (the framework this program targets has none), as the licence
    /// code uses it: parsing decimal and hexadecimal text, and whole-number arithmetic that wraps
    /// at 128 bits like any fixed-width integer. BigInteger does the work.
    /// </summary>
    internal struct Int128
    {
        private static readonly BigInteger Modulus = BigInteger.One << 128;
        private static readonly BigInteger MaxValue = (BigInteger.One << 127) - 1;
        private static readonly BigInteger MinValue = -(BigInteger.One << 127);

        private readonly BigInteger value;

        private Int128(BigInteger v)
        {
            // Keeps the two's-complement value of the low 128 bits.
            v %= Modulus;
            if (v > MaxValue)
                v -= Modulus;
            else if (v < MinValue)
                v += Modulus;
            value = v;
        }

        public static Int128 Parse(string s)
        {
            return Parse(s, NumberStyles.Integer);
        }

        /// <summary>
        /// Hexadecimal text is read as the 128-bit pattern it writes, so up to 32 digits are
        /// accepted and a 32-digit value with the top bit set is negative. Text outside the range
        /// throws OverflowException; text that is no number throws FormatException.
        /// </summary>
        public static Int128 Parse(string s, NumberStyles style)
        {
            if (s == null)
                throw new ArgumentNullException("s");
            if ((style & NumberStyles.AllowHexSpecifier) == 0)
            {
                BigInteger d = BigInteger.Parse(s, style, NumberFormatInfo.CurrentInfo);
                if (d > MaxValue || d < MinValue)
                    throw new OverflowException();
                return new Int128(d);
            }
            string digits = s;
            if ((style & NumberStyles.AllowLeadingWhite) != 0)
                digits = digits.TrimStart();
            if ((style & NumberStyles.AllowTrailingWhite) != 0)
                digits = digits.TrimEnd();
            // A leading zero keeps BigInteger from reading the first digit as a sign bit.
            BigInteger h = BigInteger.Parse("0" + digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            if (h >= Modulus)
                throw new OverflowException();
            return new Int128(h);
        }

        public static implicit operator Int128(int v)
        {
            return new Int128(v);
        }

        public static explicit operator long(Int128 v)
        {
            return (long)v.value;
        }

        public static explicit operator int(Int128 v)
        {
            return (int)v.value;
        }

        public static Int128 operator *(Int128 a, Int128 b)
        {
            return new Int128(a.value * b.value);
        }

        public static Int128 operator /(Int128 a, Int128 b)
        {
            return new Int128(a.value / b.value);
        }

        public static Int128 operator %(Int128 a, Int128 b)
        {
            return new Int128(a.value % b.value);
        }

        public static bool operator ==(Int128 a, Int128 b)
        {
            return a.value == b.value;
        }

        public static bool operator !=(Int128 a, Int128 b)
        {
            return a.value != b.value;
        }

        public static bool operator <(Int128 a, Int128 b)
        {
            return a.value < b.value;
        }

        public static bool operator >(Int128 a, Int128 b)
        {
            return a.value > b.value;
        }

        public override bool Equals(object obj)
        {
            return obj is Int128 && ((Int128)obj).value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }
}
