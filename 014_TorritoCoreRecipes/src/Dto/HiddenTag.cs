using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Tag subclass for TagType.Hidden, adding only an optional name.
    /// </summary>
    public class HiddenTag : Tag
    {
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
