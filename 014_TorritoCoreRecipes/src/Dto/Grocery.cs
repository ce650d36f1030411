/*
 * Grocery read from JSON; JsonRequired makes Json.NET reject input where id or name is absent or
 * null, while comment and unit are optional.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	public class Grocery
	{
		[JsonProperty ("comment")]
		public string Comment { get; set; }

		[JsonProperty("id"), JsonRequired]
		public string Id { get; set; }

		[JsonProperty("name"), JsonRequired]
		public PluralForms Name { get; set; }

	    [JsonProperty("unit")]
		public PluralForms Unit { get; set; }
	}
}
