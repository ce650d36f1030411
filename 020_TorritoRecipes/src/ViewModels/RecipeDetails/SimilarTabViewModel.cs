/*
 * Fills the similar recipes tab. On each load it asks the recipes service for the recipes similar
 * to the one in Data, using that recipe's Id. Each result is wrapped as a light recipe view model
 * together with its match type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.ViewModels.Items;

namespace Torrito.Recipes.ViewModels.RecipeDetails
{
    /// <summary>The tab of recipes similar to the one shown, as the recipes cloud finds them.</summary>
    public class SimilarTabViewModel : BaseRecipeDetailTabViewModel<INotifyPropertyChanged>
    {
        private readonly IRecipesService _recipesService;
        private readonly IPluralizer _pluralizer;

        public override string TabTitle => "APP__RECIPE_DETAILVIEW_TABS_SIMILAR__INFO".Localize();

        public SimilarTabViewModel(IRecipesService recipesService, IPluralizer pluralizer)
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
        }

        protected override async Task<IEnumerable<INotifyPropertyChanged>> LoadContentAsync()
        {
            // A load without a recipe throws instead of querying the service without an id.
            if (Data == null)
            {
                throw new ArgumentNullException(nameof(Data));
            }

            var similars = await _recipesService.GetSimilarsAsync(Data.Id, null, Cancel()).ConfigureAwait(false);
            // A null response or Data gives null rather than an empty list.
            // ToList<INotifyPropertyChanged> widens the element type to the tab's item type.
            return similars?.Data?.Select(d => new RecipeLightViewModel(d.Result, _pluralizer, _recipesService, null, d.MatchType)).ToList<INotifyPropertyChanged>();
        }
    }
}
