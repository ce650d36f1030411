/*
 * Drives the recipes landing page as a paged list of recipe cards, 50 per page, alongside a slide
 * show. Each page comes from the recipes service search, and the first page is prefixed with the
 * overview buttons and an all-recipes headline. If loading fails, fallback content made of just
 * the buttons is offered. A retry reloads the list through the base class and restarts the slide
 * show load as well. The slide show shares the same recipes service and is disposed together with
 * this view model.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using Torrito.Core.Recipes.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Telemetry;
using Torrito.Recipes.Enums;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Model.Model.RecipesModels;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Recipes.ViewModels
{
    public class RecipesOverviewViewModel : BaseLoadingIndicatingPagedContentLoadingViewModel
    {
        private readonly IRecipesService _recipesService;
        private readonly IPluralizer _pluralizer;
        private readonly ITelemetryService _telemetryService;

        public const int PageSize = 50;

        protected override bool ProvidesFallbackContent => true;

        public SlideShowViewModel SlideShow { get; }

        public RecipesOverviewViewModel(IRecipesService recipesService, IPluralizer pluralizer, ITelemetryService telemetryService) : base(PageSize)
        {
            ModuleTitle = "APP__RECIPES_TITLE__INFO".Localize();

            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));
            _pluralizer = pluralizer ?? throw new ArgumentNullException(nameof(pluralizer));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));

            SlideShow = new SlideShowViewModel(recipesService);
        }

        public void TrackScreen() => _telemetryService.SendScreenView("Recipes landing page");

        protected override Task<IEnumerable<INotifyPropertyChanged>> PrepareFallbackContentAsync()
            => Task.FromResult<IEnumerable<INotifyPropertyChanged>>(new[]
            {
                new RecipeOverviewButtonsViewModel()
            });

        /// <summary>
        /// Besides the base retry, restarts the slide show load, which returns early if a load is
        /// already running.
        /// </summary>
        protected override void OnHandleRetryCommand(object obj)
        {
            base.OnHandleRetryCommand(obj);

            SlideShow?.TriggerLoadContent();
        }

        private string _allRecipesHeader => "APP__RECIPES_OVERVIEW_PAGE_ONE_SECTION_HEADING__INFO".Localize();

        protected override async Task<PagedContentLoadResult<INotifyPropertyChanged>> LoadPageAsync(Pagination page)
        {
            var cancellationToken = Cancel();
            
            var data =
                await _recipesService
                    .SearchAsync(null, (string[])null, page, cancellationToken)
                    .ConfigureAwait(false);
            // A missing response or an empty page yields a result carrying null content.
            if (data?.Data == null || !data.Data.Any()) return new PagedContentLoadResult<INotifyPropertyChanged>(null);

            // Each hit becomes a recipe card built from its result and match type, with no index.
            var content =
                data
                    .Data
                    .Select(d => new RecipeLightViewModel(
                        recipe: d.Result, 
                        pluralizer: _pluralizer, 
                        recipesService: _recipesService, 
                        index: null, 
                        type: d.MatchType))
                    .ToList<INotifyPropertyChanged>();
            // Only the first page gets the header items, so a full first page of 50 recipes yields
            // 52 items: buttons at 0, headline at 1, recipes from 2 on.
            if (page.IsMinimum)
            {
                content.Insert(0, new RecipeOverviewButtonsViewModel());
                content.Insert(1, new HeadlineViewModel(_allRecipesHeader, RecipeHeadlineType.AllRecipes));
            }

            // Example: current page 2 of 3 total gives true; page 3 of 3 gives false.
            var hasMoreTotal = data.CurrentPage < data.TotalPagesAvailable;

            return new PagedContentLoadResult<INotifyPropertyChanged>(content, hasMoreTotal);
        }

        public override void Dispose()
        {
            SlideShow.Dispose();

            base.Dispose();
        }
    }
}
