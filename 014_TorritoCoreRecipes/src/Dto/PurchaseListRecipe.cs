using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Recipe reference with a scaling factor, sent in purchase list requests.
	/// </summary>
	public class PurchaseListRecipe
	{
		[JsonProperty("id"), JsonRequired]
		public string Id { get; set; }

		[JsonProperty("scalingFactor"), JsonRequired]
		public float ScalingFactor { get; set; }

		/// <summary>
		/// Without a parameterless constructor, Json.NET reading this type would call this
		/// constructor and match its parameters to the JSON keys by name.
		/// </summary>
		public PurchaseListRecipe(string id, float scalingFactor)
		{
			this.Id = id;
			this.ScalingFactor = scalingFactor;
		}
	}
}
