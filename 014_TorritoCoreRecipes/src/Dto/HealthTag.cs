/*
 * Tag subclass for TagType.Health, which adds required comment and Name values plus an optional
 * icon and nullable sort order; the key for Name is written with a capital N.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    public class HealthTag : Tag
    {
        [JsonProperty("comment"), JsonRequired]
        public string Comment { get; set; }

        [JsonProperty("icon")]
        public string Icon { get; set; }

        [JsonProperty("Name"), JsonRequired]
        public string Name { get; set; }

        [JsonProperty("sortOrder")]
        public int? SortOrder { get; set; }
    }
}
