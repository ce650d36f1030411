/*
 * Serializes a primitive value to bytes with the most significant byte first, whatever the host's
 * byte order. The static type picks the matching BitConverter overload, and the result is reversed
 * on little-endian hosts. Single-byte types pass through a two-byte short, and only its low byte
 * is kept.
 */
using System;
using System.Linq;

namespace Torrito.Core.Extensions.Wrapper
{
    public static class BitConverterWrapper
    {
        /// <summary>
        /// Serializes input into big-endian byte[].
        /// Supported types: bool, byte, sbyte, ushort, short, uint, int, ulong, long, float, double.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static byte[] GetBytes<T>(T data)
        {
            byte[] bytes;
            // The checks use typeof(T), so the static type decides the branch; an unlisted type
            // such as decimal or char throws NotSupportedException.
            if (typeof(T) == typeof(bool)) 
                bytes = BitConverter.GetBytes((bool)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(byte)) 
                bytes = BitConverter.GetBytes((short)(byte)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(sbyte)) 
                bytes = BitConverter.GetBytes((short)(sbyte)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(ushort)) 
                bytes = BitConverter.GetBytes((ushort)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(short)) 
                bytes = BitConverter.GetBytes((short)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(uint)) 
                bytes = BitConverter.GetBytes((uint)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(int)) 
                bytes = BitConverter.GetBytes((int)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(ulong)) 
                bytes = BitConverter.GetBytes((ulong)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(long)) 
                bytes = BitConverter.GetBytes((long)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(float)) 
                bytes = BitConverter.GetBytes((float)Convert.ChangeType(data, typeof(T)));
            else if (typeof(T) == typeof(double)) 
                bytes = BitConverter.GetBytes((double)Convert.ChangeType(data, typeof(T)));
            else 
                throw new NotSupportedException(string.Format("Converting {0} to bytes is not supported.", typeof(T)));
            
            // BitConverter writes bytes in host order, and reversing them on little-endian hosts
            // gives big-endian output, e.g. uint 0x12345678 becomes 12 34 56 78.
            if (BitConverter.IsLittleEndian) 
                bytes = bytes.Reverse().ToArray();

            // After this the short's low byte sits at index 1, so byte 0xAB yields { 0xAB } and
            // sbyte -1 yields { 0xFF }.
            if (typeof(T) == typeof(byte) || typeof(T) == typeof(sbyte)) 
                return new byte[] { bytes[1] };

            return bytes;
        }
    }
}
