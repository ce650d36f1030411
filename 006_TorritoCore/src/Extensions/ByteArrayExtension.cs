using System;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Reads integers from a byte array at a byte offset. Multi-byte values are read least significant
    /// byte first unless swap is set; a read past the end of the array gives null.
    /// </summary>
    public static class ByteArrayExtension
    {
        public static short? GetU8(this byte[] data, int offset)
        {
            return InRange(data, offset, 1) ? data[offset] : (short?)null;
        }

        public static short? GetS16(this byte[] data, int offset, bool swap = false)
        {
            return InRange(data, offset, 2) ? (short)Read(data, offset, 2, swap) : (short?)null;
        }

        public static ushort? GetU16(this byte[] data, int offset, bool swap = false)
        {
            return InRange(data, offset, 2) ? (ushort)Read(data, offset, 2, swap) : (ushort?)null;
        }

        public static int? GetS32(this byte[] data, int offset, bool swap = false)
        {
            return InRange(data, offset, 4) ? (int)Read(data, offset, 4, swap) : (int?)null;
        }

        public static uint? GetU32(this byte[] data, int offset, bool swap = false)
        {
            return InRange(data, offset, 4) ? (uint)Read(data, offset, 4, swap) : (uint?)null;
        }

        /// <summary>
        /// The 1, 2 or 4 bytes at offset, in the order they stand.
        /// </summary>
        public static byte[] GetU8Raw(this byte[] data, int offset) => Raw(data, offset, 1);

        public static byte[] GetU16Raw(this byte[] data, int offset) => Raw(data, offset, 2);

        public static byte[] GetU32Raw(this byte[] data, int offset) => Raw(data, offset, 4);

        private static bool InRange(byte[] data, int offset, int size)
        {
            return data != null && offset >= 0 && offset + size <= data.Length;
        }

        private static uint Read(byte[] data, int offset, int size, bool swap)
        {
            uint value = 0;
            for (int i = 0; i < size; i++)
            {
                int index = swap ? offset + i : offset + size - 1 - i;
                value = (value << 8) | data[index];
            }
            return value;
        }

        private static byte[] Raw(byte[] data, int offset, int size)
        {
            if (!InRange(data, offset, size))
                return null;

            var result = new byte[size];
            Array.Copy(data, offset, result, 0, size);
            return result;
        }
    }
}
