/*
 * Specializes BaseListResponse so that its items are RecipeShrinkedContentWithMatchType entries.
 */
namespace Torrito.Core.Recipes.Dto
{
	public class ListOfRecipesResponse : BaseListResponse<RecipeShrinkedContentWithMatchType>
	{
	}
}
