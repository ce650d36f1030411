using Torrito.Core.Extensions.Wrapper;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Big-endian GetBytes overloads for primitives, all forwarding to BitConverterWrapper.
    /// </summary>
    public static class PrimitiveDataTypeExtensions
    {
        /// <summary>
        /// Convert bool value to array of 1 byte.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this bool data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert byte value to array of 1 byte.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this byte data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert signed byte value to array of 1 byte.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this sbyte data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert unsigned short value to array of 2 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this ushort data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert short value to array of 2 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this short data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert unsigned int value to array of 4 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this uint data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert signed int value to array of 4 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this int data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert unsigned long value to array of 8 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this ulong data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert signed long value to array of 8 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this long data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert single value to array of 4 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this float data) { return BitConverterWrapper.GetBytes(data); }

        /// <summary>
        /// Convert double value to array of 8 bytes.
        /// Use X.GetBytes for unambiguous convertion.
        /// </summary>
        public static byte[] GetBytes(this double data) { return BitConverterWrapper.GetBytes(data); }
    }
}
