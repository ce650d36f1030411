/*
 * Builds a purchase list entry model from its DTO by mapping three parts with nested rules from
 * GetSupportedRules: the recipe through CommonRecipeRule, the groceries through
 * PurchaseListGroceryRule and the servings through ServingsRule. The recipe rule and the grocery
 * rule get the same API environment this rule was given.
 */
namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Torrito.Core.Mapper;
    using Torrito.Core.Recipes.Environment;
    using Torrito.Core.Model.Model.RecipesModels;
    using Torrito.Core.Recipes.Dto;

    /// <summary>
    /// Rule to map dto purchase list entry to purchase list entry model
    /// </summary>
    public class PurchaseListEntryRule : BaseNestedMappingRule<Torrito.Core.Recipes.Dto.PurchaseListEntry, Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry>
    {
        private readonly IApiEnvironment _environment;

        public PurchaseListEntryRule(IApiEnvironment env)
        {
            _environment = env ?? throw new ArgumentNullException("env");
        }

        /// <summary>
        /// The property body builds fresh rule instances each time it is read.
        /// </summary>
        protected override IEnumerable<IMappingRule> GetSupportedRules =>
            new List<IMappingRule>
            {
                new MapperBuilder().Create<ServingsRule>(),
                new MapperBuilder().Create<CommonRecipeRule>(_environment),
                new MapperBuilder().Create<PurchaseListGroceryRule>(_environment) };

        protected override Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry Map(Torrito.Core.Recipes.Dto.PurchaseListEntry source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null)
            {
                return null;
            }

            ICommonRecipe dtoRecipe = source.Recipe;
            // The nested rule is looked up by the ICommonRecipe type and its result is cast to
            // RecipeLight, so any other result type throws InvalidCastException.
            RecipeLight modelRecipe = (RecipeLight)Rules[typeof(ICommonRecipe)].Map(dtoRecipe, true, ct);
            // A recipe that maps to null makes the whole entry null before groceries or servings
            // are mapped; the list rule then leaves that entry out.
            if (modelRecipe == null)
            {
                return null;
            }
            var modelPurchaseListGroceries = ConvertList<Torrito.Core.Recipes.Dto.PurchaseListGrocery,Torrito.Core.Model.Model.RecipesModels.PurchaseListGrocery>(source.Groceries, ct);
            Torrito.Core.Model.Model.RecipesModels.Servings servings = GetRule<Torrito.Core.Recipes.Dto.Servings, Torrito.Core.Model.Model.RecipesModels.Servings>().Map(source.Servings, true, ct);

            return new Torrito.Core.Model.Model.RecipesModels.PurchaseListEntry(modelPurchaseListGroceries, modelRecipe, servings);
        }
    }
}
