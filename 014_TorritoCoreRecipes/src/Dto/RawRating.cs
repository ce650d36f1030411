using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Rating breakdown read from the numeric keys "1" through "5"; all five must be present and
	/// not null.
	/// </summary>
	public class RawRating
	{
		[JsonProperty("1"), JsonRequired]
		public int One { get; set; }

		[JsonProperty ("2"), JsonRequired]
		public int Two { get; set; }

		[JsonProperty ("3"), JsonRequired]
		public int Three { get; set; }

		[JsonProperty ("4"), JsonRequired]
		public int Four { get; set; }

		[JsonProperty ("5"), JsonRequired]
		public int Five { get; set; }
	}
}
