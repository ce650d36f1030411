/*
 * Builds the nutrition tab's rows from the recipe in Data whenever the base loads the tab. The
 * rows are view models of different types in one flat list, and the order of that list is the
 * display order. The nutrition block comes first and the health facts follow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Recipes.ViewModels.Items.Recipes;

namespace Torrito.Recipes.ViewModels.RecipeDetails
{
    /// <summary>
    /// The nutrition tab: the main values, the table of all nutrition facts per portion with its
    /// hint, and the recipe's health facts.
    /// </summary>
    public class NutritionsTabViewModel : BaseRecipeDetailTabViewModel<INotifyPropertyChanged>
    {
        private readonly IPluralizer _pluralizer;

        public override string TabTitle => "APP__RECIPE_DETAILVIEW_TABS_NUTRITIONS__INFO".Localize();

        public NutritionsTabViewModel(IPluralizer pluralizer)
        {
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
        }

        protected override Task<IEnumerable<INotifyPropertyChanged>> LoadContentAsync()
        {
            // Data must be set before a load; a null recipe makes the load fail with an exception.
            if (Data == null)
            {
                throw new ArgumentNullException(nameof(Data));
            }

            var items = new List<INotifyPropertyChanged>();
            var facts = Data.NutritionFacts?.Facts;
            // The nutrition block appears only as a whole. A null or empty Facts list leaves out
            // the summary, the header, the fact rows and the footer.
            if (facts?.Any() == true)
            {
                items.Add(new NutritionsViewModel(Data.NutritionFacts, _pluralizer));
                items.Add(new NutritionsOverviewHeaderViewModel());
                // Each fact row gets its position in Facts, starting at 0 for the first fact.
                items.AddRange(facts.Select((fact, index) => new NutritionItemViewModel(index, fact, _pluralizer)));
                items.Add(new NutritionsOverviewFooterViewModel());
            }

            // Health facts are added even without nutrition facts. Null Tags adds nothing, and
            // each HealthTag is paired with the recipe's HealthEncyclopedia.
            items.AddRange(Data.Tags?.OfType<HealthTag>().Select(tag => new HealthFactItemViewModel(tag, Data.HealthEncyclopedia))
                           ?? Enumerable.Empty<HealthFactItemViewModel>());

            // The work is synchronous, so an already completed task is returned.
            return Task.FromResult<IEnumerable<INotifyPropertyChanged>>(items);
        }
    }
}
