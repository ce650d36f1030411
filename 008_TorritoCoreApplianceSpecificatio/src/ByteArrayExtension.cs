/*
 * Decodes a value of a given DataType from a byte array at an offset. It either scales and boxes
 * the value, or wraps it in a DomainProperty that carries writable and visible flags. Numeric
 * types can be multiplied by an optional factor. The array types return the raw bytes. Any type
 * not handled by a case throws NotSupportedException.
 */
using System;

using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification
{
    public static class ByteArrayExtension
    {
        /// <summary>
        /// Returns a boxed float?, or for the au types a byte[]. It reads with the readers' default
        /// byte order. bool_type has no case here and falls through to the throw.
        /// </summary>
        public static object FilterDataWithType(this byte[] data, int offset, DataType type, float? factor = null)
        {
            switch (type)
            {
                case DataType.u8_type:
                    // A null read stays null, because a nullable float multiplied by a factor
                    // gives null. For example, raw 200 with factor 0.5 gives 100.
                    if (factor == null)
                        return (float?)data.GetU8(offset);
                    return (float?)data.GetU8(offset) * factor.Value;

                case DataType.u16_type:
                    if (factor == null)
                        return (float?)data.GetU16(offset);
                    return (float?)data.GetU16(offset) * factor.Value;

                case DataType.u32_type:
                    // Both the unscaled and the scaled path read 32 bits.
                    if (factor == null)
                        return (float?)data.GetU32(offset);
                    return (float?)data.GetU32(offset) * factor.Value;

                case DataType.s8_type:  // found in DGC990
                    // Pauses only when a debugger is attached. Execution then continues normally.
                    if (System.Diagnostics.Debugger.IsAttached)
                        System.Diagnostics.Debugger.Break();
                    if (factor == null)
                        return (float?)unchecked((sbyte?)data.GetU8(offset));
                    return (float?)unchecked((sbyte?)data.GetU8(offset)) * factor.Value;

                // The value is read signed, so 0xFFFF gives -1; with a factor it gives -1 times
                // the factor.
                case DataType.s16_type: // found in RS236
                    // fetch as S16
                    if (factor == null)
                        return (float?)data.GetS16(offset);
                    // fetch as S16
                    return (float?)data.GetS16(offset) * factor.Value;

                case DataType.s32_type:
                    if (factor == null)
                        return (float?)data.GetS32(offset);
                    return (float?)data.GetS32(offset) * factor.Value;

                case DataType.au8_type:
                    return data.GetU8Raw(offset);

                case DataType.au16_type:
                    return data.GetU16Raw(offset);

                case DataType.au32_type:
                    return data.GetU32Raw(offset);
            }

            // Breaks into a debugger before throwing for a type with no case.
            System.Diagnostics.Debugger.Break();
            throw new NotSupportedException();
        }

        /// <summary>
        /// A typed DomainProperty holds the value. Here the readers call .Value, so a null read
        /// throws InvalidOperationException instead of returning null.
        /// </summary>
        public static IDomainProperty FilterDataWithType(this byte[] data, int offset, DataType type, bool writable, bool visible = true, ByteOrder order = ByteOrder.lsb, float? factor = null)
        {
            // msb order makes the 16- and 32-bit readers swap bytes. The 8-bit and raw reads
            // ignore it.
            bool swap = (order == ByteOrder.msb);
            float value = 0;

            switch (type)
            {
                case DataType.u8_type:
                    value = data.GetU8(offset).Value;
                    if (factor != null)
                    {
                        value *= factor.Value;
                    }

                    // With a factor, the scaled float is cast back to the property type, which
                    // drops the fraction toward zero. For example, raw 7 with factor 0.5 gives 3.5
                    // and stores 3. Without a factor, the raw value is reread and stored unscaled.
                    return new DomainProperty<short>(writable, visible) { Value = factor != null ? (short)value : data.GetU8(offset).Value };

                case DataType.u16_type:
                    value = data.GetU16(offset, swap).Value;
                    if (factor != null)
                    {
                        value *= factor.Value;
                    }

                    return new DomainProperty<ushort>(writable, visible) { Value = factor != null ? (ushort)value : data.GetU16(offset, swap).Value };

                case DataType.u32_type:
                    value = data.GetU32(offset, swap).Value;
                    if (factor != null)
                    {
                        value *= factor.Value;
                    }

                    return new DomainProperty<uint>(writable, visible) { Value = factor != null ? (uint)value : data.GetU32(offset, swap).Value };

                // Read as signed 8 bit, so a raw 0xFF gives -1.
                case DataType.s8_type:  // found in DGC990
                    value = unchecked((sbyte)data.GetU8(offset).Value);
                    if (factor != null)
                    {
                        value *= factor.Value;
                    }

                    // Without a factor, the sbyte widens to short unchanged.
                    return new DomainProperty<short>(writable, visible) { Value = factor != null ? (short)value : unchecked((sbyte)data.GetU8(offset).Value) };

                case DataType.s16_type: // found in RS236
                    value = data.GetS16(offset, swap).Value;
                    if (factor != null)
                    {
                        value *= factor.Value;
                    }

                    return new DomainProperty<short>(writable, visible) { Value = factor != null ? (short)value : data.GetS16(offset, swap).Value };

                case DataType.s32_type:
                    value = data.GetS32(offset, swap).Value;
                    if (factor != null)
                    {
                        value *= factor.Value;
                    }

                    return new DomainProperty<int>(writable, visible) { Value = factor != null ? (int)value : data.GetS32(offset, swap).Value };

                case DataType.au8_type:
                    return new DomainProperty<byte[]>(writable, visible) { Value = data.GetU8Raw(offset) };

                case DataType.au16_type:
                    return new DomainProperty<byte[]>(writable, visible) { Value = data.GetU16Raw(offset) };

                case DataType.au32_type:
                    return new DomainProperty<byte[]>(writable, visible) { Value = data.GetU32Raw(offset) };

                // Only a byte equal to 1 gives true. Any other value, such as 2, gives false.
                case DataType.bool_type:
                    return new DomainProperty<bool>(writable, visible) { Value = data.GetU8(offset).Value == 1 };
            }

            System.Diagnostics.Debugger.Break();
            throw new NotSupportedException();
        }
    }
}
