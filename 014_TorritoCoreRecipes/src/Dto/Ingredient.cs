using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Recipe ingredient pairing a required grocery and id with an optional quantity, or a range
	/// when quantityUpTo is present.
	/// </summary>
	public class Ingredient
	{
		[JsonProperty ("grocery"), JsonRequired]
		public Grocery Grocery { get; set; }

		[JsonProperty("id"), JsonRequired]
		public string Id { get; set; }

		/// <summary>
		/// Nullable, so an absent or null quantity stays null and is not read as zero.
		/// </summary>
		[JsonProperty("quantity")]
		public float? Quantity { get; set; }

		[JsonProperty("quantityUpTo")]
		public float? QuantityUpTo { get; set; }
	}
}
