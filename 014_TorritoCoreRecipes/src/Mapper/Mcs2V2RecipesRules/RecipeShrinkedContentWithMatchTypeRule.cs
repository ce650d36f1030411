/*
 * Maps one recipe-with-match-type DTO into a SearchResult of RecipeLight. The recipe part is
 * handed to a nested CommonRecipeRule created with the stored environment, and the DTO match type
 * is converted through ToModelMatchType.
 */
using Torrito.Core.Mapper;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Dto;
using Torrito.Core.Recipes.Environment;
using Torrito.Core.Recipes.Extensions;
using System.Collections.Generic;
using System.Threading;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    public class RecipeShrinkedContentWithMatchTypeRule : BaseNestedMappingRule<RecipeShrinkedContentWithMatchType, SearchResult<RecipeLight>>
    {
        private readonly IApiEnvironment _environment;

        /// <summary>
        /// Each read of this property builds a new CommonRecipeRule; Map then reads it back from
        /// Rules under the ICommonRecipe key.
        /// </summary>
        protected override IEnumerable<IMappingRule> GetSupportedRules => new IMappingRule[]
        {
            new MapperBuilder().Create<CommonRecipeRule>(_environment)
        };

        public RecipeShrinkedContentWithMatchTypeRule(IApiEnvironment env)
        {
            _environment = env ?? throw new System.ArgumentNullException(nameof(env));
        }

        protected override SearchResult<RecipeLight> Map(RecipeShrinkedContentWithMatchType source, CancellationToken ct = default)
        {
            if (source == null) { return null; }

            // without a recipe, return an empty result with no match type
            if (source.Recipe == null)
            {
                // A missing recipe yields a result with a null recipe and the None match type
                // instead of null.
                return new SearchResult<RecipeLight>(null, Model.Model.RecipesModels.MatchType.None);
            }

            var element = source.Recipe;
            var dtMatchType = source.MatchType;

            // The nested rule is looked up by the common recipe interface, so its result is cast
            // down to RecipeLight for the search result.
            var recipeLight = (RecipeLight)Rules[typeof(ICommonRecipe)].Map(element, ct: ct);

            var matchType = dtMatchType.ToModelMatchType();

            return new SearchResult<RecipeLight>(recipeLight, matchType);
        }


    }
}
