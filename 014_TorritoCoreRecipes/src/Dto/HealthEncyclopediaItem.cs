/*
 * Health encyclopedia entries and a wrapper holding their list; title and description must be
 * present and not null, while tagId and image may be missing.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	public class HealthEncyclopediaItem
	{
		[JsonProperty("title"), JsonRequired]
		public string Title { get; set; }
		[JsonProperty("tagId")]
		public string TagId { get; set; }
		[JsonProperty("description"), JsonRequired]
		public string Description { get; set; }
		[JsonProperty("image")]
		public string Image { get; set; }
	}

	/// <summary>
	/// Items has no JsonProperty, so Json.NET binds it by member name, and on reading also accepts
	/// a key differing only in case.
	/// </summary>
	public class ListOfHealthEncyclopediaResponse
	{
		public System.Collections.Generic.List<HealthEncyclopediaItem> Items { get; set; }
	}
}
