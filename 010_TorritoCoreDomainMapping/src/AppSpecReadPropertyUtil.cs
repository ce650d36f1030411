/*
 * Turns one AppSpec read instruction into a domain property by running its script fragments on a
 * shared Jint engine. ReadValue first evaluates the optional visibility condition. It then either
 * builds a TimeSpan from the Time or TimeAbsolute parts through GetTimeValue, or resolves a single
 * JS value through EvaluateReadReference. In the second case it picks the property type from that
 * value's JS type and the declared data type. Object values become typed lists through
 * GetDomainPropertyList, optionally cut to a scripted element count. All scripts and lookups run
 * against the engine's current globals, so results depend on the state loaded into the engine
 * beforehand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Logging;
using Jint;
using Jint.Native;
using Torrito.Core.Model.Exceptions;

namespace Torrito.Core.DomainMapping
{
    public static class AppSpecReadPropertyUtil
    {
        /// <summary>
        /// Reads a value from the AppSpec. The read instruction is from one of the properties of a specific appliance type (grouped into data groups).
        /// </summary>
        /// <param name="propertyName">The identifier of the property to read.</param>
        /// <param name="read">The read instruction</param>
        /// <param name="labelLocalizationKey">The localization (translation) key for the label.</param>
        /// <param name="identifier">The identifier of the appliance.</param>
        /// <param name="engine">The current instance of the js engine.</param>
        /// <param name="applianceLogger">The logger of this appliance.</param>
        /// <exception cref="ArgumentException">READ: {0} | condition could not be evaluated</exception>
        [ExcludeFromCodeCoverage]
        public static IDomainProperty ReadValue(PropertyName propertyName, Read read, string labelLocalizationKey, string identifier, Engine engine, IApplianceLogger applianceLogger)
        {
            var condition = read.Condition;
            var isVisible = false;
            // A null or empty condition makes the property visible. Otherwise the condition is
            // executed as a script and its completion value decides; for example, 'a > 3' gives
            // true when a is 5. A null or undefined result aborts the whole read with an
            // ArgumentException naming the property.
            if (!string.IsNullOrEmpty(condition))
            {
                var evalCondition = engine.Execute(condition).GetCompletionValue();
                if (evalCondition.IsNull() || evalCondition.IsUndefined())
                {
                    throw new ArgumentException(string.Format("READ: {0} | condition could not be evaluated", propertyName));
                }

                isVisible = evalCondition.AsBoolean();
            }
            else
            {
                isVisible = true;
            }

            IDomainProperty retVal = null;

            // This is logged before any value work, so the visibility outcome is recorded even if
            // a later step throws.
            applianceLogger.Log(Severity.DEBUG, identifier, propertyName, $"Property.Read: condition evaluated: '{condition}' => '{isVisible}'");

            // Time takes precedence, so when both Time and TimeAbsolute are set only Time is read.
            // Either way the result is a TimeSpan property carrying only visibility, value and
            // label key, with no localization key or unit.
            if (read.Time != null || read.TimeAbsolute != null)
            {
                var hours = 0;
                var minutes = 0;
                var seconds = 0;

                if (read.Time != null)
                {
                    hours = GetTimeValue(read.Time.Hours, engine);
                    minutes = GetTimeValue(read.Time.Minutes, engine);
                    seconds = GetTimeValue(read.Time.Seconds, engine);
                }
                else if (read.TimeAbsolute != null)
                {
                    hours = GetTimeValue(read.TimeAbsolute.Hours, engine);
                    minutes = GetTimeValue(read.TimeAbsolute.Minutes, engine);
                    seconds = GetTimeValue(read.TimeAbsolute.Seconds, engine);
                }

                // For example, hours 1, minutes 30 and seconds 0 give 01:30:00. The TimeSpan
                // constructor also normalizes overflowing parts, so 0 hours and 90 minutes also
                // give 01:30:00.
                retVal = new DomainProperty<TimeSpan>
                {
                    IsVisible = isVisible,
                    Value = new TimeSpan(hours, minutes, seconds),
                    LabelLocalizationKey = labelLocalizationKey,
                };
            }
            else
            {
                // A null or undefined result skips the type dispatch below. That includes the
                // Undefined returned when no reference is set.
                var valReference = EvaluateReadReference(read, engine);

                if (!valReference.IsNull() && !valReference.IsUndefined())
                {
                    // The localization key is derived once, before the type dispatch, and every
                    // branch below shares it.
                    string localizationKey = AppSpecDomainConvert.ReadLocalizationKey(valReference, read);
                    applianceLogger.Log(Severity.DEBUG, identifier, propertyName, $"Property.Read: localization evaluated: '{valReference}' => '{localizationKey}'");

                    // Without a value section or a unit, the unit falls back to none.
                    Unit unit = read.Value?.Unit ?? Unit.none;

                    // The type checks below are separate ifs rather than else-ifs. A JS value has
                    // a single type, so at most one of the boolean, number and string branches
                    // assigns retVal.
                    if (valReference.IsBoolean())
                    {
                        var value = valReference.AsBoolean();

                        retVal = new DomainProperty<bool>
                        {
                            Value = value,
                            IsVisible = isVisible,
                            LocalizationKey = localizationKey,
                            LabelLocalizationKey = labelLocalizationKey,
                            Unit = unit
                        };
                    }

                    // JS numbers arrive as double. The factor defaults to 1 and is stored on the
                    // property beside the raw value; it is not applied to the value here.
                    if (valReference.IsNumber())
                    {
                        var value = valReference.AsNumber();
                        decimal factor = 1;

                        if (read.Value?.Factor != null)
                        {
                            factor = new decimal(read.Value.Factor.Value);
                        }

                        // An enum reference takes priority over the data type. The number is cast
                        // to long, so 2.0 becomes 2, and ValueMap is attached as the possible
                        // value keys.
                        if (read.Enums != null && read.Enums.Ref != null)
                        {
                            retVal = new DomainPropertyEnum<long>
                            {
                                Value = (long)value,
                                Factor = factor,
                                IsVisible = isVisible,
                                LocalizationKey = localizationKey,
                                LabelLocalizationKey = labelLocalizationKey,
                                PossibleValuesLocalizationKeys = read.ValueMap,
                                Unit = unit,
                            };
                        }
                        else if (read.Value.DataType == DataType.unixTimestamp_type)
                        {
                            // The number is taken as seconds since the Unix epoch in UTC, and only
                            // the time of day is kept. For example, 90061 is 1970-01-02 01:01:01,
                            // which gives 01:01:01; the date part is dropped.
                            var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                            var date = origin.Add(TimeSpan.FromSeconds(value));

                            retVal = new DomainProperty<TimeSpan>
                            {
                                Value = date.TimeOfDay,
                                Factor = factor,
                                IsVisible = isVisible,
                                LocalizationKey = localizationKey,
                                LabelLocalizationKey = labelLocalizationKey,
                                Unit = unit
                            };
                        }
                        else if (read.Value.DataType == DataType.timeSpanMinutes_type)
                        {
                            // The number is read as minutes, so 90 gives 01:30:00. Fractions are
                            // kept, so 1.5 gives 00:01:30.
                            var timeSpan = TimeSpan.FromMinutes(value);
                            retVal = new DomainProperty<TimeSpan>
                            {
                                Value = timeSpan,
                                Factor = factor,
                                IsVisible = isVisible,
                                LocalizationKey = localizationKey,
                                LabelLocalizationKey = labelLocalizationKey,
                                Unit = unit
                            };
                        }
                        else
                        {
                            // Any other numeric data type keeps the raw double.
                            retVal = new DomainProperty<double>
                            {
                                Value = value,
                                Factor = factor,
                                IsVisible = isVisible,
                                LocalizationKey = localizationKey,
                                LabelLocalizationKey = labelLocalizationKey,
                                Unit = unit
                            };
                        }
                    }

                    // Without a value section there is no data type to read an object by.
                    if (valReference.IsObject() && read.Value != null)
                    {
                        // The JS object is converted to a CLR object. GetDomainPropertyList then
                        // casts it to a List of the element type chosen by the data type below.
                        var currentObject = valReference.ToObject();

                        // When a valid-element-count reference is set, it is executed as a script.
                        // A null here tells GetDomainPropertyList to keep the whole list.
                        var refNumberValidElements = read.Value.NumberValidElementsRef != null
                            ? engine.Execute($"{read.Value.NumberValidElementsRef}").GetCompletionValue()
                            : null;

                        // The plain and enum variants of each unsigned array type map to the same
                        // element type; an unlisted data type leaves retVal null.
                        switch (read.Value.DataType)
                        {
                            case DataType.au8_type:
                            case DataType.ae8_type:
                                retVal = GetDomainPropertyList<byte>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                            case DataType.as8_type:
                                retVal = GetDomainPropertyList<sbyte>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                            case DataType.au16_type:
                            case DataType.ae16_type:
                                retVal = GetDomainPropertyList<ushort>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                            case DataType.as16_type:
                                retVal = GetDomainPropertyList<short>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                            case DataType.au32_type:
                            case DataType.ae32_type:
                                retVal = GetDomainPropertyList<uint>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                            case DataType.as32_type:
                                retVal = GetDomainPropertyList<int>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                            case DataType.au64_type:
                            case DataType.ae64_type:
                                retVal = GetDomainPropertyList<ulong>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                            case DataType.as64_type:
                                retVal = GetDomainPropertyList<long>(currentObject, isVisible, localizationKey, labelLocalizationKey, refNumberValidElements);
                                break;
                        }
                    }
                    // Strings are passed through unchanged, with the shared localization key and
                    // unit.
                    if (valReference.IsString())
                    {
                        var value = valReference.AsString();

                        retVal = new DomainProperty<string>
                        {
                            Value = value,
                            IsVisible = isVisible,
                            LocalizationKey = localizationKey,
                            LabelLocalizationKey = labelLocalizationKey,
                            Unit = unit
                        };
                    }
                }
                else if (read?.Value != null)
                {
                    // With no usable reference but a value section present, the value definition
                    // itself is converted, carrying the computed visibility.
                    retVal = AppSpecDomainConvert.ToDomainProperty(read.Value, isVisible);
                }

                // Only the non-time path reaches this log line. It records the result even when
                // retVal is still null.
                LogService.Instance.Info("AppSpecReadPropertyUtil", $"READ: {propertyName} | evaluated to domain property '{retVal}'");

            }

            // A null retVal becomes an empty object property that still carries the visibility.
            // This happens, for example, for an object with an unlisted data type, or when there
            // is neither a reference nor a value section.
            return retVal ?? new DomainProperty<object>() { IsVisible = isVisible};
        }

        /// <summary>
        /// Gets the time value.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="engine">The engine.</param>
        private static int GetTimeValue(TimeDefinition time, Engine engine)
        {
            // The result stays 0 unless a reference yields a number or an array. Reference is
            // preferred over TransformerReference, and whichever is used is executed as a script.
            var retVal = 0;

            JsValue refVal = null;
            if (time.Reference != null)
            {
                refVal = engine.Execute($"{time.Reference}").GetCompletionValue();
            }
            else if (time.TransformerReference != null)
            {
                refVal = engine.Execute($"{time.TransformerReference}").GetCompletionValue();
            }

            if (refVal?.IsNumber() == true)
            {
                // The cast truncates toward zero, so 2.9 gives 2.
                retVal = (int)refVal.AsNumber();
            }
            else if (refVal?.IsArray() == true)
            {
                // For arrays, the element at ArrayIndex is read by its string key, so index 2
                // reads key "2". The element's number is then truncated the same way.
                retVal = (int) refVal.AsArray().Get(time.ArrayIndex.ToString()).AsNumber();
            }

            return retVal;
        }

        /// <summary>
        /// Evaluates the reference of the enums and value section. The enums reference must be evaluated first.
        /// </summary>
        /// <param name="read">The read.</param>
        /// <param name="engine">The current instance of the JS engine.</param>
        private static JsValue EvaluateReadReference(Read read, Engine engine)
        {
            // The first non-null reference wins, in the order enums transformer, enums ref, value
            // ref, value transformer. Each is passed to GetValue rather than executed like the
            // condition scripts.
            if (read?.Enums?.TransformerRef != null)
            {
                // evaluate enums transformer ref
                return engine.GetValue($"{read.Enums.TransformerRef}");
            }
            if (read?.Enums?.Ref != null)
            {
                // evaluate enums ref
                return engine.GetValue($"{read.Enums.Ref}");
            }
            if (read?.Value?.Ref != null)
            {
                // evaluate value ref
                return engine.GetValue($"{read.Value.Ref}");
            }
            if (read?.Value?.TransformerRef != null)
            {
                // evaluate value transformer ref
                return engine.GetValue($"{read.Value.TransformerRef}");
            }
            // Undefined makes ReadValue skip the type dispatch and fall back to the value section
            // or an empty property.
            return JsValue.Undefined;
        }

        /// <summary>
        /// Gets the domain property list.
        /// </summary>
        /// <param name="currentObject">The current object.</param>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        /// <param name="valueLocalizationKey">The value localization key.</param>
        /// <param name="labelLocalizationKey">The label localization key.</param>
        /// <param name="numberValidElementsValue">The number valid elements value.</param>
        private static IDomainProperty GetDomainPropertyList<T>(object currentObject, bool isVisible, string valueLocalizationKey, string labelLocalizationKey, JsValue numberValidElementsValue)
        {
            // Without a count, the converted list is used as it is. With a count, Take keeps the
            // leading elements: a count of 3 on five elements keeps the first three, and a count
            // above the length keeps all of them.
            if (numberValidElementsValue == null)
            {
                return new DomainProperty<List<T>>
                {
                    Value = (List<T>)currentObject,
                    IsVisible = isVisible,
                    LocalizationKey = valueLocalizationKey,
                    LabelLocalizationKey = labelLocalizationKey
                };
            }

            // The count is truncated to int, and zero or a negative count yields an empty list.
            // Neither branch sets a unit or factor on the list property.
            return new DomainProperty<List<T>>
            {
                Value = ((List<T>)currentObject).Take((int)numberValidElementsValue.AsNumber()).ToList(),
                IsVisible = isVisible,
                LocalizationKey = valueLocalizationKey,
                LabelLocalizationKey = labelLocalizationKey
            };
        }
    }
}
