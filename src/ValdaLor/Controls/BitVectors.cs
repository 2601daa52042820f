/*
 * Four value types each wrap an unsigned 8-, 16-, 32- or 64-bit integer in a Data property and let
 * callers test masks, read or replace ranges of bits, and, for the 32- and 64-bit forms, read or
 * set single bits. Implicit conversions go both ways between each wrapper and its integer, so a
 * vector can be built from a literal and handed back wherever the raw number is expected. The
 * range indexers take inclusive bit positions start and end, counted from the least significant
 * bit. The getter shifts that range down to bit 0, and the setter writes a right-aligned value
 * back into place without touching the other bits. Since these are structs whose Data has a
 * private setter, every setter changes only the variable it is called on, not copies made earlier.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace ValdaLor.Controls
{
    /// <summary>
    /// 8位屏蔽类
    /// </summary>
    public struct BitVector8
    {
        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        /// <param name="bt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator byte(BitVector8 bt) => bt.Data;

        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator BitVector8(byte bt) => new BitVector8() { Data = bt };

        /// <summary>
        /// 用来存储屏蔽信息的整数字段
        /// private 是较复杂类型封装好的标准模式
        /// 不加 private 和没有属性的字段，即公有字段，往往都是简单信息的停放处
        /// </summary>
        public byte Data { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]private set; }

        /// <summary>
        /// 运用屏蔽
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte ApplyMask(byte mask)
        {
            // The & is done in int, and the cast back to byte cannot lose bits because both
            // operands fit in 8 bits.
            return (byte)(this.Data & mask);
        }

        /// <summary>
        /// 指示数值的屏蔽状态
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasRank(byte mask)
        {
            // Both operands are non-negative, so > 0 means the same as != 0: true when at least
            // one bit of mask is also set in Data, and false for a zero mask.
            return (this.Data & mask) > 0;
        }

        /// <summary>
        /// 获取或设置存储区中的值
        /// start 起始位, end 结束位
        /// </summary>
        public byte this[Int32 start, Int32 end]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The accepted range is 0 <= start <= end <= 7, and any other pair throws. Once
                // start >= 0 and start <= end hold, the trailing end < 0 test adds nothing.
                if (!(start <= end && start <= 7 && start >= 0 && end <= 7) || end < 0)
                    throw new ArgumentException();

                // Additive operators bind tighter than shifts, so the mask is 0xFF >> (7 - end +
                // start), which is end - start + 1 ones; for example start 2, end 4 gives 0xFF >>
                // 5 = 0x07, and the result is bits 2..4 moved down to bits 0..2.
                byte result = (byte)((( this.Data >> start ) & ( 0xFF >> 7 - end + start )));
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(start <= end && start <= 7 && start >= 0 && end <= 7) || end < 0)
                    throw new ArgumentException();

                // The value must fit in the range's width, so for start 2, end 4 anything above 7
                // throws rather than spilling into neighbouring bits.
                if (value > (0xFF >> 7 - end + start))
                    throw new InvalidOperationException();

                // The expression keeps the bits above end (0xFF << end + 1) and below start (0xFF
                // >> 8 - start), then ORs in the shifted value. With Data 0xFF, start 2, end 4 and
                // value 2, this keeps 0xE3 and ORs 0x08 to give 0xEB. Because the shifts are in
                // int, end 7 and start 0 yield 0xFF00 and 0, which drop out correctly.
                this.Data = (Byte)((this.Data & ((0xFF << end + 1) | (0xFF >> 8 - start))) | (value << start));
            }
        }
    }

    /// <summary>
    /// 16位屏蔽类
    /// </summary>
    public struct BitVector16
    {
        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        /// <param name="bt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator UInt16(BitVector16 bt) => bt.Data;

        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator BitVector16(UInt16 bt) => new BitVector16() { Data = bt };

        /// <summary>
        /// 用来存储屏蔽信息的整数字段
        /// private 是较复杂类型封装好的标准模式
        /// 不加 private 和没有属性的字段，即公有字段，往往都是简单信息的停放处
        /// </summary>
        public UInt16 Data { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]private set; }

        /// <summary>
        /// 运用屏蔽
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UInt16 ApplyMask(UInt16 mask)
        {
            // The result cannot exceed 0xFFFF, so the cast back from int keeps every bit.
            return (UInt16)(this.Data & mask);
        }

        /// <summary>
        /// 指示数值的屏蔽状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasRank(UInt16 mask)
        {
            return (this.Data & mask) > 0;
        }

        /// <summary>
        /// 获取或设置存储区中的值
        /// </summary>
        public UInt16 this[Int32 start, Int32 end]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!(start <= end && start <= 15 && start >= 0 && end <= 15) || end < 0)
                    throw new ArgumentException();

                // Same width rule as the 8-bit getter: 0xFFFF >> (15 - end + start) leaves end -
                // start + 1 ones, so start 0, end 15 returns the whole value.
                UInt16 result = (UInt16)((( this.Data >> start ) & ( 0xFFFF >> 15 - end + start )));
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(start <= end && start <= 15 && start >= 0 && end <= 15) || end < 0)
                    throw new ArgumentException();

                if (value > (0xFFFF >> 15 - end + start))
                    throw new InvalidOperationException();

                // This works like the 8-bit setter. With int shifts, end 15 gives 0xFFFF0000,
                // which the UInt16 cast drops, and start 0 gives 0xFFFF >> 16 = 0, so the edge
                // bits are handled without special cases.
                this.Data = (UInt16)((this.Data & ((0xFFFF << end + 1) | (0xFFFF >> 16 - start))) | (value << start));
            }
        }
    }

    /// <summary>
    /// 32位屏蔽类
    /// </summary>
    public struct BitVector32
    {
        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        /// <param name="bt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator UInt32(BitVector32 bt) => bt.Data;

        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator BitVector32(UInt32 bt) => new BitVector32() { Data = bt };

        /// <summary>
        /// 用来存储屏蔽信息的整数字段
        /// private 是较复杂类型封装好的标准模式
        /// 不加 private 和没有属性的字段，即公有字段，往往都是简单信息的停放处
        /// </summary>
        public UInt32 Data { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]private set; }

        /// <summary>
        /// 获取或设置存储区中某一位的
        /// </summary>
        public bool this[Int32 bit]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The shift is on an int and C# uses only the low five bits of the count, so bit
                // 31 tests the sign bit and a bit value of 32 addresses bit 0 again.
                return ((Int32)this.Data & 1 << bit) != 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    // The cast to UInt32 keeps the bit pattern of 1 << 31 (0x80000000), so bit 31
                    // can be set as well.
                    Data |= (UInt32)( 1 << bit );
                }
                else
                {
                    // Complementing the single-bit mask clears just that bit and leaves the other
                    // 31 unchanged.
                    Data &= ~(UInt32)( 1 << bit );
                }
            }
        }

        /// <summary>
        /// 运用屏蔽
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UInt32 ApplyMask(UInt32 mask)
        {
            return this.Data & mask;
        }

        /// <summary>
        /// 指示数值的屏蔽状态
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasRank(UInt32 mask)
        {
            return ( this.Data & mask ) != 0;
        }

        /// <summary>
        /// 获取或设置存储区中的值
        /// start 起始位, end 结束位
        /// </summary>
        public UInt32 this[Int32 start, Int32 end]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!(start <= end && start <= 31 && start >= 0 && end <= 31) || end < 0)
                    throw new ArgumentException();

                // For start 0, end 31 the shift count is 0 and the mask is all ones, so the whole
                // Data comes back unchanged.
                UInt32 result = (( this.Data >> start ) & ( 0xFFFFFFFF >> 31 - end + start ));
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(start <= end && start <= 31 && start >= 0 && end <= 31) || end < 0)
                    throw new ArgumentException();

                if (value > (0xFFFFFFFF >> 31 - end + start))
                    throw new InvalidOperationException();

                // The edge cases are special-cased because a uint shift by 32 is taken mod 32 and
                // would shift by 0. Without the test, end 31 would keep every bit instead of none.
                UInt32 high = end == 31 ? 0u : 0xFFFFFFFF << end + 1;
                // Likewise start 0 would compute 0xFFFFFFFF >> 32, which is all ones, so it is
                // forced to 0 to keep nothing below the range.
                UInt32 low = start == 0 ? 0u : 0xFFFFFFFF >> 32 - start;
                this.Data = (this.Data & (high | low)) | (value << start);
            }
        }
    }

    /// <summary>
    /// 64位屏蔽类
    /// </summary>
    public struct BitVector64
    {
        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        /// <param name="bt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator UInt64(BitVector64 bt) => bt.Data;

        /// <summary>
        /// 对整数进行隐式转换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator BitVector64(UInt64 bt) => new BitVector64() { Data = bt };

        /// <summary>
        /// 用来存储屏蔽信息的整数字段
        /// private 是较复杂类型封装好的标准模式
        /// 不加 private 和没有属性的字段，即公有字段，往往都是简单信息的停放处
        /// </summary>
        public UInt64 Data { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]private set; }

        /// <summary>
        /// 获取或设置存储区中某一位的
        /// </summary>
        public bool this[Int32 bit]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bit 63 maps to the sign bit of the Int64 mask, and != 0 still reports it
                // correctly.
                return ((Int64)this.Data & ( 1L << bit )) != 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    // The 1UL literal keeps the shift in 64 bits, and C# uses only the low six
                    // bits of the count.
                    Data |= ( 1UL << bit );
                }
                else
                {
                    Data &= ~( 1UL << bit );
                }
            }
        }

        /// <summary>
        /// 运用屏蔽
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UInt64 ApplyMask(UInt64 mask)
        {
            return this.Data & mask;
        }

        /// <summary>
        /// 指示数值的屏蔽状态
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasRank(UInt64 mask)
        {
            return ( this.Data & mask ) != 0;
        }

        /// <summary>
        /// 获取或设置存储区中的值
        /// start 起始位, end 结束位
        /// </summary>
        public UInt64 this[Int32 start, Int32 end]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!(start <= end && start <= 63 && start >= 0 && end <= 63) || end < 0)
                    throw new ArgumentException();

                // The mask is 0xFFFFFFFFFFFFFFFF >> (63 - end + start); for start 8, end 15 that
                // is 0xFF, giving the second-lowest byte.
                UInt64 result = (( this.Data >> start ) & ( 0xFFFFFFFFFFFFFFFF >> 63 - end + start ));
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(start <= end && start <= 63 && start >= 0 && end <= 63) || end < 0)
                    throw new ArgumentException();

                if (value > (0xFFFFFFFFFFFFFFFF >> 63 - end + start))
                    throw new InvalidOperationException();

                // A 64-bit shift count of 64 acts as 0, so end 63 is pinned to an empty high mask
                // instead of all ones.
                UInt64 high = end == 63 ? 0UL : 0xFFFFFFFFFFFFFFFF << end + 1;
                UInt64 low = start == 0 ? 0UL : 0xFFFFFFFFFFFFFFFF >> 64 - start;
                // Example: Data 0, start 60, end 63, value 0xF gives high 0, low
                // 0x0FFFFFFFFFFFFFFF, and a result of 0xF000000000000000.
                this.Data = (this.Data & (high | low)) | (value << start);
            }
        }
    }
}
