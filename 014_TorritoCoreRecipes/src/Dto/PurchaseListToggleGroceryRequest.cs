using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Request body holding the required array of grocery updates.
	/// </summary>
	public class PurchaseListToggleGroceryRequest
	{
		[JsonProperty("updates"), JsonRequired]
		public Updates[] Updates { get; set; }
	}
}
