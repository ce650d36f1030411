using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Rating data: the required raw breakdown plus an optional user value.
	/// </summary>
	public class Ratings
	{
		[JsonProperty("raw"), JsonRequired]
		public RawRating Raw { get; set; }

		[JsonProperty("user")]
		public int? User { get; set; }
	}
}
