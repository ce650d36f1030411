using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Request body carrying one required fabNr string.
    /// </summary>
    public class ProgramRequestDto
    {
        [JsonProperty("fabNr"), JsonRequired]
        public string FabNr { get; set; }
    }
}
