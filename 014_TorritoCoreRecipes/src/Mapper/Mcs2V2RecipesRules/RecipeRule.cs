/*
 * Builds a full model recipe from a service recipe. The shared light part is produced first by the
 * registered CommonRecipeRule and passed into the Recipe. Steps, ingredients and nutrition facts
 * are mapped by private helpers that reuse the grocery and plural forms rules. Servings go through
 * the ServingsRule. Most missing arrays become empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Torrito.Core.Mapper;
using Torrito.Core.Recipes.Environment;
using dto = Torrito.Core.Recipes.Dto;
using model = Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Recipes.Mapper.Mcs2V2RecipesRules
{
    /// <summary>
    /// Maps a full recipe: the shared fields through the CommonRecipeRule, then steps, ingredients,
    /// nutrition facts and servings.
    /// </summary>
    public class RecipeRule : BaseNestedMappingRule<dto.Recipe, model.Recipe>
    {
        private readonly IApiEnvironment _environment;

        public RecipeRule(IApiEnvironment env)
        {
            _environment = env ?? throw new ArgumentNullException(nameof(env));
        }

        /// <summary>
        /// CommonRecipeRule is created with the environment, which it needs to parse release dates;
        /// the other rules take no arguments.
        /// </summary>
        protected override IEnumerable<IMappingRule> GetSupportedRules => new IMappingRule[]
        {
            new MapperBuilder().Create<CommonRecipeRule>(_environment),
            new MapperBuilder().Create<GroceryRule>(),
            new MapperBuilder().Create<ServingsRule>(),
            new MapperBuilder().Create<PluralFormsRule>()
        };

        protected override model.Recipe Map(dto.Recipe source, CancellationToken ct = default(CancellationToken))
        {
            if (source == null) { return null; }

            // The rule is fetched by the ICommonRecipe type it is registered under. The dto.Recipe
            // is therefore passed in as its common part, and the result is cast back to
            // RecipeLight.
            var light = (model.RecipeLight)Rules[typeof(dto.ICommonRecipe)].Map(source, true, ct);
            var steps = (source.FormulationSteps ?? new dto.FormulationStep[0]).Select(step => MapStep(step, ct)).ToList();

            return new model.Recipe(
                steps,
                ConvertIfNotNullOrWhiteSpace<Uri>(source.HealthEncyclopediaUri),
                ConvertIfNotNullOrWhiteSpace<Uri>(source.Image),
                MapIngredients(source.Ingredients, ct),
                MapNutritionFacts(source.NutritionFacts, ct),
                GetRule<dto.Servings, model.Servings>().Map(source.Servings, true, ct),
                source.Utensils,
                light,
                source.Recommendation,
                source.Note,
                source.OrderPlacementUri);
        }

        /// <summary>
        /// Missing settings and timers become empty lists. A timer of 90 seconds becomes a TimeSpan
        /// of 1:30. Step ingredients use the same mapping as the recipe's own ingredients.
        /// </summary>
        private model.FormulationStep MapStep(dto.FormulationStep step, CancellationToken ct)
        {
            var settings = (step.Settings ?? new dto.Setting[0])
                .Select(s => new model.DeviceSetting(s.Text, s.DeviceType, s.IsPrimary, s.Program, s.Title, s.Description))
                .ToList();
            var timers = (step.Timers ?? new dto.Timer[0])
                .Select(t => new model.Timer(t.Id, TimeSpan.FromSeconds(t.Seconds), t.Name))
                .ToList();

            return new model.FormulationStep(step.Id, ConvertIfNotNullOrWhiteSpace<Uri>(step.Image), MapIngredients(step.Ingredients, ct),
                step.Number, ConvertIfNotNullOrWhiteSpace<Uri>(step.PreviewImage), settings, step.Text, timers, step.Utensils);
        }

        private IReadOnlyList<model.Ingredient> MapIngredients(dto.Ingredient[] ingredients, CancellationToken ct)
        {
            var groceryRule = GetRule<dto.Grocery, model.Grocery>();
            // Each ingredient's grocery goes through the GroceryRule, so a null grocery yields a
            // null model grocery. Quantity and QuantityUpTo are copied unchanged.
            return (ingredients ?? new dto.Ingredient[0])
                .Select(i => new model.Ingredient(i.Id, groceryRule.Map(i.Grocery, true, ct), i.Quantity, i.QuantityUpTo))
                .ToList();
        }

        private model.NutritionFacts MapNutritionFacts(dto.NutritionFacts facts, CancellationToken ct)
        {
            if (facts == null) { return null; }

            var pluralFormsRule = GetRule<dto.PluralForms, model.PluralForms>();
            // Unlike the other collections here, a missing Facts array stays null and does not
            // become an empty list.
            return new model.NutritionFacts(facts.Facts?.Select(f => MapFact(f, ct)).ToList(), facts.ForQuantity, pluralFormsRule.Map(facts.ForUnit, true, ct));
        }

        /// <summary>
        /// The service's nutrition types are declared in the same order as the model's.
        /// </summary>
        private model.NutritionFact MapFact(dto.NutritionFact fact, CancellationToken ct)
        {
            // MapFact calls itself for Parts and Alternative, so nested facts of any depth are
            // mapped. A missing alternative becomes null, and missing parts become an empty list.
            if (fact == null) { return null; }

            return new model.NutritionFact(
                fact.Name,
                (fact.Parts ?? new dto.NutritionFact[0]).Select(p => MapFact(p, ct)).ToList(),
                GetRule<dto.PluralForms, model.PluralForms>().Map(fact.Unit, true, ct),
                fact.Quantity,
                fact.Gda,
                (model.NutritionType)(int)fact.Type,
                MapFact(fact.Alternative, ct));
        }
    }
}
