/*
 * JSON shape of a viewport with a name and a function type. StringEnumConverter reads and writes
 * the type as the name of the enum member.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [DebuggerStepThrough]
    [JsonObject("ViewPort")]
    public class ViewportDto
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DeviceFunctionType Type { get; set; }
    }
}
