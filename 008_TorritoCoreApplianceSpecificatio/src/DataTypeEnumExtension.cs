/*
 * Maps DataType enum values to CLR types and to byte widths. ToType returns a scalar or array
 * type, with each e-type sharing the unsigned type of the same width. ToFieldLength gives the byte
 * width of a value or of one array element. ToStringFieldLength doubles that width to get a count
 * of hex digits, which the hex-string reading in CloudReadStrategy uses as a substring length.
 */
using System;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification
{
    public static class DataTypeEnumExtension
    {
        public static Type ToType(this DataType dataTypeEnum)
        {
            switch (dataTypeEnum)
            {
                // Each e-type maps to the same type as its u-type counterpart, so e16 and u16 both
                // become ushort.
                case DataType.bool_type:
                    return typeof (bool);
                case DataType.e8_type:
                case DataType.u8_type:
                    return typeof (byte);
                case DataType.e16_type:
                case DataType.u16_type:
                    return typeof (ushort);
                case DataType.e32_type:
                case DataType.u32_type:
                    return typeof (uint);
                case DataType.e64_type:
                case DataType.u64_type:
                    return typeof (ulong);
                case DataType.s8_type:
                    return typeof (sbyte);
                case DataType.s16_type:
                    return typeof (short);
                case DataType.s32_type:
                    return typeof (int);
                case DataType.s64_type:
                    return typeof (long);
                case DataType.float_type:
                    return typeof (float);
                case DataType.double_type:
                    return typeof (double);
                // Array kinds map to arrays of the same element type as their scalar kinds, so
                // as32 becomes int[] just as s32 becomes int.
                case DataType.abool_type:
                    return typeof(bool[]);
                case DataType.au8_type:
                    return typeof (byte[]);
                case DataType.au16_type:
                    return typeof (ushort[]);
                case DataType.au32_type:
                    return typeof (uint[]);
                case DataType.au64_type:
                    return typeof (ulong[]);
                case DataType.as8_type:
                    return typeof (sbyte[]);
                case DataType.as16_type:
                    return typeof (short[]);
                case DataType.as32_type:
                    return typeof (int[]);
                case DataType.as64_type:
                    return typeof (long[]);
                case DataType.afloat_type:
                    return typeof (float[]);
                case DataType.adouble_type:
                    return typeof (double[]);
                default:
                    // Any value without a case, such as string_type or hexString_type, stops an
                    // attached debugger here before the NotSupportedException is thrown.
                    System.Diagnostics.Debugger.Break();
                    throw new NotSupportedException();
            }
        }
        public static int ToStringFieldLength(this DataType dataTypeEnum)
        {
            // Each byte is written as two hex digits. For example, u16 has 2 bytes and so takes 4
            // hex characters.
            return dataTypeEnum.ToFieldLength()*2;
        }
        public static int ToFieldLength(this DataType dataTypeEnum)
        {
            switch (dataTypeEnum)
            {
                // au8 returns the width of one element, 1 byte. The default case would give the
                // same result.
                case DataType.au8_type:
                    return 1;
                case DataType.bool_type:
                case DataType.e8_type:
                case DataType.u8_type:
                case DataType.s8_type:
                    return 1;
                case DataType.e16_type:
                case DataType.u16_type:
                case DataType.s16_type:
                // For au16 and au32 the result is the width of one element, not of the whole
                // array.
                case DataType.au16_type:
                    return 2;
                case DataType.e32_type:
                case DataType.u32_type:
                case DataType.s32_type:
                case DataType.au32_type:
                    return 4;
                case DataType.e64_type:
                case DataType.u64_type:
                case DataType.s64_type:
                    // The 64-bit scalars are 8 bytes wide. The 64-bit array kinds have no case
                    // here and fall to the default.
                    return 8;
                default:
                    // The default of 1 covers float, double, string, hex-string and the array
                    // kinds not listed above.
                    return 1;
            }
        }
    }
}
