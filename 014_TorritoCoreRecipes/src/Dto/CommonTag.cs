/*
 * A tag with display color, icon, sort order and optional inspiration image, name and order. Only
 * Name is required, and it is read from the capitalized "Name" key, unlike the camel-case keys
 * around it.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    public class CommonTag : Tag
    {
        [JsonProperty("color")]
        public string Color { get; set; }
        [JsonProperty("icon")]
        public string Icon { get; set; }
        [JsonProperty("inspirationImage")]
        public string CategoryImage { get; set; }
        [JsonProperty("inspirationName")]
        public string CategoryName { get; set; }
        [JsonProperty("inspirationOrder")]
        public int? CategoryOrder { get; set; }
        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }
        [JsonProperty("sortOrder")]
        public int? SortOrder { get; set; }
    }
}
