using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Wraps a shortened recipe with its match type for list responses; the recipe is required.
    /// </summary>
    public class RecipeShrinkedContentWithMatchType
    {
        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null is skipped on reading, so MatchType keeps its
        /// default value instead of raising an error.
        /// </summary>
        [JsonProperty ("matchType", NullValueHandling = NullValueHandling.Ignore)]
        public MatchType MatchType { get; set; }

        [JsonProperty("recipe"), JsonRequired()]
        public RecipeShrinkedContent Recipe { get; set; }
    }
}
