/*
 * Names a protocol version by ordinal and name. Reference starts as "protocolVersion", so every
 * serialized instance carries that ref unless it is set or read in.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [JsonObject("ProtocolVersion")]
    [DebuggerStepThrough]
    public class ProtocolVersionDto
    {
        [JsonProperty("ordinal")]
        public int Ordinal { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("ref")]
        public string Reference { get; set; } = "protocolVersion";
    }
}
