/*
 * Integration tests that drive the recipe screens' view models against HTTP servers that this
 * class starts itself, and wait on their asynchronous results by polling. One RecipesApp fixture
 * is shared by every test in the class: it swaps in fresh app services, starts the application,
 * selects a country, signs in and loads devices, then restores everything when the class finishes.
 * Tests create view models through the module's locator and then use commands, load calls and
 * WaitFor. Because the fixture's signed-in account and cloud state outlive each test, tests that
 * set filters, favourites or purchase-list entries undo them before they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Print;
using Newtonsoft.Json.Linq;
using RecipesCloud;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Pro.Droid;
using Torrito.Core.ObjectModel;
using Torrito.Recipes;
using Torrito.Recipes.Enums;
using Torrito.Recipes.Services;
using Torrito.Recipes.ViewModels;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Recipes.ViewModels.Items.Filter;
using Torrito.Recipes.ViewModels.Items.PurchaseList;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Torrito.Recipes.ViewModels.RecipeDetails;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// The recipes screens (020), made through the recipes module's ViewModelLocatorService as
    /// examples/Recipes makes them: the app started, a country chosen, signed in, against the
    /// recipes cloud stand-in.
    /// </summary>
    [Collection("Android host")]
    public class RecipesTests : IClassFixture<RecipesTests.RecipesApp>
    {
        /// <summary>
        /// xUnit builds one fixture per class and passes it to every test instance, so state the
        /// servers or the account keep carries across tests.
        /// </summary>
        readonly RecipesApp _app;

        public RecipesTests(RecipesApp app) => _app = app;

        [Fact]
        public void Overview_ListsTheRecipesAndTheSlideShowLinksAListARecipeAndAVideo()
        {
            var overview = _app.Create<RecipesOverviewViewModel>();
            overview.LoadContentAsync().Wait();
            // The slide show loads separately from LoadContentAsync, so its data is polled for.
            overview.SlideShow.TriggerLoadContent();
            WaitFor(() => overview.SlideShow.IsDataLoaded);

            // The first content row is the buttons header, and the recipe rows follow it.
            Assert.IsType<RecipeOverviewButtonsViewModel>(overview.Content[0]);
            Assert.Equal(new[] { "Vegetable lasagne", "Vegetable soup", "Apple crumble" }, overview.Content.OfType<RecipeLightViewModel>().Select(r => r.RecipeData.Title));
            // A list link is a query string and a recipe link a bare id, while a video link is
            // resolved to an absolute URL under the recipes server's base address.
            Assert.Equal(new[] { (SlideShowNavigationType.List, "?tags=t-veg"), (SlideShowNavigationType.Recipe, "r3"), (SlideShowNavigationType.Video, _app.RecipesCloud.BaseUrl + "media/v1.mp4") },
                overview.SlideShow.Items.Select(s => (s.NavigationType, s.NavigationLink)));
            overview.Dispose();
        }

        [Fact]
        public void Search_ListsAHitNamesAMissAndFallsBackToPartialMatches()
        {
            var search = _app.Create<RecipesSearchViewModel>();
            // Runs the search command and polls until it is no longer searching and content
            // exists; it returns only recipe titles, so headline rows do not count.
            string[] Search(string term)
            {
                search.RequestSearchCommand.Execute(term);
                WaitFor(() => !search.IsSearching && search.Content != null);
                return search.Content.OfType<RecipeLightViewModel>().Select(r => r.RecipeData.Title).ToArray();
            }

            Assert.Equal(new[] { "Vegetable lasagne" }, Search("lasagne"));
            // A miss leaves no recipe rows and flags the load state as having no data.
            Assert.Empty(Search("pizza"));
            Assert.True(search.LoadState.IsNoDataAvailable);
            // No recipe holds both words, so the search falls back to recipes that match part of
            // the term and marks that with the SomeFittingSearchResults headline.
            Assert.Equal(2, Search("lasagne soup").Length);
            Assert.Equal(RecipeHeadlineType.SomeFittingSearchResults, search.Content.OfType<HeadlineViewModel>().Single().HeadlineType);

            // A reload (retry) during the typing delay lists the new term, and the search ends.
            search.RequestSearchCommand.Execute("soup");
            // Retry fires while the typed term is still waiting out its delay, and the wait below
            // checks that the list ends on that term with the search finished.
            search.RetryCommand.Execute(null);
            WaitFor(() => !search.IsSearching && search.Content?.OfType<RecipeLightViewModel>().Count() == 1);
            Assert.Equal("Vegetable soup", search.Content.OfType<RecipeLightViewModel>().Single().RecipeData.Title);
        }

        [Fact]
        public void Filter_AppliedTagListsItsRecipesInTheSearch()
        {
            var filter = _app.Create<FilterOverviewViewModel>();
            filter.LoadContentAsync().Wait();
            // The test expects the second group to hold a single filter, Desserts, and toggling it
            // starts an asynchronous recount tracked by IsFiltering.
            var dessert = filter.FilterContent[1].Filters.Single();
            dessert.ToggleFilterCommand.Execute(dessert);
            WaitFor(() => !filter.IsFiltering);
            filter.ApplyChangesCommand.Execute(null);

            var search = _app.Create<RecipesSearchViewModel>();
            // A search created after Apply picks up the applied filter through HandleChanges and
            // shows it as its first row.
            search.HandleChanges();
            WaitFor(() => search.Content?.OfType<RecipeLightViewModel>().Any() == true);
            Assert.Equal(new[] { "grp-diet", "grp-course" }, filter.FilterHeaders.Select(h => h.Id));
            Assert.Equal("Desserts", Assert.IsType<FilterContentViewModel>(search.Content[0]).Filters.Single().Title);
            Assert.Equal("Apple crumble", Assert.Single(search.Content.OfType<RecipeLightViewModel>()).RecipeData.Title);
            // Resetting and then applying clears the dessert filter, so later tests on the shared
            // fixture search unfiltered.
            filter.ResetChangesCommand.Execute(null);
            filter.ApplyChangesCommand.Execute(null);
        }

        [Fact]
        public void Filter_AfterAReloadTheOpenGroupOpensAgain()
        {
            var filter = _app.Create<FilterOverviewViewModel>();
            filter.LoadContentAsync().Wait();
            // The second load is the reload under test: expanding a group afterwards must still
            // open it and put its content into the list.
            filter.LoadContentAsync().Wait();
            var diet = filter.FilterHeaders[0];
            diet.ExpandCommand.Execute(diet.Id);

            Assert.True(diet.IsExpanded);
            Assert.Contains(filter.FilterContent[0], filter.Content);
        }

        [Fact]
        public void Filter_CountAfterAClearedSearchLeavesTheOldTermOut()
        {
            var search = _app.Create<RecipesSearchViewModel>();
            search.RequestSearchCommand.Execute("lasagne");
            WaitFor(() => !search.IsSearching);
            // Clearing the field empties the list.
            search.RequestSearchCommand.Execute("");
            // Clearing the term resets the load state, and the filter created next must not count
            // the old term.
            WaitFor(() => !search.LoadState.TriedLoadingAtLeastOnce);

            var filter = _app.Create<FilterOverviewViewModel>();
            filter.LoadContentAsync().Wait();
            var vegetarian = filter.FilterContent[0].Filters.First(f => f.Title == "Vegetarian");
            vegetarian.ToggleFilterCommand.Execute(vegetarian);
            WaitFor(() => !filter.IsFiltering);
            // With only the vegetarian tag applied, the count covers both matching recipes, which
            // it would not if the old term still filtered the results.
            Assert.Equal("2 results", filter.ResultCount);
            // Undoes the tag for the tests that follow.
            filter.ResetChangesCommand.Execute(null);
            filter.ApplyChangesCommand.Execute(null);
        }

        [Fact]
        public void Details_FillEveryTabAndPrintTheRecipeWithItsSteps()
        {
            // OpenRecipe returns only once every tab has loaded recipe r1.
            var details = _app.OpenRecipe("r1");

            // The tabs are keyed 0 to 2: recipe steps, nutrition and similar recipes.
            var recipeTab = (RecipeTabViewModel)details.TabViewModels[0];
            Assert.Equal(new[] { "Slice the courgettes and layer them with the pasta.", "Bake until golden." }, recipeTab.Content.OfType<FormulationStepMessageViewModel>().Select(m => m.Message));
            Assert.Contains(recipeTab.Content.OfType<FormulationStepInfoViewModel>(), i => i.InfoType == FormulationStepInfoType.DeviceSettings && i.Text.Contains("180 °C"));
            Assert.Single(((NutritionsTabViewModel)details.TabViewModels[1]).Content.OfType<HealthFactItemViewModel>());
            Assert.Equal("Vegetable soup", ((SimilarTabViewModel)details.TabViewModels[2]).Content.OfType<RecipeLightViewModel>().Single().RecipeData.Title);

            // Print returns the job that this print adds, whose label is the recipe title and
            // whose document holds the step text.
            var print = _app.Print(() => details.DoPrint(false));
            Assert.Equal("Vegetable lasagne", print.Info.Label);
            Assert.Contains("Bake until golden.", print.Document);
            details.Dispose();
        }

        [Fact]
        public void Favourite_OnListsTheRecipeAndOffDropsIt()
        {
            var details = _app.OpenRecipe("r1");
            details.ToggleFavoriteCommand.Execute(null);
            // The toggle completes asynchronously, hence the poll.
            WaitFor(() => details.IsFavorite);

            var favourites = _app.Create<FavoriteListViewModel>();
            favourites.LoadContentAsync().Wait();
            Assert.Equal("Vegetable lasagne", Assert.IsType<RecipeLightViewModel>(Assert.Single(favourites.Content)).RecipeData.Title);

            details.ToggleFavoriteCommand.Execute(null);
            // The open favourites list must drop the recipe by itself, with no new load, for this
            // wait to end.
            WaitFor(() => !details.IsFavorite && !favourites.Content.Any());
            Assert.Empty(favourites.Content);
            favourites.Dispose();
            details.Dispose();
        }

        [Fact]
        public void PurchaseList_TheRecipesIngredientsAreListedAndPrintedAsHtml()
        {
            var recipeTab = (RecipeTabViewModel)_app.OpenRecipe("r2").TabViewModels[0];
            // The command completes asynchronously; its result appears as a text-with-image row in
            // the recipe tab.
            recipeTab.PuchaseListCommand.Execute(null);
            WaitFor(() => recipeTab.Content.OfType<SimpleTextWithImageViewModel>().Any());

            var purchaseList = _app.Create<PurchaseListByRecipeViewModel>();
            purchaseList.LoadContentAsync().Wait();
            Assert.Equal("Vegetable soup", purchaseList.Content.OfType<PurchaseListRecipeLightItemViewModel>().Single().RecipeData.Title);
            Assert.Contains("courgette", purchaseList.Content.OfType<GroceryItemViewModel>().Single().Title);

            Assert.Contains("courgette", _app.Print(() => purchaseList.DoPrint(false)).Document);
            // Removes r2 again so the shared account starts the next test with an empty purchase
            // list, and the call must report success.
            Assert.True(_app.Module.RecipesService.RemoveRecipeFromUsersPurchaseListAsync("r2").Result);
        }

        [Fact]
        public void HealthEncyclopedia_ShowsTheHealthFactOfTheRecipe()
        {
            var recipe = _app.Module.RecipesService.GetAsync("r1").Result;
            var health = _app.Create<HealthEncyclopediaViewModel>();
            // Hands over the recipe's HealthEncyclopedia serialised as a string, together with the
            // id of the fact to show.
            health.PrepareHealthFactEncyclopediaData("h-fibre", recipe.HealthEncyclopedia.ToString());
            health.LoadContentAsync().Wait();

            Assert.Equal(("Fibre", "Fibre keeps you full for longer."), (health.HealthEncyclopediaItem.Title, health.HealthEncyclopediaItem.Description));
        }

        [Fact]
        public void Videos_HowToVideoPlaysInTheDevicesPlayer()
        {
            var videos = _app.Create<HowToVideosOverviewViewModel>();
            videos.LoadContentAsync().Wait();
            // A refresh loads the first page again.
            videos.LoadContentAsync().Wait();
            // Assert.Single shows that the refresh replaced the first page rather than appending
            // it.
            var video = Assert.IsType<VideoItemViewModel>(Assert.Single(videos.Content));

            video.StartPlaybackCommand.Execute(null);
            Assert.Equal("Peeling apples", video.Video.Title);
            // Playback raises an implicit VIEW intent for the video's absolute URL, recorded by
            // ActivityHost.
            Assert.Equal((Intent.ActionView, _app.RecipesCloud.BaseUrl + "media/v2.mp4"), (ActivityHost.LastImplicitIntent.Action, ActivityHost.LastImplicitIntent.Data.ToString()));
        }

        [Fact]
        public void StepTimer_OfTheBakingStepRunsPausesAndStops()
        {
            var recipeTab = (RecipeTabViewModel)_app.OpenRecipe("r1").TabViewModels[0];
            var timer = recipeTab.Content.OfType<FormulationStepTimerViewModel>().Single();

            timer.PlayCommand.Execute(null);
            // The timer "tm1" is registered in the service asynchronously after Play.
            WaitFor(() => _app.Module.TimerService.GetTimeForTimer("tm1") != null);
            Assert.Equal(TimerState.Running, timer.TimerState);
            timer.PauseCommand.Execute(null);
            Assert.Equal(TimerState.Paused, _app.Module.TimerService.GetTimeForTimer("tm1").State);
            timer.StopCommand.Execute(null);
            // Stop removes the timer from the service altogether, and the step shows its full
            // duration again.
            Assert.Null(_app.Module.TimerService.GetTimeForTimer("tm1"));
            Assert.Equal("40:00", timer.Duration);
        }

        [Fact]
        public void FridgePreparation_SwitchesTheFridgeFreezersSuperCoolingOnAndOff()
        {
            var fridges = _app.Create<FridgePreparationViewModel>();

            var fridge = Assert.Single(fridges.Content);
            Assert.Equal("002100000021", fridge.Key.FabricationNumber);
            var superCooling = Assert.Single(fridge.Value);
            Assert.False(superCooling.On);
            // Switched on, the appliance super cools: a new preparation reads it back on; switched off, it runs as before.
            superCooling.On = true;
            // Each poll creates a new preparation view model, so the value is read back through a
            // new view model and not from the one that was set.
            WaitFor(() => Assert.Single(Assert.Single(_app.Create<FridgePreparationViewModel>().Content).Value).On);
            superCooling.On = false;
            // Waiting for two recorded actions ensures that both requests reached the cloud before
            // the exact list is compared; the first entry comes from switching on and the second
            // from switching off.
            WaitFor(() => _app.Cloud.Actions.Count == 2 && !Assert.Single(Assert.Single(_app.Create<FridgePreparationViewModel>().Content).Value).On);
            Assert.Equal(new[] { "PUT Devices/002100000021/State {\"ProcessAction\":6}", "PUT Devices/002100000021/State {\"ProcessAction\":7}" }, _app.Cloud.Actions);
        }

        [Fact]
        public void SendToAppliance_TheStepsProgramReachesTheSmartFridgeAndAnUnknownProgramIsRefused()
        {
            var recipeTab = (RecipeTabViewModel)_app.OpenRecipe("r3").TabViewModels[0];
            var send = recipeTab.Content.OfType<FormulationStepSendToApplianceButtonViewModel>().Single();
            var refused = false;
            // Replaces the error command so that a refusal only sets this flag.
            recipeTab.ShowSendApplianceErrorCommand = new RelayCommand(_ => refused = true);

            send.SendCommand.Execute(send.Id);
            WaitFor(() => _app.RecipesCloud.Programs.Any());
            Assert.True(send.IsActive);
            Assert.Equal("7 001900000019", _app.RecipesCloud.Programs.Single());
            Assert.False(refused);
            // An unknown program is reported as false rather than thrown.
            Assert.False(_app.Module.RecipesService.SendProgramToApplianceAsync(99, "001900000019").Result);
        }

        /// <summary>
        /// Polls up to 200 times at 25 ms, about five seconds, then asserts the condition once
        /// more, so a late success still passes and a timeout fails there.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++) Thread.Sleep(25);
            Assert.True(condition());
        }

        /// <summary>
        /// The app started as examples/Recipes starts it, against the cloud and recipes
        /// stand-ins; what other tests set is put back afterwards.
        /// </summary>
        public class RecipesApp : IDisposable
        {
            /// <summary>
            /// Both servers start on port 0; their BaseUrl is the address the fixture gives the
            /// app.
            /// </summary>
            public readonly Cloud.CloudServer Cloud = new Cloud.CloudServer(0);
            public readonly RecipesCloudServer RecipesCloud = new RecipesCloudServer(0);
            /// <summary>
            /// The environment values found before this fixture, restored by Dispose.
            /// </summary>
            readonly string _cloudUrl = Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL");
            readonly string _recipesUrl = Environment.GetEnvironmentVariable("TORRITO_RECIPES_URL");
            /// <summary>
            /// Each public settable reference-type property of the app context with its original
            /// value, to be restored by Dispose.
            /// </summary>
            readonly Dictionary<PropertyInfo, object> _services;
            /// <summary>
            /// Field initializers run before the constructor body, so this snapshot holds the
            /// modules registered before the application is started.
            /// </summary>
            readonly List<IModule> _modules = ModuleRegistry.Instance.Entries.ToList();

            public RecipesApp()
            {
                var context = GlobalAppContext.Instance;
                // The snapshot must be taken before the loop below overwrites these properties
                // with the values a new context creates.
                _services = typeof(GlobalAppContext).GetProperties().Where(p => p.SetMethod?.IsPublic == true && !p.PropertyType.IsValueType).ToDictionary(p => p, p => p.GetValue(context));
                var fresh = new GlobalAppContext();
                foreach (var service in _services.Keys) service.SetValue(context, service.GetValue(fresh));
                // Points the app at this fixture's servers before the application is started.
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", Cloud.BaseUrl);
                Environment.SetEnvironmentVariable("TORRITO_RECIPES_URL", RecipesCloud.BaseUrl);
                ActivityHost.StartApplication<ProApplication>();
                var country = context.CountryDetailsRepository.GetAvailableCountriesAsync().Result.First();
                context.CountryDetailsRepository.SaveSelectedCountry(country.CountryCode).Wait();
                context.LoginService.LoginAsync("user@example.com", "secret").Wait();
                // Loads the account's devices so that the fridge and appliance tests find them.
                context.DeviceRepository.ForceDeviceUpdateAsync().Wait();
                // Fetched only after the application has started.
                Module = ModuleRegistry.Instance.GetEntry<RecipesModule>();
            }

            public RecipesModule Module { get; }

            /// <summary>
            /// Resolves view models through the recipes module's locator.
            /// </summary>
            public T Create<T>() where T : class, Torrito.Application.Base.ViewModels.Interfaces.IViewModelBase => Module.ViewModelLocatorService.CreateViewModelInstance<T>();

            /// <summary>The detail screen of a recipe once every tab shows it.</summary>
            public RecipesDetailViewModel OpenRecipe(string id)
            {
                var details = Create<RecipesDetailViewModel>();
                details.LoadRecipeData(id);
                // dynamic reaches LoadState, which the tab values are not typed to expose; each
                // tab must hold recipe id and have either content or a no-data state.
                WaitFor(() => details.TabViewModels.Values.All(t => t.Data?.Id == id && (((dynamic)t).LoadState.HasAnyContent || ((dynamic)t).LoadState.IsNoDataAvailable)));
                return details;
            }

            /// <summary>The print job that the given print hands to the printing of the screen in front.</summary>
            public PrintJob Print(Action print)
            {
                var printing = (PrintManager)CurrentActivityHelper.CurrentContext.GetSystemService(Context.PrintService);
                // The job count taken before printing lets the wait detect the one new job, which
                // is then taken as the last in the list.
                var count = printing.PrintJobs.Count;
                print();
                WaitFor(() => printing.PrintJobs.Count > count);
                return printing.PrintJobs.Last();
            }

            public void Dispose()
            {
                var context = GlobalAppContext.Instance;
                // Signs out and clears the locale before the services are swapped back, so the
                // account in use is the one this fixture signed in.
                context.LoginService.Logout(false);
                context.SessionStore.Locale = null;
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", _cloudUrl);
                Environment.SetEnvironmentVariable("TORRITO_RECIPES_URL", _recipesUrl);
                foreach (var service in _services) service.Key.SetValue(context, service.Value);
                // Reads the registry's private list by reflection and refills that same list
                // instance with the earlier modules, dropping those the application start
                // registered.
                var registered = (List<IModule>)typeof(ModuleRegistry).GetField("_entries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ModuleRegistry.Instance);
                registered.Clear();
                registered.AddRange(_modules);
                // The servers are stopped last, after the app has been signed out and pointed back
                // at its earlier URLs.
                Cloud.Dispose();
                RecipesCloud.Dispose();
            }
        }
    }
}
