namespace Torrito.Core.Recipes.Dto
{
	/// <summary>
	/// Specializes BaseListResponse so that its items are tag Group entries.
	/// </summary>
	public class ListOfTagGroupsResponse : BaseListResponse<Group>
	{
	}
}
