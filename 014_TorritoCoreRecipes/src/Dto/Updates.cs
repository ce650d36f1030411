using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// One grocery check update; checkedAt and groceryId are required, and recipeId is optional.
	/// </summary>
	public class Updates
	{
		[JsonProperty("checkedAt"), JsonRequired]
		public string CheckedAt { get; set; }

		[JsonProperty("groceryId"), JsonRequired]
		public string GroceryId { get; set; }

		[JsonProperty("recipeId")]
		public string RecipeId { get; set; }
	}
}
