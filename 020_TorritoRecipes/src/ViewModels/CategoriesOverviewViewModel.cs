/*
 * Loads the recipe categories for the overview screen through the base content loading view model.
 * CreateContentLoader hands the base a loader that runs LoadCategoriesAsync. That method asks the
 * recipes service for the tag groups and flattens their tags into item view models. The title is
 * localized once at construction, and TrackScreen reports the screen to telemetry separately from
 * loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Telemetry;

namespace Torrito.Recipes.ViewModels
{
    /// <summary>The recipe categories: the tags of the tag groups that are categories, in their order.</summary>
    public class CategoriesOverviewViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<CategoriesOverviewItemViewModel>>
    {
        private readonly IRecipesService _recipesService;
        private readonly ITelemetryService _telemetryService;

        public CategoriesOverviewViewModel(IRecipesService recipesService, ITelemetryService telemetryService)
        {
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));

            ModuleTitle = "APP__RECIPES_OVERVIEW_PAGE_ONE_OVERVIEW_NAVIGATION__INFO".Localize();
        }

        public void TrackScreen() => _telemetryService.SendScreenView("Recipes categories");

        protected override IContentLoader<ObservableRangeCollection<CategoriesOverviewItemViewModel>> CreateContentLoader()
        {
            return new EnumerableContentLoader<CategoriesOverviewItemViewModel>(LoadCategoriesAsync);
        }

        private async Task<IEnumerable<CategoriesOverviewItemViewModel>> LoadCategoriesAsync()
        {
            // Because of ConfigureAwait(false), the projection below may run off the calling
            // context.
            var tagGroups = await _recipesService.GetTagGroupsAsync(null, Cancel()).ConfigureAwait(false);
            // A null response or Data yields null rather than an empty list, and a group without
            // Tags adds nothing. Only CommonTag instances with a non-blank CategoryName become
            // items. Items without a SortOrder go last through int.MaxValue. OrderBy is stable, so
            // ties keep their tag order: sort orders 2, null, 1 come out as 1, 2, null.
            return tagGroups?.Data?
                .SelectMany(group => group.Tags ?? new List<BaseTag>())
                .OfType<CommonTag>()
                .Where(tag => !string.IsNullOrWhiteSpace(tag.CategoryName))
                .Select(tag => new CategoriesOverviewItemViewModel(tag))
                .OrderBy(item => item.SortOrder ?? int.MaxValue)
                .ToList();
        }
    }
}
