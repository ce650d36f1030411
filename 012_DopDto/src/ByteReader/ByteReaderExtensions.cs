using System;
using System.Collections.Generic;

namespace ByteReader
{
    /// <summary>
    /// extension methods for byte[]
    /// </summary>
    public static class ByteReaderExtensions
    {
        /// <summary>
        /// Reads two bytes into one ushort
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static ushort ReadTwoBytes(this byte[] data, int index = 0)
        {
            // Big-endian, so bytes 0x12, 0x34 give 0x1234 (4660). The result is always 0 to 65535.
            return (ushort)((data[index] << 8) | data[index + 1]);
        }

        /// <summary>
        /// returns the part of the byte array that starts at offset and has bytecount bytes
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="bytecount"></param>
        /// <returns></returns>
        public static byte[] SubArray(this byte[] data, int offset, int bytecount)
        {
            var arr = new byte[bytecount];

            if ((offset + bytecount > data.Length))
            {
                if (data.Length < offset)
                {
                    // When offset lies beyond the end, the result is bytecount zero bytes rather
                    // than an error.
                    return new byte[bytecount];
                }
                // Shortens the result to the bytes that remain, so an offset equal to data.Length
                // yields an empty array.
                arr = new byte[data.Length - offset];
                bytecount = arr.Length;
            }

            for (var i = 0; i < bytecount; i++)
            {
                arr[i] = data[offset + i]; //bytes between incl 0 and excl bytecount => count=bytecount
            }
            return arr;
        }

        /// <summary>
        /// fills up the byte array with the given value 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="newlength"></param>
        /// <param name="fillupvalue"></param>
        /// <returns></returns>
        public static byte[] PadRight(this byte[] data, int newlength, byte fillupvalue = 0)
        {
            var arr = new byte[newlength];
            for (var i = 0; i < newlength; i++)
            {
                // A null data yields newlength fill bytes, and longer data is cut to newlength.
                if ((data != null) && (i < data.Length))
                {
                    arr[i] = data[i];
                }
                else
                {
                    arr[i] = fillupvalue;
                }
            }
            return arr;
        }

        /// <summary>
        /// fills up the byte array'[0] with the given length
        /// </summary>
        /// <param name="data"></param>
        /// <param name="newlength"></param>
        /// <param name="fillupvalue"></param>
        /// <returns></returns>
        public static byte[] PadLeft(this byte[] data, int newlength, byte fillupvalue)
        {
            if (data.Length >= newlength)
            {
                // Returns the same array instance, not a copy, and never truncates.
                return data;
            }
            var arr = new byte[newlength];
            for (var i = newlength - 1; i >= 0; i--)
            {
                if ((data != null) && (i >= (newlength - data.Length)))
                {
                    // The data is right-aligned, so padding 0x12 0x34 to length 4 gives fill,
                    // fill, 0x12, 0x34.
                    arr[i] = data[i - (newlength - data.Length)];
                }
                else
                {
                    arr[i] = fillupvalue;
                }
            }
            return arr;
        }

        /// <summary>
        /// Reads four bytes into one uint
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static uint ReadFourBytes(this byte[] data, int index)
        {
            // Bytes 0x01 0x02 0x03 0x04 give 0x01020304. The uint casts keep a top byte of 0x80 or
            // more from making the value negative.
            return  (((uint)data[index]) << 24)
                    | (((uint)data[index + 1]) << 16)
                    | (((uint)data[index + 2]) << 8)
                    | ((uint)data[index + 3]);
        }


        /// <summary>
        /// Reads eight bytes into one ulong
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static ulong ReadEightBytes(this byte[] data, int index)
        {
            // Each byte is widened to ulong before shifting. On an int the shift count is masked
            // to five bits, so << 56 would act as << 24.
            return  (((ulong) data[index    ]) << 56)
                    | (((ulong) data[index + 1]) << 48)
                    | (((ulong) data[index + 2]) << 40)
                    | (((ulong) data[index + 3]) << 32)
                    | (((ulong) data[index + 4]) << 24)
                    | (((ulong) data[index + 5]) << 16)
                    | (((ulong) data[index + 6]) << 8)
                    | ((ulong) data[index + 7]);
        }

        /// <summary>
        /// IEnumerable-Extension to with an action that takes the current item and the index as parameters
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ie"></param>
        /// <param name="action"></param>
        public static void Each<T>(this IEnumerable<T> ie, Action<T, int> action)
        {
            var i = 0;
            foreach (var e in ie)
            {
                // The index counts from 0 in enumeration order.
                action(e, i++);
            }
        }
    }
}
