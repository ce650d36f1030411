using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Concrete Video that adds an optional description to the base fields.
    /// </summary>
    public class HowToVideo : Video
    {
        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
