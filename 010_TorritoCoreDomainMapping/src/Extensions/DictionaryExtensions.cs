/*
 * Lookup helpers on domain-property dictionaries. Each one looks up the key and, if it is found,
 * passes the value and the key's string form to AppSpecDomainConvert.ToType for the requested
 * DomainProperty shape and returns true. On a missing key the out value is set to null and the
 * helper returns false.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Model.Devices;
using System.Collections.Generic;

namespace Torrito.Core.DomainMapping.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Keyed by PropertyName; yields a DomainProperty&lt;T&gt; for any T.
        /// </summary>
        public static bool TryGetDomainProperty<T>(this Dictionary<PropertyName, IDomainProperty> dictionary, PropertyName propertyName,
            out DomainProperty<T> domainProperty)
        {
            IDomainProperty value;
            if (dictionary.TryGetValue(propertyName, out value))
            {
                // True only means the key existed; the out value is whatever ToType returns for
                // it.
                domainProperty = AppSpecDomainConvert.ToType<DomainProperty<T>>(value, $"{propertyName}");
                return true;
            }
            domainProperty = null;
            return false;
        }

        /// <summary>
        /// Same lookup, but the result is a DomainPropertyEnum&lt;T&gt;, so T must be a value type.
        /// </summary>
        public static bool TryGetDomainPropertyEnum<T>(this Dictionary<PropertyName, IDomainProperty> dictionary, PropertyName propertyName,
            out DomainPropertyEnum<T> domainProperty) where T : struct
        {
            IDomainProperty value;
            if (dictionary.TryGetValue(propertyName, out value))
            {
                domainProperty = AppSpecDomainConvert.ToType<DomainPropertyEnum<T>>(value, $"{propertyName}");
                return true;
            }
            domainProperty = null;
            return false;
        }

        /// <summary>
        /// Overload for dictionaries keyed by ActionName; the action name's text goes to the
        /// converter.
        /// </summary>
        public static bool TryGetDomainProperty<T>(this Dictionary<ActionName, IDomainProperty> dictionary, ActionName actionName, out DomainProperty<T> domainProperty)
        {
            IDomainProperty value;
            if (dictionary.TryGetValue(actionName, out value))
            {
                domainProperty = AppSpecDomainConvert.ToType<DomainProperty<T>>(value, $"{actionName}");
                return true;
            }
            domainProperty = null;
            return false;
        }
    }
}
