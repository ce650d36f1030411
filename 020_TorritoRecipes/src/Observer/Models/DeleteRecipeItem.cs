namespace Torrito.Recipes.Observer.Models
{
    /// <summary>Tells the observers that a recipe was removed from the user's purchase list.</summary>
    public class DeleteRecipeItem
    {
        public DeleteRecipeItem(string recipeId)
        {
            RecipeId = recipeId;
        }

        public string RecipeId { get; }
    }
}
