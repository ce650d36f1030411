/*
 * Reads CreatorType values from JSON: only a string exactly equal to the EnumMember value of
 * KitchenStories or Torrito goes to the base StringEnumConverter. Any other string, a null value
 * or an unlisted name returns CreatorType.Unknown.
 */
using System;
using Torrito.Core.Recipes.Dto;
using Torrito.Core.Recipes.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.Recipes.Converters
{
    /// <summary>
    /// Converter for deserializing <see cref="CreatorType"/> enums that may have suffixes added like (RS).
    /// </summary>
    public class CreatorEnumStringConverter : StringEnumConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The == comparison is ordinal and case-sensitive, so text with an added suffix never
            // matches and falls through to Unknown.
            if (reader.Value?.ToString() == CreatorType.KitchenStories.GetEnumMemberValue() ||
                reader.Value?.ToString() == CreatorType.Torrito.GetEnumMemberValue())
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            return CreatorType.Unknown;
        }
    }
}
