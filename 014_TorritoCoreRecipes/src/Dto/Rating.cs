using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Single rating value bound to the JSON key "rating".
	/// </summary>
	public class Rating
	{
		[JsonProperty("rating"), JsonRequired]
		public int RatingNumber { get; set; }
	}
}
