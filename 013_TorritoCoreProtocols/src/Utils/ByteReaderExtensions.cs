using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    /// <summary>
    /// Big-endian readers for DOP2 byte arrays, the hex text of DOP replies, bit strings and an
    /// indexed Each.
    /// </summary>
    public static class ByteReaderExtensions
    {
        /// <summary>
        /// Reads two bytes at index, most significant first, into one ushort.
        /// </summary>
        public static ushort ReadTwoBytes(this byte[] data, int index = 0)
        {
            return (ushort)((data[index] << 8) | data[index + 1]);
        }

        /// <summary>
        /// Reads four bytes at index, most significant first, into one uint.
        /// </summary>
        public static uint ReadFourBytes(this byte[] data, int index = 0)
        {
            return ((uint)data[index] << 24) | ((uint)data[index + 1] << 16) | ((uint)data[index + 2] << 8) | data[index + 3];
        }

        /// <summary>
        /// Reads eight bytes at index, most significant first, into one ulong.
        /// </summary>
        public static ulong ReadEightBytes(this byte[] data, int index = 0)
        {
            return ((ulong)data.ReadFourBytes(index) << 32) | data.ReadFourBytes(index + 4);
        }

        /// <summary>
        /// Converts hex text, two digits a byte ("0A1B"), into its bytes.
        /// </summary>
        public static byte[] GetBytesFromString(string hex)
        {
            var bytes = new byte[hex.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Spells the bytes as '0'/'1' characters, one a bit: character i is bit i % 8 of byte i / 8
        /// (counted from the last byte instead when useLittleEndian is false).
        /// </summary>
        public static string TransformToBits(this byte[] data, bool useLittleEndian)
        {
            var bits = new char[data.Length * 8];
            for (var i = 0; i < bits.Length; i++)
            {
                var b = data[useLittleEndian ? i / 8 : data.Length - 1 - i / 8];
                bits[i] = ((b >> (i % 8)) & 1) == 1 ? '1' : '0';
            }
            return new string(bits);
        }

        /// <summary>
        /// Runs the action on each item with its index, counted from 0 in enumeration order.
        /// </summary>
        public static void Each<T>(this IEnumerable<T> ie, Action<T, int> action)
        {
            var i = 0;
            foreach (var e in ie)
            {
                action(e, i++);
            }
        }
    }
}
