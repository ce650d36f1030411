/*
 * Starts the Pro application once for the test class on the Android host, with a local cloud
 * server and the shared GlobalAppContext services reset to a new context's defaults. The tests
 * then drive app code through its platform services: a toast, stored favourites, analytics and
 * logging, printing, a video intent and a popup's loading view. StartedApp records the public
 * reference-type services and the registered modules before the start. On dispose it puts them
 * back together with the cloud URL variable. Work posted to the main thread is awaited by polling
 * with Eventually before each assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Print;
using Android.Views;
using Android.Widget;
using Firebase.Analytics;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.OptionsSelection;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base;
using Torrito.Application.Pro.Droid;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Logging;
using Torrito.Order;
using Torrito.Order.ViewModels;
using Torrito.Order.ViewModels.ForeignOrder;
using Torrito.Recipes;
using Torrito.Recipes.ViewModels.Items.PurchaseList;
using Torrito.Recipes.ViewModels.Items.Recipes;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 033: the platform services that the app's start sets (ModulesApplication.SetupServices and
    /// the Pro module factory), each through a caller of the app on the Android stand-in.
    /// </summary>
    [Collection("Android host")]
    public class ApplicationDroidBaseTests : IClassFixture<ApplicationDroidBaseTests.StartedApp>
    {
        /// <summary>
        /// The same singleton the started app filled, so every test sees its services.
        /// </summary>
        private readonly GlobalAppContext _context = GlobalAppContext.Instance;

        /// <summary>
        /// The fixture is taken only so that xUnit starts the app before the first test of the
        /// class.
        /// </summary>
        public ApplicationDroidBaseTests(StartedApp app)
        {
        }

        /// <summary>The app started with no services set, as on a device; what other tests set is put back afterwards.</summary>
        public class StartedApp : IDisposable
        {
            /// <summary>
            /// Its BaseUrl replaces TORRITO_CLOUD_URL while the app runs; the server is disposed
            /// last.
            /// </summary>
            private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer(0);
            /// <summary>
            /// The previous value is put back on dispose; if the variable was unset, setting null
            /// removes it again.
            /// </summary>
            private readonly string _url = Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL");
            private readonly Dictionary<PropertyInfo, object> _services;
            /// <summary>
            /// Copied in the field initializer, before the constructor starts the app, so it holds
            /// only the modules registered earlier.
            /// </summary>
            private readonly List<IModule> _modules = ModuleRegistry.Instance.Entries.ToList();

            public StartedApp()
            {
                // The last test's app ends first: its activities leave the shell's callbacks before the fresh ones take their place.
                ActivityHost.EndProcess();
                var context = GlobalAppContext.Instance;
                // Only public settable reference-type properties are recorded, and later restored,
                // together with their current values.
                _services = typeof(GlobalAppContext).GetProperties().Where(p => p.SetMethod?.IsPublic == true && !p.PropertyType.IsValueType).ToDictionary(p => p, p => p.GetValue(context));
                var fresh = new GlobalAppContext();
                // Copies each default of a freshly built context onto the singleton, so the app
                // starts without services set by earlier tests.
                foreach (var service in _services.Keys) service.SetValue(context, service.GetValue(fresh));
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", _cloud.BaseUrl);
                ActivityHost.StartApplication<ProApplication>();
                // Launching the main activity queues work; the loop below runs the queue until it
                // is empty, so the start has finished before any test runs.
                ActivityHost.Launch(typeof(MainActivity));
                while (ActivityHost.PendingCount > 0) ActivityHost.RunNext();
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", _url);
                foreach (var service in _services) service.Key.SetValue(GlobalAppContext.Instance, service.Value);
                // The registry's private _entries list is reached by reflection and refilled with
                // the modules recorded before the start, removing those the app registered.
                var registered = (List<IModule>)typeof(ModuleRegistry).GetField("_entries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ModuleRegistry.Instance);
                registered.Clear();
                registered.AddRange(_modules);
                LogService.Instance.SetProvider(null);
                _cloud.Dispose();
            }
        }

        /// <summary>
        /// Polls up to 100 times at 50 ms intervals, about five seconds, and returns quietly on
        /// timeout; the assertion that follows reports the failure.
        /// </summary>
        private static void Eventually(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
        }

        [Fact]
        public async Task DemoFillLevel_ShowsTheDemoModeToast()
        {
            await new TwinDosDemoFillLevelViewModel(_context.MainThreadDispatcher, _context.RestClient, "000200000002", 10, 20, true, true, "a", "b").SetFillLevel();

            // Called off the main thread, the toast is posted to it.
            Eventually(() => Toast.LastShown == "This function is not available in demo mode.");
            Assert.Equal("This function is not available in demo mode.", Toast.LastShown);
        }

        [Fact]
        public async Task ForeignOrder_KeepsTheFavouritesOnTheDevice()
        {
            // The locale is saved and restored in finally because the session store is shared with
            // the other tests.
            var locale = _context.SessionStore.Locale;
            try
            {
                _context.SessionStore.Locale = "en-GB";
                var viewModel = new OrderViewModelLocator().CreateViewModelInstance<ForeignOrderViewModel>();
                await viewModel.LoadContentAsync();
                viewModel.Content.OfType<ForeignOrderItemViewModel>().ElementAt(1).IsFavourite = true;

                // The foreign order opened again reads the favourite from the device's storage.
                var reopened = new OrderViewModelLocator().CreateViewModelInstance<ForeignOrderViewModel>();
                await reopened.LoadContentAsync();
                Assert.Equal(2, reopened.Content.OfType<ForeignOrderSectionHeaderViewModel>().Count());
                Assert.True(reopened.Content.OfType<ForeignOrderItemViewModel>().First().IsFavourite);
                // The favourite is cleared again so the stored state does not carry into later
                // tests of this run.
                reopened.Content.OfType<ForeignOrderItemViewModel>().First().IsFavourite = false;
            }
            finally
            {
                _context.SessionStore.Locale = locale;
            }
        }

        [Fact]
        public void TelemetryAndLog_ReachTheAppsProviders()
        {
            // The device list of the start sent its screen view to Firebase Analytics.
            var events = FirebaseAnalytics.GetInstance(ActivityHost.Application).LoggedEvents;
            Assert.Contains(events, e => e.Key == FirebaseAnalytics.Event.ScreenView && e.Value.GetString(FirebaseAnalytics.Param.ScreenName) == "Appliances overview");
            Assert.Contains(events, e => e.Key == "Telemetry_Registration_provider");

            // The console is swapped for a writer only around the call and restored in finally, so
            // the log line can be read and a failure still puts the console back.
            var output = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try
            {
                LogService.Instance.Error("Start", "no appliance answered");
            }
            finally
            {
                Console.SetOut(output);
            }

            // The log line appears as a level letter, a slash, the tag, a colon and the message.
            Assert.Contains("E/Start: no appliance answered", log.ToString());
        }

        [Fact]
        public void RecipesModule_PrintsThePurchaseListAndPlaysVideos()
        {
            // The recipes module comes from the registry the app's start filled.
            var module = ModuleRegistry.Instance.GetEntry<RecipesModule>();
            var purchaseList = module.ViewModelLocatorService.CreateViewModelInstance<PurchaseListSummaryViewModel>();
            var recipe = new RecipeLight("r2", default, new Duration[0], null, null, null, null, DateTimeOffset.Now, new BaseTag[0], null, "Vegetable soup", new BaseVideo[0]);
            var courgettes = new PurchaseListGrocery("b1", null, new Grocery("g1", null, new PluralForms("courgettes", one: "courgette"), null), 2, null);
            // One entry with one grocery is prepared by hand, and the printed document must
            // contain the grocery's plural form.
            purchaseList.PrepareItems(new[] { new PurchaseListEntry(new[] { courgettes }, recipe, null) });
            purchaseList.DoPrint(false);
            var printing = (PrintManager)ActivityHost.Current.GetSystemService(Context.PrintService);
            // The print job can appear after DoPrint returns, so the test waits for one.
            Eventually(() => printing.PrintJobs.Any());
            Assert.Contains("courgettes", printing.PrintJobs.Last().Document);

            var video = new HowToVideo("1", "Steaming", null, TimeSpan.FromMinutes(2), "Steaming", new Uri("https://videos.example.com/steaming.mp4"));
            // Starting playback opens the video's URI through an implicit ACTION_VIEW intent,
            // which the host records as the last implicit one.
            new VideoItemViewModel(video).StartPlaybackCommand.Execute(null);
            Assert.Equal(Intent.ActionView, ActivityHost.LastImplicitIntent.Action);
            Assert.Equal("https://videos.example.com/steaming.mp4", ActivityHost.LastImplicitIntent.Data.ToString());
        }

        [Fact]
        public void OptionsPopup_ShowsLoadingWhileTheApplianceWorks()
        {
            var scheduler = new DeviceScheduler(_context.MainThreadDispatcher, "options");
            var viewModel = new OptionsSelectionViewModel<G7000DishWasherExtrasType>(_ => { }, scheduler) { Extras = new List<ProgramExtraItemViewModel<G7000DishWasherExtrasType>>() };
            // The popup finds its view model through ViewModelCache under the key "options", which
            // the intent passes as an extra.
            ViewModelCache.Instance.Put(viewModel, "options");
            var intent = new Intent(ActivityHost.Application, typeof(OptionsSelectionPopup<G7000DishWasherExtrasType>));
            intent.PutExtra(OptionsSelectionPopup<G7000DishWasherExtrasType>.ViewModelKey, "options");
            var popup = ActivityHost.Launch(intent);
            var container = popup.FindViewById<ViewGroup>(Torrito.Application.Droid.Base.Resource.Id.popupcontainer);

            var write = new TaskCompletionSource<bool>();
            // The write item's task stays pending until write is completed, and while it is
            // pending the popup's container must hold a LoadingView.
            scheduler.Enqueue(WorkItem.WriteToDevice, () => write.Task, true);
            Eventually(() => Enumerable.Range(0, container.ChildCount).Any(i => container.GetChildAt(i) is LoadingView));
            // Single requires exactly one loading view in the container.
            var loading = Enumerable.Range(0, container.ChildCount).Select(container.GetChildAt).OfType<LoadingView>().Single();
            Assert.Equal(ViewStates.Visible, loading.Visibility);

            // Completing the write lets the scheduler finish the item, after which the loading
            // view is hidden.
            write.SetResult(true);
            Eventually(() => loading.Visibility == ViewStates.Gone);
            Assert.Equal(ViewStates.Gone, loading.Visibility);
            // The popup is finished so it does not remain open for later tests.
            popup.Finish();
        }
    }
}
