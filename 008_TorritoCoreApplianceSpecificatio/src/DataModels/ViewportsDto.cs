/*
 * Groups viewport entries into four named JSON lists: thirdParty, overview, details and settings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Diagnostics;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    [DebuggerStepThrough()]
    [JsonObject("ViewPorts")]
    public partial class ViewportsDto
    {
        /// <summary>
        /// Each list starts empty, so a key absent from the JSON deserializes to an empty list, not
        /// null.
        /// </summary>
        [JsonProperty("thirdParty")]
        public List<ViewportDto> ThirdParty { get; set; } = new List<ViewportDto>();

        [JsonProperty("overview")]
        public List<ViewportDto> Overview { get; set; } = new List<ViewportDto>();

        [JsonProperty("details")]
        public List<ViewportDto> Details { get; set; } = new List<ViewportDto>();

        [JsonProperty("settings")]
        public List<ViewportDto> Settings { get; set; } = new List<ViewportDto>();
    }
}
