using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Akavache;
using RecipesCloud;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.Recipes.Environment;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Core.Recipes.Services;
using Torrito.Recipes.Observer.ViewModels;
using Torrito.Recipes.Services;
using Torrito.Recipes.ViewModels;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Recipes.ViewModels.Items.Filter;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Torrito.Recipes.ViewModels.RecipeDetails;
using Torrito.Recipes.Enums;
using Torrito.Telemetry;
using Xunit;
using Timer = Torrito.Core.Model.Model.RecipesModels.Timer;

namespace Torrito.Tests
{
    /// <summary>
    /// The recipes screens' view models and services (020) on 014's recipes service, against the
    /// recipes cloud stand-in, joined as the recipes module joins them.
    /// </summary>
    public class RecipesTests : IDisposable
    {
        readonly RecipesCloudServer _server = new RecipesCloudServer(0, null);
        readonly RecipesService _service;
        readonly IPluralizer _pluralizer = new Pluralizer();

        public RecipesTests()
        {
            var environmentService = new EnvironmentService(null, _server.BaseUrl, _server.BaseUrl);
            var restClient = new RestClient(environmentService, null);
            _service = new RecipesService(new NoCachingRestClient(restClient, RecipeLanguageService.FallbackLanguage),
                new ApiEnvironment(new CacheService(new InMemoryBlobCache()), environmentService), restClient);
        }

        public void Dispose() => _server.Dispose();

        [Fact]
        public async Task OverviewListsButtonsHeadlineAndRecipesAndFailsWhenTheCloudIsDown()
        {
            var overview = new RecipesOverviewViewModel(_service, _pluralizer, new TelemetryService());
            await overview.LoadContentAsync();

            Assert.IsType<RecipeOverviewButtonsViewModel>(overview.Content[0]);
            Assert.IsType<HeadlineViewModel>(overview.Content[1]);
            Assert.Contains(overview.Content.OfType<RecipeLightViewModel>(), r => r.RecipeData.Title == "Vegetable soup");

            _server.Dispose();
            var offline = new RecipesOverviewViewModel(_service, _pluralizer, new TelemetryService());
            await offline.LoadContentAsync();
            Assert.True(offline.LoadState.IsFatalErrorOccured);
        }

        [Fact]
        public async Task DetailTabsShowNutritionsAndSimilarRecipes()
        {
            var recipe = await _service.GetAsync("r1");
            var nutritions = new NutritionsTabViewModel(_pluralizer);
            var similar = new SimilarTabViewModel(_service, _pluralizer);

            nutritions.Data = recipe;
            similar.Data = recipe;
            await nutritions.LoadContentAsync();
            await similar.LoadContentAsync();

            Assert.IsType<NutritionsViewModel>(nutritions.Content[0]);
            Assert.Single(nutritions.Content.OfType<HealthFactItemViewModel>());
            Assert.NotEmpty(similar.Content.OfType<RecipeLightViewModel>());
        }

        [Fact]
        public async Task FavouritesListTheMarkedRecipesAndDropAnUnmarkedOne()
        {
            await _service.AddFavoriteAsync("r1");
            var favourites = new FavoriteListViewModel(_service, _pluralizer, new TelemetryService());
            await favourites.LoadContentAsync();

            var item = Assert.IsType<RecipeLightViewModel>(Assert.Single(favourites.Content));
            item.IsFavorite = false;
            ViewModelObservable.Instance.ItemChanged(item);
            Assert.Empty(favourites.Content);
            favourites.Dispose();
        }

        [Fact]
        public async Task PurchaseListPrintsAsHtmlByRecipeAndAsSummary()
        {
            await _service.AddRecipeToUsersPurchaseListAsync("r2", 1);
            var entries = (await _service.GetUsersPurchaseListAsync()).Data;
            var templates = new TemplateService();

            var byRecipe = templates.GenerateHtml(entries, _pluralizer);
            var groceries = entries.SelectMany(e => e.Groceries).GroupBy(g => ((int)g.GroceryCategory).ToString());
            var summary = templates.GenerateHtml(groceries, Enumerable.Empty<IGrouping<string, PurchaseListGrocery>>(), _pluralizer);

            Assert.Contains("Vegetable soup", byRecipe);
            Assert.Contains("courgette", byRecipe);
            Assert.Contains("courgette", summary);
            Assert.Equal(string.Empty, templates.GenerateHtml(new PurchaseListEntry[0], _pluralizer));
        }

        [Fact]
        public async Task SlideShowLoadsTheSlides()
        {
            var slideShow = new SlideShowViewModel(_service);
            slideShow.TriggerLoadContent();

            await WaitFor(() => slideShow.IsDataLoaded);
            Assert.Equal(2, slideShow.Items.Count);
            slideShow.Dispose();
        }

        [Fact]
        public async Task StepTimerRunsPausesAndStopsThroughTheTimerService()
        {
            var timers = new TimerService();
            var timer = new Timer("t1", TimeSpan.FromMinutes(40), "Bake");
            var step = new FormulationStepTimerViewModel(timers, "r1", timer, 2, false, true);

            step.PlayCommand.Execute(null);
            await WaitFor(() => timers.GetTimeForTimer("t1") != null);
            Assert.Equal(TimerState.Running, step.TimerState);
            step.PauseCommand.Execute(null);
            Assert.Equal(TimerState.Paused, timers.GetTimeForTimer("t1").State);
            Assert.True(timers.GetTimeForTimer("t1").Duration <= TimeSpan.FromMinutes(40));

            step.StopCommand.Execute(null);
            Assert.Null(timers.GetTimeForTimer("t1"));
            Assert.Equal("40:00", step.Duration);
        }

        [Fact]
        public async Task SearchListsOnlyPerfectMatchesElseThePartialOnes()
        {
            var search = new RecipesSearchViewModel(_service, _pluralizer, new FilterHoldingService(), new TelemetryService());

            search.RequestSearchCommand.Execute("vegetable lasagne");
            await WaitFor(() => !search.IsSearching);
            Assert.Equal("Vegetable lasagne", Assert.Single(search.Content.OfType<RecipeLightViewModel>()).RecipeData.Title);

            search.RequestSearchCommand.Execute("lasagne soup");
            await WaitFor(() => !search.IsSearching);
            Assert.Equal(2, search.Content.OfType<RecipeLightViewModel>().Count());
            Assert.Equal(RecipeHeadlineType.SomeFittingSearchResults, search.Content.OfType<HeadlineViewModel>().Single().HeadlineType);
        }

        [Fact]
        public async Task FilterCountsTheCheckedTagAndTheSearchListsItsRecipesOnApply()
        {
            var filters = new FilterHoldingService();
            var filter = new FilterOverviewViewModel(_service, filters, new TelemetryService());
            await filter.LoadContentAsync();
            Assert.Equal(new[] { "grp-diet", "grp-course" }, filter.FilterHeaders.Select(h => h.Id));

            var dessert = filter.FilterContent[1].Filters.Single();
            dessert.ToggleFilterCommand.Execute(dessert);
            await WaitFor(() => !filter.IsFiltering);
            Assert.True(dessert.IsChecked);
            Assert.NotEmpty(filter.ResultCount);
            filter.ApplyChangesCommand.Execute(null);

            var search = new RecipesSearchViewModel(_service, _pluralizer, filters, new TelemetryService());
            search.HandleChanges();
            await WaitFor(() => search.Content?.OfType<RecipeLightViewModel>().Any() == true);
            Assert.IsType<FilterContentViewModel>(search.Content[0]);
            Assert.Equal("Apple crumble", Assert.Single(search.Content.OfType<RecipeLightViewModel>()).RecipeData.Title);
        }

        static async Task WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++)
                await Task.Delay(50);
            Assert.True(condition());
        }

        /// <summary>English plural forms: one for 1, other for anything else.</summary>
        class Pluralizer : BasePluralizer
        {
            protected override string PluralFormForDynamic(object value, PluralForms forms) =>
                Convert.ToDouble(value) == 1 ? forms.One : forms.Other;
        }
    }
}
