using Torrito.Core.Recipes.Converters;
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Abstract base for videos. The class-level JsonConverter makes Json.NET read every Video
    /// through VideoJsonConverter, since an abstract type cannot be created directly. Id, preview
    /// image, length, title and type are required.
    /// </summary>
    [JsonConverter(typeof(VideoJsonConverter))]
    public abstract class Video
    {
        [JsonProperty("id"), JsonRequired]
        public string Id { get; set; }

        [JsonProperty("previewImage"), JsonRequired]
        public string PreviewImage { get; set; }

        /// <summary>
        /// Stored as a float, so lengths with fractional seconds are kept.
        /// </summary>
        [JsonProperty("seconds"), JsonRequired]
        public float Seconds { get; set; }

        [JsonProperty("title"), JsonRequired]
        public string Title { get; set; }

        [JsonProperty("type"), JsonRequired]
        public VideoType Type { get; set; }

        /// <summary>
        /// Bound to the JSON key "video" and optional.
        /// </summary>
        [JsonProperty("video")]
        public string VideoUri { get; set; }
    }
}
