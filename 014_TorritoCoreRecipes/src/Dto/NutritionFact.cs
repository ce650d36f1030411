/*
 * Nutrition value that can nest, with required gda, name, quantity, type and unit fields.
 */
using System;
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	public class NutritionFact
	{
		/// <summary>
		/// Another NutritionFact, so alternatives and parts can nest to any depth; both stay null
		/// when absent.
		/// </summary>
		[JsonProperty("alternative")]
		public NutritionFact Alternative { get; set; }

		[JsonProperty("gda"), JsonRequired]
		public float Gda { get; set; }

		[JsonProperty("name"), JsonRequired]
		public string Name { get; set; }

		/// <summary>
		/// Each element is itself a full NutritionFact, so every part also needs its own required
		/// fields.
		/// </summary>
		[JsonProperty("parts")]
		public NutritionFact[] Parts { get; set; }

		[JsonProperty("quantity"), JsonRequired]
		public float Quantity { get; set; }

		[JsonProperty("type"), JsonRequired]
		public NutritionType Type { get; set; }

		[JsonProperty("unit"), JsonRequired]
		public PluralForms Unit { get; set; }
	}
}
