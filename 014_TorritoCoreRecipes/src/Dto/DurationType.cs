/*
 * Names the kinds of recipe duration. StringEnumConverter writes and reads them as the lowercase
 * EnumMember strings, and a string not listed here fails deserialization.
 */
using System.Runtime.Serialization;
using Torrito.Core.Recipes.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.Recipes.Dto
{
    [JsonConverter(typeof (StringEnumConverter))]
    public enum DurationType
    {
      [EnumMember(Value = "overall")]
        Overall,
      [EnumMember(Value = "preparation")]
        Preparation,
      [EnumMember(Value = "cooking")]
        Cooking,
      [EnumMember(Value = "resting")]
        Resting,
      [EnumMember(Value = "misc")]
        Misc
    }
}
