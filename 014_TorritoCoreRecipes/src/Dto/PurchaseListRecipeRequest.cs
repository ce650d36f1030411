using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	public class PurchaseListRecipeRequest
	{
		[JsonProperty("recipe"), JsonRequired]
		public PurchaseListRecipe Recipe { get; set; }

		/// <summary>
		/// Builds the nested PurchaseListRecipe so that a caller passes only the id and scaling
		/// factor.
		/// </summary>
		public PurchaseListRecipeRequest(string id, float scalingFactor)
		{
			this.Recipe = new PurchaseListRecipe(id, scalingFactor);
		}
	}
}
