/*
 * Body of a favorite request wrapping one recipe; the empty constructor leaves Recipe null, while
 * the other builds it from an id.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    public class FavoriteRecipeRequest
    {
        [JsonProperty("recipe", Required = Required.Always)]
        public FavoriteRecipe Recipe { get; set; }

        public FavoriteRecipeRequest()
        {
        }

        public FavoriteRecipeRequest([NotNull] string id)
        {
            Recipe = new FavoriteRecipe(id);
        }
    }
}
