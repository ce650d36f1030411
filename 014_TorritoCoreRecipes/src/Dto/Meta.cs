using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Paging metadata read from JSON; count, page and pages are required, and the match counts are
	/// nullable and stay null when absent.
	/// </summary>
	public class Meta
	{
		[JsonProperty("count"), JsonRequired]
		public int Count { get; set; }

		[JsonProperty("page"), JsonRequired]
		public int Page { get; set; }

		[JsonProperty("pages"), JsonRequired]
		public int Pages { get; set; }

		/// <summary>
		/// The key uses snake case, unlike the camel-case keys used elsewhere.
		/// </summary>
		[JsonProperty("perfect_matches")]
		public int? PerfectMatches { get; set; }

		[JsonProperty("partial_matches")]
		public int? PartialMatches { get; set; }
	}
}
