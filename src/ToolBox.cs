/*
 * Supplies static bit-mask helpers for bytes and for 16-bit and 32-bit words, plus a search that
 * returns every start index of a byte pattern within a buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NewInfoCenterApp
{
    class ToolBox
    {
        //Bit Numberings
        public const byte BIT_0 = 0x01;
        public const byte BIT_1 = 0x02;
        public const byte BIT_2 = 0x04;
        public const byte BIT_3 = 0x08;
        public const byte BIT_4 = 0x10;
        public const byte BIT_5 = 0x20;
        public const byte BIT_6 = 0x40;
        public const byte BIT_7 = 0x80;

        /// <summary>
        /// Bits 8 to 15 only fit in 16 bits, so these constants are UInt16.
        /// </summary>
        public const UInt16 BIT_8 = 0x0100;
        public const UInt16 BIT_9 = 0x0200;
        public const UInt16 BIT_10 = 0x0400;
        public const UInt16 BIT_11 = 0x0800;
        public const UInt16 BIT_12 = 0x1000;
        public const UInt16 BIT_13 = 0x2000;
        public const UInt16 BIT_14 = 0x4000;
        public const UInt16 BIT_15 = 0x8000;

        /// <summary>
        /// True when any bit of mask is set in b; a multi-bit mask does not require all of its
        /// bits.
        /// </summary>
        public static bool isByteBitSet(byte b, byte mask)
        {
            return (b & mask) != 0;
        }
        public static bool isUInt16BitSet(UInt16 b, UInt16 mask)
        {
            return (b & mask) != 0;
        }
        public static bool isUInt32BitSet(UInt32 b, UInt32 mask)
        {
            return (b & mask) != 0;
        }
        public static void setBitInByte(ref byte b, byte mask)
        {
            b |= mask;
        }
        public static void clearBitInByte(ref byte b, byte mask)
        {
            // ~ on a byte yields an int, hence the cast back to byte before the AND.
            b &= (byte)~mask;
        }
        public static void setBitInUInt16(ref UInt16 b, UInt16 mask)
        {
            b |= mask;
        }
        public static void clearBitInUInt16(ref UInt16 b, UInt16 mask)
        {
            b &= (UInt16)~mask;
        }
        /// <summary>
        /// Returns every start index of pattern at or after startIndex, overlapping matches
        /// included; pattern must be non-empty, because pattern[0] is read. For buffer {1,2,1,2,1}
        /// and pattern {1,2,1}, matches at 0 and 2 are kept, and the candidate at 4 ends the loop
        /// because 4 &gt; 5 - 3.
        /// </summary>
        public static List<int> IndexOfSequence(byte[] buffer, byte[] pattern, int startIndex)
        {
            List<int> positions = new List<int>();
            int i = Array.IndexOf(buffer, pattern[0], startIndex);
            while (i >= 0 && i <= buffer.Length - pattern.Length)
            {
                byte[] segment = new byte[pattern.Length];
                Buffer.BlockCopy(buffer, i, segment, 0, pattern.Length);
                if (segment.SequenceEqual(pattern))
                    positions.Add(i);
                i = Array.IndexOf(buffer, pattern[0], i + 1);
            }
            return positions;
        }
    }
}
