/*
 * Reads values from IDomainProperty instances whose concrete type is a closed DomainProperty<T> or
 * DomainPropertyEnum<T>, using reflection so callers need not know T. Each method checks the
 * generic type definition, fetches a property by its name string, and falls back to a default
 * (null, "domainBase", 1 or Unit.none) when the type does not match. The three possible-value
 * readers skip the type check and rely on the property name alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.Model.Devices
{
    public static class DomainBaseExtension
    {
        /// <summary>
        /// Returns the boxed Value. For DomainPropertyEnum only the bool and long closed types are
        /// read, so DomainPropertyEnum&lt;int&gt;, for example, yields null.
        /// GetGenericTypeDefinition throws InvalidOperationException when the runtime type is not
        /// generic, so a non-generic implementation of the interface cannot be passed to the
        /// type-checking methods here.
        /// </summary>
        public static Object GetDomainValue(this IDomainProperty domainBase)
        {
            var type = domainBase.GetType();
            // if generic type
            if (type.GetGenericTypeDefinition() == typeof(DomainPropertyEnum<>))
            {
                if (typeof(DomainPropertyEnum<bool>) == type)
                return type.GetRuntimeProperty("Value").GetValue(domainBase);
                if (typeof(DomainPropertyEnum<long>) == type)
                    return type.GetRuntimeProperty("Value").GetValue(domainBase);
            }
            else if (type.GetGenericTypeDefinition() == typeof(DomainProperty<>))
            {
                return type.GetRuntimeProperty("Value").GetValue(domainBase);
            }
            return null;
        }

        public static string GetLocalizationKey(this IDomainProperty domainBase)
        {
            Object value = null;

            var type = domainBase.GetType();
            // if generic type
            if (type.GetGenericTypeDefinition() == typeof(DomainPropertyEnum<>))
            {
                value = type.GetRuntimeProperty("LocalizationKey").GetValue(domainBase);
            }

            if (type.GetGenericTypeDefinition() == typeof (DomainProperty<>))
            {
                value = type.GetRuntimeProperty("LocalizationKey").GetValue(domainBase);
            }

            // When no key was found, the literal text "domainBase" is returned instead of null.
            if (value == null)
                return "domainBase";
            else
                return value.ToString();
        }

        public static decimal GetFactor(this IDomainProperty domainBase)
        {
            decimal factor = 1;
            var type = domainBase.GetType();

            if (type.GetGenericTypeDefinition() == typeof(DomainProperty<>))
            {
                // The unboxing cast needs Factor to be declared exactly as decimal; a boxed double
                // or int would throw InvalidCastException. Enum properties keep the factor 1.
                factor = (decimal)type.GetRuntimeProperty("Factor").GetValue(domainBase);
            }
            return factor;
        }

        public static Unit GetUnit(this IDomainProperty domainBase)
        {
            Unit unit = Unit.none;
            var type = domainBase.GetType();

            if (type.GetGenericTypeDefinition() == typeof(DomainProperty<>))
            {
                unit = (Unit) type.GetRuntimeProperty("Unit").GetValue(domainBase);
            }
            return unit;
        }

        public static IList<T> GetPossibleValues<T>(this IDomainProperty domainBase)
        {
            // The property is looked up by name only, with no generic-type check, so
            // DomainPropertyEnum and DomainProperty both work if they expose PossibleValues.
            return  domainBase.GetType().GetRuntimeProperty("PossibleValues").GetValue(domainBase).ToList<T>();
        }

        public static IDictionary<T, string> GetPossibleValuesLocalizationKeys<T>(this IDomainProperty domainBase)
        {
            return domainBase.GetType().GetRuntimeProperty("PossibleValuesLocalizationKeys").GetValue(domainBase).ToDictionary<T, string>();
        }

        public static IDictionary<object, string> GetPossibleObjectsLocalizationKeys(this IDomainProperty domainBase)
        {
            // Same lookup as GetPossibleValuesLocalizationKeys with object as the key type, for
            // callers that do not know T.
            return domainBase.GetType().GetRuntimeProperty("PossibleValuesLocalizationKeys").GetValue(domainBase).ToDictionary<object, string>();
        }
    }
}
