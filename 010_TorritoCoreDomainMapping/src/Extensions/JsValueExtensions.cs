/*
 * Turns Jint JavaScript values into typed domain properties or 64-bit integers.
 * ConvertToDomainProperty picks a .NET type from the DataType and checks the JsValue's kind. It
 * then wraps the converted value in a new DomainProperty built with (false, false). A wrong kind
 * raises ConversionException, and an unlisted DataType raises NotSupportedException. ConvertToLong
 * accepts strings, numbers and objects, and returns null for anything else.
 */
using Jint.Native;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Exceptions;
using System;

namespace Torrito.Core.DomainMapping.Extensions
{
    public static class JsValueExtensions
    {
        public static IDomainProperty ConvertToDomainProperty(this JsValue jsValue, DataType dataType)
        {
            switch (dataType)
            {
                // All three names map to UInt16, so values must fit 0 to 65535. Convert.ToUInt16
                // rounds the double to nearest with ties to even (2.5 gives 2, 3.5 gives 4) and
                // throws OverflowException outside that range, e.g. for 70000.
                case DataType.ushort8_type:
                case DataType.ushort16_type:
                case DataType.ushort32_type:
                    {
                        if (!jsValue.IsPrimitive() || !jsValue.IsNumber())
                        {
                            throw new ConversionException($"Could not convert value {jsValue} to data-type {dataType}");
                        }
                        return new DomainProperty<UInt16>(false, false)
                        {
                            Value = Convert.ToUInt16(jsValue.AsNumber())
                        };
                    }

                // These map to Int16, range -32768 to 32767, with the same rounding and overflow
                // behaviour.
                case DataType.s8_type:
                case DataType.s16_type:
                case DataType.s32_type:
                    {
                        if (!jsValue.IsPrimitive() || !jsValue.IsNumber())
                        {
                            throw new ConversionException($"Could not convert value {jsValue} to data-type {dataType}");
                        }
                        return new DomainProperty<Int16>(false, false)
                        {
                            Value = Convert.ToInt16(jsValue.AsNumber())
                        };
                    }

                // These map to a signed int, so a value above 2147483647 throws OverflowException
                // in Convert.ToInt32.
                case DataType.u8_type:
                case DataType.u16_type:
                case DataType.u32_type:
                    {
                        if (!jsValue.IsPrimitive() || !jsValue.IsNumber())
                        {
                            throw new ConversionException($"Could not convert value {jsValue} to data-type {dataType}");
                        }
                        return new DomainProperty<int>(false, false)
                        {
                            Value = Convert.ToInt32(jsValue.AsNumber())
                        };
                    }

                case DataType.bool_type:
                    {
                        if (!jsValue.IsBoolean())
                        {
                            throw new ConversionException($"Could not convert value {jsValue} to data-type {dataType}");
                        }
                        return new DomainProperty<bool>(false, false)
                        {
                            Value = jsValue.AsBoolean()
                        };
                    }

                // Only IsNumber is checked here; Convert.ToSingle narrows the double, keeping
                // roughly seven significant digits.
                case DataType.float_type:
                    {
                        if (!jsValue.IsNumber())
                        {
                            throw new ConversionException($"Could not convert value {jsValue} to data-type {dataType}");
                        }
                        return new DomainProperty<float>(false, false)
                        {
                            Value = Convert.ToSingle(jsValue.AsNumber())
                        };
                    }

                case DataType.double_type:
                    {
                        if (!jsValue.IsNumber())
                        {
                            throw new ConversionException($"Could not convert value {jsValue} to data-type {dataType}");
                        }
                        return new DomainProperty<double>(false, false)
                        {
                            Value = jsValue.AsNumber()
                        };
                    }

                case DataType.string_type:
                    {
                        if (!jsValue.IsString())
                        {
                            throw new ConversionException($"Could not convert value {jsValue} to data-type {dataType}");
                        }
                        return new DomainProperty<string>(false, false)
                        {
                            Value = jsValue.AsString()
                        };
                    }

                // Any DataType not listed above ends here, with a different exception type than
                // the kind mismatches.
                default:
                    throw new NotSupportedException($"Conversion to data-type {dataType} is not supported!");
            }
        }

        public static long? ConvertToLong(this JsValue jsValue)
        {
            if (jsValue.IsString())
            {
                // Convert.ToInt64 parses the text as a decimal integer: "42" gives 42, while "4.2"
                // or "abc" throw FormatException.
                return Convert.ToInt64(jsValue.AsString());
            }

            if (jsValue.IsNumber())
            {
                // The double is rounded to nearest with ties to even, so 7.5 gives 8 and 6.5 gives
                // 6.
                return Convert.ToInt64(jsValue.AsNumber());
            }

            if (jsValue.IsObject())
            {
                // Convert.ToInt64(object) succeeds only if the object implements IConvertible;
                // otherwise it throws InvalidCastException.
                return Convert.ToInt64((object)jsValue.AsObject());
            }

            // Booleans, undefined and null reach here and yield null rather than an exception.
            return null;
        }
    }
}
