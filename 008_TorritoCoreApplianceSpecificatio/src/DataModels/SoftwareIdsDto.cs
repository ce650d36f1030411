/*
 * Wraps a list of unsigned software ids with a ref string defaulting to "softwareIds". A negative
 * or too-large number in items fails to convert to uint during deserialization.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [JsonObject("SoftwareIds")]
    [DebuggerStepThrough]
    public class SoftwareIdsDto
    {
        [JsonProperty("items")]
        public List<uint> Items { get; set; } = new List<uint>();

        [JsonProperty("ref")]
        public string Reference { get; set; } = "softwareIds";
    }
}
