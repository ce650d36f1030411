/*
 * Identifies a device type by ordinal and name. Its ref string defaults to "torritoDeviceType",
 * and a ref key in the input replaces it.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [JsonObject("TorritoDeviceType")]
    [DebuggerStepThrough]
    public class TorritoDeviceTypeDto
    {
        [JsonProperty("ordinal")]
        public int Ordinal { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("ref")]
        public string Reference { get; set; } = "torritoDeviceType";
    }
}
