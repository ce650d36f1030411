using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Set of paging links; first and last must be present and not null, while next and prev may be
	/// missing or null.
	/// </summary>
	public class Links
	{
		[JsonProperty("first"), JsonRequired]
		public string First { get; set; }

		[JsonProperty("last"), JsonRequired]
		public string Last { get; set; }

		[JsonProperty("next")]
		public string Next { get; set; }

		/// <summary>
		/// Bound to the JSON key "prev" even though the property is named Previous.
		/// </summary>
		[JsonProperty("prev")]
		public string Previous { get; set; }
	}
}
