/*
 * Classifies tags as health, common or hidden. StringEnumConverter handles them through the
 * lowercase EnumMember strings shown.
 */
using System.Runtime.Serialization;
using Torrito.Core.Recipes.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.Recipes.Dto
{
    [JsonConverter(typeof (StringEnumConverter))]
    public enum TagType
    {
        [EnumMember(Value = "health")]
        Health,
        [EnumMember(Value = "common")]
        Common,
        [EnumMember(Value = "hidden")]
        Hidden
    }
}
