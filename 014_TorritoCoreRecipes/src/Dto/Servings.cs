using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Serving information; isScalable, quantity and unit are required, while quantityUpTo is
	/// nullable for a range.
	/// </summary>
	public class Servings
	{
		[JsonProperty ("isScalable"), JsonRequired]
		public bool IsScalable { get; set; }

		[JsonProperty ("quantity"), JsonRequired]
		public float Quantity { get; set; }

		[JsonProperty("quantityUpTo")]
		public float? QuantityUpTo { get; set; }

		[JsonProperty("unit"), JsonRequired]
		public PluralForms Unit { get; set; }
	}
}
