/*
 * Grades a search match as perfect or partial. StringEnumConverter uses the lowercase EnumMember
 * strings.
 */
using System.Runtime.Serialization;
using Torrito.Core.Recipes.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.Recipes.Dto
{
    [JsonConverter(typeof (StringEnumConverter))]
    public enum MatchType
    {
        [EnumMember(Value = "perfect")]
        Perfect,
        [EnumMember(Value = "partial")]
        Partial,
    }
}
