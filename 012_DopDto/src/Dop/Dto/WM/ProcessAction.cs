/*
 * Builds the two-byte payload of a process action request and turns it into hex text. A caller
 * sets the version and action on a ProcessActionWriteObject, each kept as one unsigned byte at
 * offsets 0 and 1, then calls GenerateRequestBytes. The static GenerateRequestHeaderBytes on the
 * outer class supplies a fixed header string.
 */
using Dop.Base;
using System;
using static Dop.Dto.Dop.Dto.WM.Enumerations;

namespace Dop.Dto.Dop.Dto.WM
{
    using ByteReader;

    #region Generated_Code
    public class ProcessAction : BaseDopObject
    {
        public ProcessAction(byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
        {
        }

        public ProcessAction(byte[] databytes) : base(databytes, true)
        {
        }

        public static string GenerateRequestHeaderBytes()
        {
            return "1100";
        }

        public ProcessActionWriteObject ProcessActionWriteObjectInstance { get; set; }

        public class ProcessActionWriteObject : BaseDopObject
        {
            /// <summary>
            /// The new array starts as two zero bytes, one for each field.
            /// </summary>
            public ProcessActionWriteObject() : base(new byte[2], true)
            {
            }

            public ProcessActionWriteObject(byte[] presetRawData) : base(presetRawData.PadRight(2, 0), true)
            {
            }

            public byte[] GetCurrentData()
            {
                return _rawData;
            }

            public Enumerations.VersionEnum StrukturVersion
            {
                get => (Enumerations.VersionEnum)GetU8(0);
                
                // Keeps the array that SetU8 returns, so later reads and GenerateRequestBytes see
                // the new value.
                set => _rawData = SetU8(0, (short)value);
            }

            public byte[] StrukturVersionRaw()
            {
                return GetU8Raw(0);
            }

            public Enumerations.ConvertedEnum0038 Action
            {
                get => (Enumerations.ConvertedEnum0038)GetU8(1);
                
                set => _rawData = SetU8(1, (short)value);
            }

            public byte[] ActionRaw()
            {
                return GetU8Raw(1);
            }

            /// <summary>
            /// Appends the hex of offset 0, then offset 1. A version byte of 0x01 and an action of
            /// 0x05 give "0105".
            /// </summary>
            public string GenerateRequestBytes()
            {
                return string.Empty
                 + ToHex(StrukturVersionRaw())
                 + ToHex(ActionRaw());
            }

            private static string ToHex(byte[] bytes)
            {
                // BitConverter produces text like "01-05", and removing the dashes leaves plain
                // hex. A null array returns null, which string concatenation treats as empty.
                return bytes == null ? null : BitConverter.ToString(bytes).Replace("-", string.Empty);
            }
        }
    }

    #endregion
}
