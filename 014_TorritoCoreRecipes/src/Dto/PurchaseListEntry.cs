using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// One recipe's part of a purchase list: its groceries, a shortened recipe and the servings,
	/// all three required.
	/// </summary>
	public class PurchaseListEntry
	{
		[JsonProperty("groceries"), JsonRequired]
		public PurchaseListGrocery[] Groceries { get; set; }

		[JsonProperty("recipe"), JsonRequired]
		public RecipeShrinkedContent Recipe { get; set; }

		[JsonProperty("servings"), JsonRequired]
		public Servings Servings { get; set; }
	}
}
