/*
 * Names who created a recipe. The EnumMember strings are the exact JSON values, and
 * CreatorEnumStringConverter maps any other string to Unknown.
 */
using Torrito.Core.Recipes.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Torrito.Core.Recipes.Dto
{
    [JsonConverter(typeof(CreatorEnumStringConverter))]
    public enum CreatorType
    {
        [EnumMember(Value = "Torrito & Cie. KG")]
        Torrito,
        [EnumMember(Value = "Kitchen Stories")]
        KitchenStories,
        [EnumMember]
        Unknown
    }
}
