using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    /// <summary>
    /// Word forms for the CLDR plural categories. Only "other" is required, since CLDR defines
    /// "other" for every language; each remaining form stays null when missing.
    /// </summary>
    public class PluralForms
    {
		[JsonProperty("few")]
		public string Few { get; set; }

		[JsonProperty("many")]
        public string Many { get; set; }

		[JsonProperty("one")]
		public string One { get; set; }

		[JsonProperty("other"), JsonRequired]
		public string Other { get; set; }

		[JsonProperty("two")]
		public string Two { get; set; }

		[JsonProperty("zero")]
		public string Zero { get; set; }
	}
}
