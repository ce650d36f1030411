/*
 * Wraps a list of 64-bit material numbers with a ref string. The ref starts as "materialNumbers"
 * and is replaced only when the JSON carries its own ref.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [JsonObject("MaterialNumbers")]
    [DebuggerStepThrough]
    public class MaterialNumbersDto
    {
        [JsonProperty("items")]
        public List<long> Items { get; set; } = new List<long>();

        [JsonProperty("ref")]
        public string Reference { get; set; } = "materialNumbers";
    }
}
