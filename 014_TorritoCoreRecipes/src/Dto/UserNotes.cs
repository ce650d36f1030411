using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Wrapper for a required notes string.
	/// </summary>
	public class UserNotes
	{
		[JsonProperty("notes"), JsonRequired]
		public string Notes { get; set; }
	}
}
