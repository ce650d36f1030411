using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Slideshow item; imageUri is required, and tag, targetUri and title are optional.
    /// </summary>
    public class SlideshowElement
    {
        [JsonProperty ("imageUri"), JsonRequired]
        public string ImageUri { get; set; }

        /// <summary>
        /// Declared as the concrete CommonTag, so it is read directly without a type lookup.
        /// </summary>
        [JsonProperty("tag")]
        public CommonTag Tag { get; set; }

        [JsonProperty("targetUri")]
        public string TargetUri { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
