/*
 * One duration of a recipe: its type, whether it is primary, a title, a unit with plural forms and
 * a numeric value. Every field is Required.Always, so a JSON object missing any of them, or
 * holding null for one, fails to deserialize.
 */
namespace Torrito.Core.Recipes.Dto
{
    using Newtonsoft.Json;

    public class Duration
    {
        [JsonProperty("durationType", Required = Required.Always)]
        public DurationType DurationType { get; set; }

        [JsonProperty("isPrimary", Required = Required.Always)]
        public bool IsPrimary { get; set; }

        [JsonProperty("title", Required = Required.Always)]
        public string Title { get; set; }

        [JsonProperty("unit", Required = Required.Always)]
        public PluralForms Unit { get; set; }

        [JsonProperty("value", Required = Required.Always)]
        public float Value { get; set; }
    }
}
