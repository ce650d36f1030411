/*
 * Provides type-compatibility checks through TypeInfo, with two generic shorthands that both route
 * into one null-checked method.
 */
using System;
using System.Reflection;

namespace Torrito.Core.Extensions
{
    public static class TypeExtensions
    {
        public static bool IsAssignableFrom(this Type self, Type other)
        {
            if (self == null)
                throw new ArgumentNullException("self");
            if (other == null)
                throw new ArgumentNullException("other");

            TypeInfo selfTypeInfo = self.GetTypeInfo();
            TypeInfo otherTypeInfo = other.GetTypeInfo();

            // True when a value of type other can be stored in a variable of type self, for
            // example object from string.
            return selfTypeInfo.IsAssignableFrom(otherTypeInfo);
        }

        public static bool IsAssignableFrom<TOther>(this Type self)
        {
            return IsAssignableFrom(self, typeof(TOther));
        }

        /// <summary>
        /// Swaps the roles and asks whether other can be assigned to TSelf.
        /// </summary>
        public static bool IsAssignableTo<TSelf>(this Type other)
        {
            return IsAssignableFrom(typeof(TSelf), other);
        }
    }
}
