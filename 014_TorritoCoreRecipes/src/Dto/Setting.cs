using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Setting entry in which isPrimary and the text array are required and every other field is an
    /// optional string.
    /// </summary>
    public class Setting
    {
        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("deviceType")]
        public string DeviceType { get; set; }

        [JsonProperty("isPrimary"), JsonRequired]
        public bool IsPrimary { get; set; }

        [JsonProperty("program")]
        public string Program { get; set; }

        /// <summary>
        /// Must be present and not null, although the array may be empty.
        /// </summary>
        [JsonProperty("text"), JsonRequired]
        public string[] Text { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
