/*
 * Carries one recipe identifier as a JSON object with a single "id" field.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    public class FavoriteRecipe
    {
        /// <summary>
        /// JsonRequired makes Newtonsoft deserialization throw when "id" is missing or null.
        /// </summary>
        [JsonProperty("id")]
        [JsonRequired]
        public string Id { get; set; }

        public FavoriteRecipe()
        {
        }

        public FavoriteRecipe(string id)
        {
            this.Id = id;
        }
    }
}
