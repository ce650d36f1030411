/*
 * Helpers for Json.NET readers and for enums mapped to strings through EnumMemberAttribute.
 * CreateReaderWithSettingsFrom reads a JToken with a new reader that copies the culture, date,
 * float, depth and multiple-content settings of an existing reader, so a nested parse behaves like
 * the outer one. GetEnumMemberValue and ToEnum convert an enum value to its attribute value and
 * back, each by reflection over the enum's declared members.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Torrito.Core.Recipes.Extensions
{
    public static class JsonNetExtensions
    {
        public static Newtonsoft.Json.JsonReader CreateReaderWithSettingsFrom(
            this Newtonsoft.Json.Linq.JToken self,
            Newtonsoft.Json.JsonReader settingsSource)
        {
            if (self == null)
            {
                throw new ArgumentNullException(nameof(self));
            }

            // self is checked first, and the new reader is created before CopySettings rejects a
            // null settingsSource.
            return CopySettings(settingsSource, self.CreateReader());
        }

        public static Newtonsoft.Json.JsonReader CopySettings(this Newtonsoft.Json.JsonReader source, Newtonsoft.Json.JsonReader target)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            target.Culture = source.Culture;
            target.DateFormatString = source.DateFormatString;
            target.DateParseHandling = source.DateParseHandling;
            target.DateTimeZoneHandling = source.DateTimeZoneHandling;
            target.FloatParseHandling = source.FloatParseHandling;
            // Passes on the remaining depth budget: a source with MaxDepth 64 at Depth 10 gives
            // 54. A null MaxDepth stays null, since nullable subtraction yields null.
            target.MaxDepth = source.MaxDepth - source.Depth;
            target.SupportMultipleContent = source.SupportMultipleContent;

            return target;
        }
    }

    public static class EnumMemberExtensions
    {
        public static string GetEnumMemberValue(this object enumType)
        {
            if (enumType == null)
            {
                throw new ArgumentNullException(nameof(enumType));
            }

            // Matches on ToString, so a value with no single name, such as an undefined number or
            // a combined flags value, finds no member and throws below.
            var member = enumType.GetType()?.GetTypeInfo()?.DeclaredMembers?.SingleOrDefault(i => i.Name == enumType.ToString());

            if (member == null)
            {
                throw new ArgumentException($"Can not find Declared Member with name {enumType.ToString()}");
            }

            var attr = member?.GetCustomAttributes(false)?.OfType<EnumMemberAttribute>()?.FirstOrDefault();

            if (attr == null)
            {
                throw new ArgumentNullException(nameof(attr), "EnumType has no EnumMemberAttribute attribute.");
            }

            return attr.Value;
        }

        public static T ToEnum<T>(this string str)
        {
            var enumType = typeof(T);
            var allNames = Enum.GetNames(enumType);
            foreach (var name in allNames)
            {
                // The string comparison is ordinal and case-sensitive. Members without the
                // attribute yield null, so a null str matches the first of them; a non-enum T
                // throws from Enum.GetNames.
                if (enumType?.GetTypeInfo()?.DeclaredMembers?.FirstOrDefault(i => i.Name == name)?.GetCustomAttribute<EnumMemberAttribute>(true)?.Value == str)
                {
                    var value = Enum.Parse(enumType, name);
                    return (T)value;
                }
            }

            throw new ArgumentException($"Can not found Enum for string {str}.");
        }
    }
}
