/*
 * Selects the kind of video. VideoJsonConverter maps each value to its concrete class.
 */
using System.Runtime.Serialization;
using Torrito.Core.Recipes.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.Recipes.Dto
{
    [JsonConverter(typeof (StringEnumConverter))]
    public enum VideoType
    {
        [EnumMember(Value = "recipe")]
        Recipe,
        /// <summary>
        /// The name spells out the dash because "how-to" cannot be a C# identifier.
        /// </summary>
        [EnumMember(Value = "how-to")]
        How_dash_To
    }
}
