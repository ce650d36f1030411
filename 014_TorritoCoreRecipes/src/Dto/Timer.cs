using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Timer with a required id and an optional name and duration.
    /// </summary>
    public class Timer
    {
        [JsonProperty("id"), JsonRequired]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Not nullable, so an absent seconds value reads as 0.
        /// </summary>
        [JsonProperty("seconds")]
        public int Seconds { get; set; }
    }
}
