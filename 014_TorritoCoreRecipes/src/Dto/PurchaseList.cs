using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Purchase list read from the JSON key purchaseList, which must be present and not null.
	/// </summary>
	public class PurchaseList
	{
		[JsonProperty("purchaseList"), JsonRequired]
		public PurchaseListEntry[] List { get; set; }

	}
}
