using Newtonsoft.Json;
using Torrito.Core.Recipes.Converters;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Shortened recipe used in lists and purchase lists. Every field except isFavorite is
    /// required, so an entry missing any of them fails deserialization.
    /// </summary>
    public class RecipeShrinkedContent : ICommonRecipe
    {
        [JsonProperty("creator"), JsonRequired()]
        public CreatorType Creator { get; set; }

        [JsonProperty("durations"), JsonRequired()]
        public Duration[] Durations { get; set; }

        [JsonProperty("id"), JsonRequired()]
        public string Id { get; set; }

        [JsonProperty("isFavorite")]
        public bool? IsFavorite { get; set; }

        [JsonProperty("mainTagId"), JsonRequired()]
        public string MainTagId { get; set; }

        [JsonProperty("ratings"), JsonRequired()]
        public Ratings Ratings { get; set; }

        [JsonProperty("releaseDate"), JsonRequired()]
        public string ReleaseDate { get; set; }

        /// <summary>
        /// Each tag element goes through TagJsonConverter, which picks its subclass from the
        /// element's type value.
        /// </summary>
        [JsonProperty("tags", ItemConverterType = typeof(TagJsonConverter)), JsonRequired()]
        public Tag[] Tags { get; set; }

        /// <summary>
        /// Bound to the camel-case key "thumbnailImage".
        /// </summary>
        [JsonProperty("thumbnailImage"), JsonRequired()]
        public string ThumbnailImage { get; set; }

        [JsonProperty("title"), JsonRequired()]
        public string Title { get; set; }

        /// <summary>
        /// Each video element goes through VideoJsonConverter, which is also set on the Video
        /// class.
        /// </summary>
        [JsonProperty("videos", ItemConverterType = typeof(VideoJsonConverter)), JsonRequired()]
        public Video[] Videos { get; set; }
    }
}
