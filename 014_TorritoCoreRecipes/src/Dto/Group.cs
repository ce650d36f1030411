/*
 * Tag group read from JSON; id and name are required, while expansion state and sort order are
 * nullable and stay null when absent.
 */
using Newtonsoft.Json;
using Torrito.Core.Recipes.Converters;

namespace Torrito.Core.Recipes.Dto
{
	public class Group
	{
		[JsonProperty("id"), JsonRequired]
		public string Id { get; set; }

		[JsonProperty("isExpanded")]
		public bool? IsExpanded { get; set; }

		[JsonProperty("name"), JsonRequired]
		public string Name { get; set; }

		[JsonProperty("sortOrder")]
		public int? SortOrder { get; set; }

		/// <summary>
		/// Each array element goes through TagJsonConverter, which creates the Tag subclass named
		/// by that element's type property.
		/// </summary>
		[JsonProperty("tags", ItemConverterType = typeof(TagJsonConverter))]
		public Tag[] Tags { get; set; }
	}
}
