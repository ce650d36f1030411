using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.DomainMapping.Extensions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Logging;

namespace Torrito.Core.DomainMapping
{
    /// <summary>
    ///     Convert data model of AppSpec to domain object
    /// </summary>
    public static class AppSpecDomainConvert
    {
        /// <summary>
        /// The result is either the input itself, a hidden read-only placeholder, or a new instance
        /// of T filled from the input by reflection. Any other target shape throws.
        /// </summary>
        public static T ToType<T>(IDomainProperty domainBase, string propertyName = "Unknown")
            where T : IDomainProperty, new()
        {
            // A null source still yields an object, hidden and not writable, so callers can bind
            // to it without null checks.
            if (domainBase == null)
            {
                LogService.Instance.Warning(nameof(AppSpecDomainConvert),
                    $"{propertyName} | Empty domain base with type {typeof (T)}");

                return new T
                {
                    IsVisible = false,
                    IsWritable = false
                };
            }

            // When the runtime type already matches, no reflection or conversion work is done.
            if (domainBase is T)
            {
                return (T) domainBase;
            }

            LogService.Instance.Info(nameof(AppSpecDomainConvert),
                $"{propertyName} | Type {domainBase?.GetType().FullName} needs to be converted to {typeof (T)}");

            var domainBaseType = domainBase.GetType();
            // The raw value is read once here and used by both conversion branches below.
            var val = domainBase.GetDomainValue();

            if (typeof (T).GetGenericTypeDefinition() == typeof (DomainProperty<>) &&
                domainBaseType.GetGenericTypeDefinition() == typeof (DomainProperty<>))
            {
                var firstArgument = typeof (T).GenericTypeArguments.FirstOrDefault();
                // The nullable wrapper is removed because Convert.ChangeType cannot target
                // Nullable<>. For example, DomainProperty<int?> converts to int.
                var type = Nullable.GetUnderlyingType(firstArgument) ?? firstArgument;

                // Metadata is copied before any conversion, so it survives even if setting Value
                // throws below.
                var item = new T
                {
                    IsVisible = domainBase.IsVisible,
                    IsWritable = domainBase.IsWritable,
                    RestActions = domainBase.RestActions,
                    PossibleValues = domainBase.PossibleValues,
                    PossibleLocalizedValues = domainBase.PossibleLocalizedValues
                };

                try
                {
                    if (val != null)
                    {
                        // The list is read as [minutes, hours]. For example, [30, 2] gives
                        // 02:30:00. A list with fewer than two items throws, and the exception is
                        // logged below.
                        if (type.Equals(typeof (TimeSpan)) && val is List<int>)
                        {
                            var values = val as List<int>;
                            var timespaceValue = new TimeSpan(values[1], values[0], 0);
                            typeof (T).GetRuntimeProperty("Value").SetValue(item, timespaceValue);
                        }
                        else if (type.Equals(typeof (DateTime)) && val is double)
                        {
                            // The double is read as seconds after midnight of today's local date.
                            // For example, 3600.0 gives today at 01:00.
                            var milliSeconds = TimeSpan.FromSeconds((double) val);
                            var dateTime = DateTime.Today.Add(milliSeconds);
                            typeof (T).GetRuntimeProperty("Value").SetValue(item, dateTime);
                        }
                        else if (type.Equals(typeof (TimeSpan)) && val is double)
                        {
                            // For a TimeSpan target, a plain double is read as minutes. For
                            // example, 90.0 gives 01:30:00.
                            var minutes = TimeSpan.FromMinutes((double) val);
                            typeof (T).GetRuntimeProperty("Value").SetValue(item, minutes);
                        }
                        else
                        {
                            // The invariant culture keeps numeric parsing independent of the
                            // device locale.
                            var newVal = Convert.ChangeType(val, type, CultureInfo.InvariantCulture);
                            typeof (T).GetRuntimeProperty("Value").SetValue(item, newVal);
                        }
                    }

                    // These three members are set even when the value is null. They share the try
                    // block, so an earlier exception skips them.
                    typeof (T).GetRuntimeProperty("LocalizationKey").SetValue(item, domainBase.GetLocalizationKey());
                    typeof (T).GetRuntimeProperty("Factor").SetValue(item, domainBase.GetFactor());
                    typeof (T).GetRuntimeProperty("Unit").SetValue(item, domainBase.GetUnit());
                }
                catch (Exception ex)
                {
                    // A partly filled item is still returned after the failure is logged.
                    LogService.Instance.Error(nameof(AppSpecDomainConvert),
                        $"{propertyName} | Could not set {"Value"} for type {typeof (T)}. Exception: {ex}");
                }

                return item;
            }

            // This branch accepts any source property type, not only DomainProperty<>.
            if (typeof (T).GetGenericTypeDefinition() == typeof (DomainPropertyEnum<>))
            {
                var firstArgument = typeof (T).GenericTypeArguments.FirstOrDefault();
                var type = Nullable.GetUnderlyingType(firstArgument) ?? firstArgument;

                var item = new T
                {
                    IsVisible = domainBase.IsVisible,
                    IsWritable = domainBase.IsWritable
                };

                try
                {
                    // The key has its own try block, so a failure here does not prevent the value
                    // from being set.
                    typeof (T).GetRuntimeProperty("LocalizationKey").SetValue(item, domainBase.GetLocalizationKey());
                }
                catch (Exception ex)
                {
                    LogService.Instance.Error(nameof(AppSpecDomainConvert),
                        $"{propertyName} | Could not set {"LocalizationKey"} for type {typeof (T)}. Exception: {ex}");
                }

                // A null value leaves only visibility, writability and the key set.
                if (val == null)
                {
                    return item;
                }

                try
                {
                    // The value is first set as a long. If Value is not long-typed, this fails and
                    // is only logged. The block below then sets the properly typed value, which
                    // overwrites this one when both succeed.
                    var longVal = Convert.ChangeType(val, typeof (long), CultureInfo.InvariantCulture);
                    typeof (T).GetRuntimeProperty("Value").SetValue(item, longVal);
                }
                catch (Exception ex)
                {
                    LogService.Instance.Error(nameof(AppSpecDomainConvert),
                        $"{propertyName} | Could not set {"Value"} for type {typeof (T)}. Exception: {ex}");
                }

                try
                {
                    // For an enum target, the number is wrapped with Enum.ToObject. For example, 2
                    // becomes the member whose underlying value is 2.
                    if (type.GetTypeInfo().IsEnum)
                    {
                        var longVal = Convert.ChangeType(val, typeof (long), CultureInfo.InvariantCulture);
                        // Enum.ToObject receives the non-nullable type, so a nullable enum target is
                        // rebuilt from its non-nullable type.
                        typeof (T).GetRuntimeProperty("Value").SetValue(item, Enum.ToObject(type, longVal));
                    }
                    else
                    {
                        var newVal = Convert.ChangeType(val, type, CultureInfo.InvariantCulture);
                        typeof (T).GetRuntimeProperty("Value").SetValue(item, newVal);
                    }
                }
                catch (Exception ex)
                {
                    LogService.Instance.Error(nameof(AppSpecDomainConvert),
                        $"{propertyName} | Could not set {"Value"} for type {typeof (T)}. Exception: {ex}");
                }

                try
                {
                    // The generic helpers are invoked through MakeGenericMethod because the
                    // element type is known only at runtime. Both lists share one try block, so a
                    // failure on the keys also skips PossibleValues.
                    var value =
                        typeof (DomainBaseExtension).GetTypeInfo().GetDeclaredMethod("GetPossibleValuesLocalizationKeys")
                            .MakeGenericMethod(type).Invoke(null, new object[] {domainBase});

                    typeof (T).GetRuntimeProperty("PossibleValuesLocalizationKeys").SetValue(item, value);

                    var value1 =
                        typeof (DomainBaseExtension).GetTypeInfo().GetDeclaredMethod("GetPossibleValues")
                            .MakeGenericMethod(type).Invoke(null, new object[] {domainBase});

                    typeof (T).GetRuntimeProperty("PossibleValues").SetValue(item, value1);
                }
                catch (Exception ex)
                {
                    LogService.Instance.Error(nameof(AppSpecDomainConvert),
                        $"{propertyName} | Could not set {"PossibleValuesLocalizationKeys"} for type {typeof (T)}. Exception: {ex}");
                }

                return item;
            }


            // Targets other than DomainProperty<> and DomainPropertyEnum<> are logged and
            // rejected.
            LogService.Instance.Error(nameof(AppSpecDomainConvert),
                $"{propertyName} | Type {domainBase?.GetType().FullName} can not be converted to {typeof (T)}");
            throw new ArgumentException(
                $"{propertyName} | Type {domainBase?.GetType().FullName} can not be converted to {typeof (T)}");
        }

        /// <summary>
        /// Builds a visible or hidden DomainProperty&lt;T&gt; whose T follows the definition's data
        /// type. A missing definition or missing data throws ArgumentNullException.
        /// </summary>
        public static IDomainProperty ToDomainProperty(ValueDefinition valueDefinition, bool isVisible)
        {
            if (valueDefinition == null || valueDefinition.Data == null)
            {
                throw new ArgumentNullException(nameof(valueDefinition));
            }

            var readValue = valueDefinition.Data;
            var dataType = valueDefinition.DataType;
            var unit = valueDefinition.Unit;
            // A factor of 1 is the default when the specification gives none.
            var factor = 1M;

            if (valueDefinition.Factor != null)
            {
                factor = new decimal(valueDefinition.Factor.Value);
            }

            // A missing key becomes an empty string, so the property never carries a null key.
            var localizationKey = valueDefinition.LocalizationKey ?? string.Empty;
            // The casts in the switch unbox the converted value. They only succeed when ToType
            // maps each data type to exactly the CLR type cast below.
            var val = Convert.ChangeType(readValue, dataType.ToType());

            switch (dataType)
            {
                case DataType.bool_type:
                    return CreateDomainProperty((bool) val, factor, localizationKey, isVisible, unit);
                case DataType.u8_type:
                // Enum-coded types use the same unsigned representation as the unsigned type of
                // equal width.
                case DataType.e8_type:
                    return CreateDomainProperty((byte) val, factor, localizationKey, isVisible, unit);
                case DataType.u16_type:
                case DataType.e16_type:
                    return CreateDomainProperty((ushort) val, factor, localizationKey, isVisible, unit);
                case DataType.u32_type:
                case DataType.e32_type:
                    return CreateDomainProperty((uint) val, factor, localizationKey, isVisible, unit);
                case DataType.u64_type:
                case DataType.e64_type:
                    return CreateDomainProperty((ulong) val, factor, localizationKey, isVisible, unit);
                case DataType.s8_type:
                    return CreateDomainProperty((sbyte) val, factor, localizationKey, isVisible, unit);
                case DataType.s16_type:
                    return CreateDomainProperty((short) val, factor, localizationKey, isVisible, unit);
                case DataType.s32_type:
                    return CreateDomainProperty((int) val, factor, localizationKey, isVisible, unit);
                case DataType.s64_type:
                    return CreateDomainProperty((long) val, factor, localizationKey, isVisible, unit);
                case DataType.float_type:
                    return CreateDomainProperty((float) val, factor, localizationKey, isVisible, unit);
                case DataType.double_type:
                    return CreateDomainProperty((double) val, factor, localizationKey, isVisible, unit);
                default:
                    // An attached debugger stops here before the exception is thrown.
                    System.Diagnostics.Debugger.Break();
                    throw new NotSupportedException($"{nameof(AppSpecDomainConvert)}: {dataType} is not supported.");
            }
        }

        /// <summary>
        /// Members not passed in, such as IsWritable, keep their defaults.
        /// </summary>
        private static DomainProperty<T> CreateDomainProperty<T>(T value, decimal factor, string localizationKey,
            bool isVisible, Unit unit)
        {
            var newItem = new DomainProperty<T>
            {
                Value = value,
                Factor = factor,
                LocalizationKey = localizationKey,
                IsVisible = isVisible,
                Unit = unit
            };

            return newItem;
        }

        /// <summary>
        /// Returns an empty string for null arguments and for values that are neither numbers nor
        /// booleans.
        /// </summary>
        public static string ReadLocalizationKey(Jint.Native.JsValue currentVar, Read read)
        {
            if (null == currentVar || read == null)
            {
                return string.Empty;
            }

            long? ordinal = null;

            if (currentVar.IsNumber())
            {
                // A numeric script value becomes the ordinal that is compared with the enum items.
                ordinal = currentVar.ConvertToLong();
            }

            if (currentVar.IsBoolean())
            {
                // Booleans map to ordinals 1 and 0. For example, true selects the enum item with
                // Ordinal 1.
                ordinal = currentVar.AsBoolean() ? 1 : 0;
            }

            if (!ordinal.HasValue)
            {
                return string.Empty;
            }

            // The first item with a matching ordinal wins, and later duplicates are never reached.
            if (read?.Enums?.Items != null && read.Enums.Items.Any())
            {
                foreach (var item in read.Enums.Items)
                {
                    if (ordinal == item.Ordinal)
                    {
                        return item.LocalizationKey;
                    }
                }
            }

            // When no enum item matches, or none exist, the key of read.Value is used, and an
            // empty string if that is missing.
            return read?.Value?.LocalizationKey ?? string.Empty;
        }
    }
}
