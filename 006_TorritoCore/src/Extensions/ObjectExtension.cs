using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Converters from loosely typed collections to typed ones.
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// Converts IList object to list of a given type.
        /// </summary>
        /// <typeparam name="TValue">The generic type we want to cast the list to.</typeparam>
        /// <param name="obj">The object which must be a IList.</param>
        /// <returns>The list object casted to the target type.</returns>
        public static IList<TValue> ToList<TValue>(this object obj)
        {
            List<TValue> result = new List<TValue>();

            // Anything that is not an IList, including null, gives an empty list rather than an
            // error.
            IList ilist = obj as IList;
            if (ilist != null)
            {
                foreach (object value in ilist)
                {
                    // Each element goes through ToType, so a single element that cannot be
                    // converted aborts the whole conversion.
                    result.Add(ToType<TValue>(value));
                }
            }

            return result;
        }

        /// <summary>
        /// Converts IDictionary object to dictionary of a given type.
        /// </summary>
        /// <typeparam name="TKey">The generic key type we want to cast the list to.</typeparam>
        /// <typeparam name="TValue">The generic value type we want to cast the list to.</typeparam>
        /// <param name="obj">The object which must be a IDictionary.</param>
        /// <returns>The dictionary object casted to the target type.</returns>
        public static IDictionary<TKey, TValue> ToDictionary<TKey, TValue>(this object obj)
        {
            Dictionary<TKey, TValue> result = new Dictionary<TKey, TValue>();

            IDictionary dictionary = obj as IDictionary;
            if (dictionary != null)
            {
                foreach (DictionaryEntry value in dictionary)
                {
                    // Add throws if two source keys convert to the same TKey, for example "1" and
                    // 1 as int.
                    result.Add(ToType<TKey>(value.Key), ToType<TValue>(value.Value));
                }
            }

            return result;
        }

        /// <summary>
        /// Cast an object to a given generic type.
        /// </summary>
        /// <typeparam name="T">The generic target type.</typeparam>
        /// <param name="obj">The object to cast to the target type.</param>
        /// <returns>The object casted to the target.</returns>
        /// <exception cref="InvalidCastException"/>
        /// <exception cref="FormatException"/>
        /// <exception cref="OverflowException"/>
        /// <exception cref="ArgumentNullException"/>
        public static T ToType<T>(this object obj)
        {
            // Nullable<T> is unwrapped so the value converts to the underlying type. A null obj
            // for a value type still throws.
            Type type = Nullable.GetUnderlyingType(typeof (T)) ?? typeof (T);
            if (type.GetTypeInfo().IsEnum)
            {
                // Enums go through Int64, so numeric or numeric-string inputs map to their values.
                // Enum names are not parsed.
                object newObject = Convert.ChangeType(obj, typeof(Int64), CultureInfo.InvariantCulture);
                return (T)Enum.ToObject(type, newObject);
            }
            else
                return (T)Convert.ChangeType(obj, type, CultureInfo.InvariantCulture);
        }
    }
}
