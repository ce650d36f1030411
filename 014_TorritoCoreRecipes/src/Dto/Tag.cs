using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Abstract base for tags; reading it needs TagJsonConverter, which picks a concrete subclass.
    /// </summary>
    public abstract class Tag
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Also filled from the same "type" value the converter uses to choose the subclass.
        /// </summary>
        [JsonProperty("type")]
        public TagType Type { get; set; }
    }
}
