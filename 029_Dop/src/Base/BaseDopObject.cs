using System;
using System.Text;

namespace Dop.Base
{
    /// <summary>
    /// Base of the generated DOP data classes: holds the bytes of one message or field, reads and
    /// writes its integers in the object's byte order and its bit fields bit by bit.
    /// </summary>
    public class BaseDopObject
    {
        protected byte[] _rawData;
        protected bool[] _bits;
        private readonly bool _useLittleEndian;

        public BaseDopObject(byte[] databytes, bool useLittleEndian)
            : this(databytes, useLittleEndian, 0, databytes?.Length ?? 0)
        {
        }

        /// <summary>
        /// Takes the window of length bytes at offset. Where the window runs past the end of
        /// databytes, HasErrors is set and only the bytes that are there are kept.
        /// </summary>
        public BaseDopObject(byte[] databytes, bool useLittleEndian, int offset, int length)
        {
            _useLittleEndian = useLittleEndian;
            databytes = databytes ?? new byte[0];
            HasErrors = offset < 0 || length < 0 || offset + length > databytes.Length;
            var available = Math.Max(0, Math.Min(length, databytes.Length - Math.Max(offset, 0)));
            _rawData = new byte[available];
            Array.Copy(databytes, Math.Max(offset, 0), _rawData, 0, available);
        }

        public bool HasErrors { get; set; }

        public short GetU8(int index) => _rawData[index];

        public ushort GetU16(int index) => (ushort)Read(index, 2);

        public short GetS16(int index) => (short)Read(index, 2);

        public uint GetU32(int index) => (uint)Read(index, 4);

        public byte[] GetU8Raw(int index) => Raw(index, 1);

        public byte[] GetU16Raw(int index) => Raw(index, 2);

        public byte[] GetU32Raw(int index) => Raw(index, 4);

        /// <summary>Returns a copy of the data with the byte at index set; the object keeps its data until the caller stores the copy.</summary>
        public byte[] SetU8(int index, short value) => Write(index, 1, (byte)value);

        public byte[] SetU16(int index, ushort value) => Write(index, 2, value);

        public byte[] SetU32(int index, uint value) => Write(index, 4, value);

        /// <summary>Reads count bits from bit position start, the first bit being the lowest.</summary>
        public int GetBits(int start, int count)
        {
            var value = 0;
            for (var i = 0; i < count; i++)
            {
                if (_bits[start + i])
                {
                    value |= 1 << i;
                }
            }
            return value;
        }

        /// <summary>Sets count bits from bit position start to value and returns the bytes that the bits now make.</summary>
        public byte[] SetBits(int start, int count, int value)
        {
            for (var i = 0; i < count; i++)
            {
                _bits[start + i] = ((value >> i) & 1) == 1;
            }
            return BitsToBytes(_bits);
        }

        /// <summary>
        /// Splits the bytes into bits, bit 0 being the lowest bit of the first byte (or, when
        /// useLittleEndian is false, of the last byte).
        /// </summary>
        public static bool[] TransformToBits(byte[] data, bool useLittleEndian)
        {
            var bits = new bool[data.Length * 8];
            for (var i = 0; i < bits.Length; i++)
            {
                var b = data[useLittleEndian ? i / 8 : data.Length - 1 - i / 8];
                bits[i] = ((b >> (i % 8)) & 1) == 1;
            }
            return bits;
        }

        /// <summary>Hex text of the bytes that the bits make, first byte first.</summary>
        public static string BitStringToHex(bool[] bits) => ByteArrayToHexString(BitsToBytes(bits));

        public static string ByteArrayToHexString(byte[] data)
        {
            var hex = new StringBuilder(data.Length * 2);
            foreach (var b in data)
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }

        public override string ToString() => ByteArrayToHexString(_rawData);

        private static byte[] BitsToBytes(bool[] bits)
        {
            var bytes = new byte[bits.Length / 8];
            for (var i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                {
                    bytes[i / 8] |= (byte)(1 << (i % 8));
                }
            }
            return bytes;
        }

        private ulong Read(int index, int size)
        {
            ulong value = 0;
            for (var i = 0; i < size; i++)
            {
                var b = _rawData[_useLittleEndian ? index + size - 1 - i : index + i];
                value = (value << 8) | b;
            }
            return value;
        }

        private byte[] Raw(int index, int size)
        {
            var raw = new byte[size];
            Array.Copy(_rawData, index, raw, 0, size);
            return raw;
        }

        private byte[] Write(int index, int size, ulong value)
        {
            var data = (byte[])_rawData.Clone();
            for (var i = 0; i < size; i++)
            {
                data[_useLittleEndian ? index + i : index + size - 1 - i] = (byte)(value >> (8 * i));
            }
            return data;
        }
    }
}
