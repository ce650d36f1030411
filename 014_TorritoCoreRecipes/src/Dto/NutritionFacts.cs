using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Group of nutrition facts stated for a required reference quantity and unit; all three fields
	/// must be present.
	/// </summary>
	public class NutritionFacts
	{
		[JsonProperty ("facts"), JsonRequired]
		public NutritionFact[] Facts { get; set; }

		[JsonProperty("forQuantity"), JsonRequired]
		public float ForQuantity { get; set; }

		[JsonProperty("forUnit"), JsonRequired]
		public PluralForms ForUnit { get; set; }

	}
}
