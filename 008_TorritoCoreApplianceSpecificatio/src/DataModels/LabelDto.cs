/*
 * Holds a label's reference text and a list of conditional reference texts, mapped to the JSON
 * keys refText and conditionalRefText.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Diagnostics;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [DebuggerStepThrough()]
    [JsonObject("Label")]
    public partial class LabelDto 
    {
        [JsonProperty("refText")]
        public ReferenceTextDto ReferenceText { get; set; }

        [JsonProperty("conditionalRefText")]
        public List<ConditionalReferenceTextDto> ConditionalRefText { get; set; } = new List<ConditionalReferenceTextDto>();
    }
}
