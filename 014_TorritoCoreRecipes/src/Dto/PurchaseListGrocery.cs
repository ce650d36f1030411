using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Grocery entry in a purchase list; blsKey and grocery are required, while checkedAt and the
	/// quantity range are optional.
	/// </summary>
	public class PurchaseListGrocery
	{
		[JsonProperty("blsKey"), JsonRequired]
		public string BlsKey { get; set; }

		/// <summary>
		/// Kept as a raw string, so no date parsing happens during deserialization.
		/// </summary>
		[JsonProperty("checkedAt")]
		public string CheckedAt { get; set; }

		[JsonProperty("grocery"), JsonRequired]
		public Grocery Grocery { get; set; }

		[JsonProperty("quantity")]
		public float? Quantity { get; set; }

		[JsonProperty("quantityUpTo")]
		public float? QuantityUpTo { get; set; }
	}
}
