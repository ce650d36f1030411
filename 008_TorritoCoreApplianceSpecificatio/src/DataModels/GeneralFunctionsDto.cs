/*
 * Has the same JSON shape as DeviceFunctionsDto minus the transformers list: a byte order plus
 * variables, properties, actions and complex apps, each starting as an empty list.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [JsonObject("GeneralFunctions")]
    [DebuggerStepThrough]
    public class GeneralFunctionsDto
    {
        [JsonProperty("byteOrder")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ByteOrder ByteOrder { get; set; }

        /// <summary>
        /// When false, byteOrder is left out on serialization; reading a byteOrder key sets it
        /// true.
        /// </summary>
        [JsonIgnore]
        public bool ByteOrderSpecified { get; set; }

        [JsonProperty("variables")]
        public List<VariableDto> Variables { get; set; } = new List<VariableDto>();

        [JsonProperty("properties")]
        public List<PropertyDto> Properties { get; set; } = new List<PropertyDto>();

        [JsonProperty("actions")]
        public List<ActionDto> Actions { get; set; } = new List<ActionDto>();

        [JsonProperty("complexApps")]
        public List<ComplexAppDto> ComplexApps { get; set; } = new List<ComplexAppDto>();
    }
}
