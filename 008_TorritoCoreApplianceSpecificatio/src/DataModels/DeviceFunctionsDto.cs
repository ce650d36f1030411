/*
 * Holds a device's function set in JSON form: a byte order and lists of variables, transformers,
 * properties, actions and complex apps. Each list starts empty, so a missing key leaves an empty
 * list rather than null. StringEnumConverter writes the byte order as its name.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [JsonObject("DeviceFunctions")]
    [DebuggerStepThrough]
    public class DeviceFunctionsDto
    {
        [JsonProperty("byteOrder")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ByteOrder ByteOrder { get; set; }

        /// <summary>
        /// This follows Json.NET's Specified pattern. When the flag is false, byteOrder is left out
        /// of the output, and reading the key sets it true. This is how an absent ByteOrder is told
        /// apart from default(ByteOrder).
        /// </summary>
        [JsonIgnore]
        public bool ByteOrderSpecified { get; set; }

        [JsonProperty("variables")]
        public List<VariableDto> Variables { get; set; } = new List<VariableDto>();

        [JsonProperty("transformers")]
        public List<TransformerDto> Transformers { get; set; } = new List<TransformerDto>();

        [JsonProperty("properties")]
        public List<PropertyDto> Properties { get; set; } = new List<PropertyDto>();

        [JsonProperty("actions")]
        public List<ActionDto> Actions { get; set; } = new List<ActionDto>();

        [JsonProperty("complexApps")]
        public List<ComplexAppDto> ComplexApps { get; set; } = new List<ComplexAppDto>();
    }
}
