// Example: the recipes module (parts 014 and 020), a library of the app's other edition, used as
// that edition uses it. The app starts on the Android stand-in (its module factory hands the
// recipes module the platform's print and video services and the common pluralizer), signs in,
// and then every recipes screen is made through the module's ViewModelLocatorService and run
// against the recipes cloud stand-in: overview, slide show, search, filter, details with tabs,
// favourite, purchase list and its print, health encyclopedia, videos, step timer, fridge
// preparation and sending a step to an appliance. It prints what each returns.
// The addresses come from TORRITO_CLOUD_URL and TORRITO_RECIPES_URL; without them the stand-ins
// (stubs/Cloud, stubs/RecipesCloud) are started here on free ports of 127.0.0.1.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Print;
using Newtonsoft.Json.Linq;
using Torrito.Application.Base;
using Torrito.Application.Pro.Droid;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;
using Torrito.Recipes;
using Torrito.Recipes.ViewModels;
using Torrito.Recipes.ViewModels.Items;
using Torrito.Recipes.ViewModels.Items.PurchaseList;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Torrito.Recipes.ViewModels.RecipeDetails;

namespace RecipesExample
{
    /// <summary>
    /// Runs every step in order on the calling thread and waits for background work by polling with
    /// Until. A step whose state is not reached in about five seconds throws TimeoutException,
    /// which ends the run.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Returns 0 only when every step has completed.
        /// </summary>
        public static async Task<int> Main()
        {
            Cloud.CloudServer cloud = null;
            RecipesCloud.RecipesCloudServer recipesCloud = null;
            // Each local server is started only when its variable is empty. Both variables are set
            // before the application starts, so its start-up can read these addresses.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL")))
            {
                cloud = new Cloud.CloudServer(0);
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", cloud.BaseUrl);
            }
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TORRITO_RECIPES_URL")))
            {
                recipesCloud = new RecipesCloud.RecipesCloudServer(0);
                Environment.SetEnvironmentVariable("TORRITO_RECIPES_URL", recipesCloud.BaseUrl);
            }

            ActivityHost.StartApplication<ProApplication>();
            var app = GlobalAppContext.Instance;
            // First throws InvalidOperationException when no country is available. The order is
            // fixed: the country is saved, then the login, then a forced device update, whose list
            // of appliances is printed next.
            var country = (await app.CountryDetailsRepository.GetAvailableCountriesAsync()).First();
            await app.CountryDetailsRepository.SaveSelectedCountry(country.CountryCode);
            await app.LoginService.LoginAsync("user@example.com", "secret");
            await app.DeviceRepository.ForceDeviceUpdateAsync();
            var module = ModuleRegistry.Instance.GetEntry<RecipesModule>();
            var locator = module.ViewModelLocatorService;
            Console.WriteLine($"signed in as {app.SessionStore.Email}, locale {app.SessionStore.Locale}, appliances: {string.Join(", ", app.DeviceRepository.ManagedDevices.Select(d => d.Device.DeviceIdentification.DeviceName))}");
            Console.WriteLine($"recipes module: print {module.PrintService.GetType().Name}, video {module.VideoPlayerService.GetType().Name}, pluralizer {module.Pluralizer.GetType().Name}, cloud {app.EnvironmentService.RestRecipesUrl}");

            var overview = locator.CreateViewModelInstance<RecipesOverviewViewModel>();
            await overview.LoadContentAsync();
            Print("overview", overview.Content);
            // TriggerLoadContent gives no task to await, so IsDataLoaded is polled instead.
            overview.SlideShow.TriggerLoadContent();
            Until(() => overview.SlideShow.IsDataLoaded);
            Print("slide show", overview.SlideShow.Items.Select(s => $"{s.Title} [{s.NavigationType} {s.NavigationLink}]"));

            var search = locator.CreateViewModelInstance<RecipesSearchViewModel>();
            foreach (var term in new[] { "lasagne", "pizza" })
            {
                // One view model serves both terms. The no-recipes message is appended only when
                // the load state reports no data.
                search.RequestSearchCommand.Execute(term);
                Until(() => !search.IsSearching && search.Content != null);
                Print($"search '{term}': {search.SearchResultsCount} found{(search.LoadState.IsNoDataAvailable ? ", " + search.NoRecipesFoundMessage : "")}", search.Content);
            }

            var filter = locator.CreateViewModelInstance<FilterOverviewViewModel>();
            await filter.LoadContentAsync();
            // First throws when no filter in any group is titled "Desserts". The filter is passed
            // as the command parameter to toggle itself.
            var dessert = filter.FilterContent.SelectMany(c => c.Filters).First(f => f.Title == "Desserts");
            dessert.ToggleFilterCommand.Execute(dessert);
            Until(() => !filter.IsFiltering);
            Console.WriteLine($"filter: groups {string.Join(", ", filter.FilterHeaders.Select(h => h.Title))}; '{dessert.Title}' checked: {filter.ResultCount}");
            filter.ApplyChangesCommand.Execute(null);
            // A fresh search view model takes up the applied filter through HandleChanges. The
            // wait ends only once Content holds a RecipeLightViewModel, not merely once it is
            // non-null.
            var filtered = locator.CreateViewModelInstance<RecipesSearchViewModel>();
            filtered.HandleChanges();
            Until(() => filtered.Content?.OfType<RecipeLightViewModel>().Any() == true);
            Print("filtered search", filtered.Content);

            var details = locator.CreateViewModelInstance<RecipesDetailViewModel>();
            // LoadRecipeData returns before the tabs are filled. Tab 0 is cast to the recipe tab,
            // and the cast throws if that tab is of another type.
            details.LoadRecipeData("r1");
            var recipeTab = (RecipeTabViewModel)details.TabViewModels[0];
            // dynamic reads LoadState and Content on each tab whatever its type; a tab lacking
            // them fails at run time with a binder exception.
            Until(() => details.TabViewModels.Values.All(t => ((dynamic)t).LoadState.HasAnyContent));
            Console.WriteLine($"details: {details.Recipe.Title}, favourite {details.IsFavorite}");
            foreach (var tab in details.TabViewModels.Values)
                Print($"tab {tab.TabTitle}", (IEnumerable)((dynamic)tab).Content);

            // The favourite is toggled on and then off, so the recipe ends in the state it started
            // in. The favourites list is reloaded after each toggle to show the change.
            details.ToggleFavoriteCommand.Execute(null);
            Until(() => details.IsFavorite);
            var favourites = locator.CreateViewModelInstance<FavoriteListViewModel>();
            await favourites.LoadContentAsync();
            Print("favourite on, favourites", favourites.Content);
            details.ToggleFavoriteCommand.Execute(null);
            Until(() => !details.IsFavorite);
            await favourites.LoadContentAsync();
            Print("favourite off, favourites", favourites.Content);

            // The wait ends once the recipe tab's content holds a SimpleTextWithImageViewModel
            // item, before the purchase list is read.
            recipeTab.PuchaseListCommand.Execute(null);
            Until(() => recipeTab.Content.OfType<SimpleTextWithImageViewModel>().Any());
            var purchaseList = locator.CreateViewModelInstance<PurchaseListByRecipeViewModel>();
            await purchaseList.LoadContentAsync();
            Print("purchase list", purchaseList.Content);
            var printing = (PrintManager)ActivityHost.Application.GetSystemService(Context.PrintService);
            // Printing produces its job asynchronously, so PrintJobs is polled, and the newest job
            // (Last) is taken as the purchase list.
            purchaseList.DoPrint(false);
            Until(() => printing.PrintJobs.Any());
            var job = printing.PrintJobs.Last();
            Console.WriteLine($"purchase list print '{job.Info.Label}': {job.Document.Length} characters of HTML, {(job.Document.Contains("courgette") ? "with" : "without")} the courgettes");
            details.DoPrint(false);
            // Count > 1 counts the purchase-list job as well, so it ends the wait only once the
            // recipe's own job has joined it.
            Until(() => printing.PrintJobs.Count > 1);
            Console.WriteLine($"recipe print '{printing.PrintJobs.Last().Info.Label}': {printing.PrintJobs.Last().Document.Length} characters of HTML");

            var health = locator.CreateViewModelInstance<HealthEncyclopediaViewModel>();
            // The recipe's HealthEncyclopedia value is passed as a string together with the entry
            // id.
            health.PrepareHealthFactEncyclopediaData("h-fibre", details.Recipe.HealthEncyclopedia.ToString());
            await health.LoadContentAsync();
            Console.WriteLine($"health encyclopedia: {health.HealthEncyclopediaItem?.Title}: {health.HealthEncyclopediaItem?.Description}");

            var videos = locator.CreateViewModelInstance<HowToVideosOverviewViewModel>();
            await videos.LoadContentAsync();
            Print("how-to videos", videos.Content.OfType<VideoItemViewModel>().Select(v => v.Video.Title));
            videos.Content.OfType<VideoItemViewModel>().First().StartPlaybackCommand.Execute(null);
            // The `?.` operators print blanks when playback started no implicit intent.
            Console.WriteLine($"video playback: {ActivityHost.LastImplicitIntent?.Action} {ActivityHost.LastImplicitIntent?.Data}");

            var timer = recipeTab.Content.OfType<FormulationStepTimerViewModel>().First();
            timer.PlayCommand.Execute(null);
            // Playing counts as started once the timer service returns a time for this timer's id.
            // The stop is read back at once, with no wait.
            Until(() => module.TimerService.GetTimeForTimer(timer.Timer.Id) != null);
            Console.WriteLine($"step timer '{timer.TimerTitle}' {timer.Duration}: {timer.TimerState}");
            timer.StopCommand.Execute(null);
            Console.WriteLine($"step timer stopped: {timer.TimerState}, {timer.Duration}");

            var fridges = locator.CreateViewModelInstance<FridgePreparationViewModel>();
            // Content groups the switches in lists per dictionary entry; SelectMany flattens them
            // into one sequence of switches.
            Print("fridge preparation", fridges.Content.Values.SelectMany(s => s).Select(s => $"{s.Device.DeviceIdentification.DeviceName}: {s.Label} {(s.On ? "on" : "off")}"));
            // Each switch turned on, then off, as a user does before and after the recipe.
            foreach (var coolingSwitch in fridges.Content.Values.SelectMany(s => s))
            {
                foreach (var on in new[] { true, false })
                {
                    coolingSwitch.On = on;
                    // Each read-back builds a new view model, so the printed state is what the
                    // model reports afresh, not the switch object just set. The switch is matched
                    // by fabrication number and type, and First throws if it is gone.
                    bool ReadBack() => locator.CreateViewModelInstance<FridgePreparationViewModel>().Content.Values.SelectMany(s => s)
                        .First(s => s.Device.FabricationNumber == coolingSwitch.Device.FabricationNumber && s.Type == coolingSwitch.Type).On;
                    Until(() => ReadBack() == on);
                    Console.WriteLine($"fridge preparation: {coolingSwitch.Device.DeviceIdentification.DeviceName} {coolingSwitch.Label} switched {(on ? "on" : "off")}, reads back {(ReadBack() ? "on" : "off")}");
                }
            }
            // The received actions exist only when the cloud server was started here.
            if (cloud != null)
                Print("the cloud received", cloud.Actions);

            details.LoadRecipeData("r3");
            // The same details view model is reused for r3. The wait needs both the new recipe id
            // and a send button, since the tab may still show r1 at first.
            Until(() => recipeTab.Data?.Id == "r3" && recipeTab.Content.Any(i => i is FormulationStepSendToApplianceButtonViewModel));
            var send = recipeTab.Content.OfType<FormulationStepSendToApplianceButtonViewModel>().First();
            var failed = false;
            // The tab's error command is replaced, so a refusal only sets failed instead of
            // showing anything.
            recipeTab.ShowSendApplianceErrorCommand = new RelayCommand(_ => failed = true);
            send.SendCommand.Execute(send.Id);
            Until(() => !send.IsLoading);
            // The extra pause gives the error command time to run before failed is read.
            Thread.Sleep(200);
            Console.WriteLine($"send step to appliance: program {send.ProgramId} to {send.FabricationNumber} (active {send.IsActive}): {(failed ? "refused" : "sent")}");
            if (recipesCloud != null)
                Print("programs the recipes cloud received", recipesCloud.Programs);

            cloud?.Dispose();
            recipesCloud?.Dispose();
            return 0;
        }

        static void Until(Func<bool> condition)
        {
            // The condition is checked up to 200 times, 25 ms apart, and once more after the loop.
            // Example: true on the third check means two sleeps, 50 ms in all, then one further
            // check.
            for (var i = 0; i < 200 && !condition(); i++) Thread.Sleep(25);
            if (!condition()) throw new TimeoutException("no answer");
        }

        static void Print(string title, IEnumerable items)
        {
            Console.WriteLine(title + ":");
            // Null items print only the title line.
            foreach (var item in items ?? new object[0])
            {
                // Strings print as they are; any other item goes through Describe.
                var text = item as string ?? Describe(item);
                Console.WriteLine("  " + text);
            }
        }

        /// <summary>An item's type and the first text it shows.</summary>
        static string Describe(object item)
        {
            var type = item.GetType();
            // The property names are tried in this order, and the first non-blank string wins. A
            // RecipeLight value is replaced by its Title. Example: an item with a blank Headline
            // and the Title "Lasagne" gives "TypeName: Lasagne", with line breaks shown as " / ".
            foreach (var name in new[] { "RecipeData", "Headline", "Title", "Message", "Text", "Name", "TimerTitle", "UserNote" })
            {
                var value = type.GetProperty(name)?.GetValue(item);
                if (value is RecipeLight recipe) value = recipe.Title;
                if (value is string text && !string.IsNullOrWhiteSpace(text))
                    return $"{type.Name}: {text.Replace("\n", " / ")}";
            }
            // Reached when none of the properties exists or holds text.
            return type.Name;
        }
    }
}
