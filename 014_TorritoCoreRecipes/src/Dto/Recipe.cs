/*
 * Full recipe read from JSON. Almost every field is required, so a response lacking any of them
 * fails deserialization; isFavorite, note, recommendation and orderPlacementUri are optional.
 * Polymorphic tags and videos are handed off to their converters, one element at a time.
 */
using Newtonsoft.Json;
using Torrito.Core.Recipes.Converters;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Shares the ICommonRecipe members with RecipeShrinkedContent, so code written against that
	/// interface accepts either form.
	/// </summary>
	public class Recipe : ICommonRecipe
	{
		[JsonProperty("id"), JsonRequired]
		public string Id { get; set; }

		[JsonProperty("title"), JsonRequired]
		public string Title { get; set; }

		[JsonProperty("creator"), JsonRequired]
		public CreatorType Creator { get; set; }

		[JsonProperty("durations"), JsonRequired]
		public Duration[] Durations { get; set; }

		[JsonProperty("formulationSteps"), JsonRequired]
		public FormulationStep[] FormulationSteps { get; set; }

		[JsonProperty("healthEncyclopediaUri"), JsonRequired]
		public string HealthEncyclopediaUri { get; set; }

		[JsonProperty("image"), JsonRequired]
		public string Image { get; set; }

		[JsonProperty("ingredients"), JsonRequired]
		public Ingredient[] Ingredients { get; set; }

		/// <summary>
		/// Nullable, so a missing isFavorite stays null, which is distinct from false.
		/// </summary>
		[JsonProperty("isFavorite")]
		public bool? IsFavorite { get; set; }

		[JsonProperty("mainTagId"), JsonRequired]
		public string MainTagId { get; set; }

		[JsonProperty("note")]
		public string Note { get; set; }

		[JsonProperty("nutritionFacts"), JsonRequired]
		public NutritionFacts NutritionFacts { get; set; }

		[JsonProperty("ratings"), JsonRequired]
		public Ratings Ratings { get; set; }

		[JsonProperty("recommendation")]
		public string Recommendation { get; set; }

		[JsonProperty("releaseDate"), JsonRequired]
		public string ReleaseDate { get; set; }

		[JsonProperty("servings"), JsonRequired]
		public Servings Servings { get; set; }

		/// <summary>
		/// ItemConverterType applies TagJsonConverter to each element, so every tag becomes the
		/// subclass named by its own type value.
		/// </summary>
		[JsonProperty("tags", ItemConverterType = typeof(TagJsonConverter)), JsonRequired]
		public Tag[] Tags { get; set; }

		/// <summary>
		/// Bound to the all-lowercase key "thumbnailimage"; reading also accepts other casings
		/// through Json.NET's case-insensitive fallback.
		/// </summary>
		[JsonProperty("thumbnailimage"), JsonRequired]
		public string ThumbnailImage { get; set; }

		[JsonProperty("utensils"), JsonRequired]
		public string[] Utensils { get; set; }

		/// <summary>
		/// VideoJsonConverter is applied per element here and is also set on the Video class, so
		/// each video element is read through it.
		/// </summary>
		[JsonProperty("videos", ItemConverterType = typeof(VideoJsonConverter)), JsonRequired]
		public Video[] Videos { get; set; }

		/// <summary>
		/// Optional; stays null when absent.
		/// </summary>
		[JsonProperty ("orderPlacementUri")]
		public string OrderPlacementUri { get; set; }
	}
}
