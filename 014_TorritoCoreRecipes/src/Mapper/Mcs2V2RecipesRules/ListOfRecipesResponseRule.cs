/*
 * Converts a recipe list response into an ApiResponse of search results, handing each element to
 * one RecipeShrinkedContentWithMatchTypeRule built from the environment at construction. Elements
 * whose mapping gives no recipe are dropped. A failing element either aborts the whole mapping
 * with a ConversionException or is skipped, depending on throwOnError. Paging and match counts are
 * copied from the response's Meta.
 */
using Torrito.Core.Mapper;
using Torrito.Core.Model.Exceptions;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Dto;
using Torrito.Core.Recipes.Environment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    public class ListOfRecipesResponseRule : BaseMappingRule<ListOfRecipesResponse, ApiResponse<SearchResult<RecipeLight>>>
    {
        private readonly RecipeShrinkedContentWithMatchTypeRule _rule;

        public ListOfRecipesResponseRule(IApiEnvironment env)
        {
            if (env == null)
            {
                throw new ArgumentNullException(nameof(env));
            }

            // The nested rule is created once here and reused for every element in every Map call.
            _rule = new MapperBuilder().Create<RecipeShrinkedContentWithMatchTypeRule>(env);
        }

        public override ApiResponse<SearchResult<RecipeLight>> Map(ListOfRecipesResponse source, bool throwOnError = true, CancellationToken ct = default)
        {
            if (source == null)
            {
                return null;
            }

            IList<SearchResult<RecipeLight>> recipes;
            // Null or empty Data gives an empty array rather than null, so callers get zero
            // results while the Meta values are still copied.
            if (source.Data == null || !source.Data.Any())
            {
                recipes = new SearchResult<RecipeLight>[0];
            }
            else
            {
                recipes = new List<SearchResult<RecipeLight>>(source.Data.Length);
                SearchResult<RecipeLight> recipe = null;

                foreach (var shrinkedRecipe in source.Data)
                {
                    ct.ThrowIfCancellationRequested();

                    try
                    {
                        recipe = _rule.Map(shrinkedRecipe, ct: ct);
                        // A result with a null Result, such as the None-typed result for an
                        // element without a recipe, is left out, so the list can be shorter than
                        // Data.
                        if (recipe?.Result != null)
                        {
                            recipes.Add(recipe);
                        }
                    }
                    catch (Exception ex)
                    {
                        // With throwOnError false the failing element is skipped and the loop
                        // continues with the next one.
                        if (throwOnError)
                        {
                            throw new ConversionException($"Could not map dtoElement: {nameof(shrinkedRecipe)} with Message: {ex.Message}");
                        }
                    }
                }
            }
            // Checked again so that a cancellation still stops before the response is built when
            // Data is empty and the loop never runs.
            ct.ThrowIfCancellationRequested();

            // The array and the List both implement IReadOnlyList, so this cast succeeds in either
            // branch.
            return new ApiResponse<SearchResult<RecipeLight>>(
                (IReadOnlyList<SearchResult<RecipeLight>>)recipes,
                source.Meta.Page,
                source.Meta.Count,
                source.Meta.Pages,
                source.Meta.PerfectMatches,
                source.Meta.PartialMatches);
        }

        protected override ApiResponse<SearchResult<RecipeLight>> Map(ListOfRecipesResponse source, CancellationToken ct = default)
        {
            // The protected overload always passes throwOnError as true.
            return Map(source, true, ct);
        }
    }
}
