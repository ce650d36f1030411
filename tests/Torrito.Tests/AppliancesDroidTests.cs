/*
 * Drives the appliances module's Android screens as a user would. Each test signs in against a
 * local cloud server, loads its devices and starts the app on the device list. It then taps
 * through rows, details screens, popups and dialogs. Screens update from polls on other threads,
 * so most checks first wait with Eventually, and several helpers repeat a tap when a refresh
 * overwrote the user's choice. What the app sends is read from _cloud.Actions, a log of "PUT uri
 * content" strings, which is compared exactly and cleared between steps. The constructor ends the
 * previous test's app and resets the shared GlobalAppContext, so each test starts the app anew.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Net.Wifi;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances;
using Torrito.Appliances.Droid;
using Torrito.Appliances.Droid.Activities;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.ExtrasSelection;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.Extras;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl;
using Torrito.Application.Droid.BaseViews;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.H7000Oven;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.H7000Oven.TabFragments;
using Torrito.Appliances.ViewModels.DeviceDetails.H7000Oven.Tabs;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutoStartCalendarFragments;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.NotificationSelection;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.RepetitionSelection;
using Torrito.Appliances.Droid.Views.G7000DishwasherViews;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.TabFragments;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs;
using T33WineCoolerFragment = Torrito.Appliances.Droid.Fragments.DeviceDetails.T33WineCooler.T33WineCoolerFragment;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Droid.Modules.Base;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Enums;
using Newtonsoft.Json.Linq;
using Xunit;
using Resource = Torrito.Appliances.Droid.Resource;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 002: the appliances screens on the Android stand-in, the appliances module made as the
    /// app makes it (BaseModulesFactory) and its data from the cloud stand-in (stubs/Cloud).
    /// </summary>
    [Collection("Android host")]
    public class AppliancesDroidTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own server. Dispose stops it, and its BaseUrl is what the
        /// constructor points the environment service at.
        /// </summary>
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer();
        /// <summary>
        /// GlobalAppContext is a process-wide singleton shared by every test. The "Android host"
        /// collection keeps these tests from running in parallel, so one test's settings never
        /// overlap another's.
        /// </summary>
        private readonly GlobalAppContext _context = GlobalAppContext.Instance;

        public AppliancesDroidTests()
        {
            // A fresh start of the app: the last test's app ends first, with the UI work it had posted, so its screens take no updates from this one.
            ActivityHost.EndProcess();
            // A looper handles its queue in order. So once the posted Set has run, every callback
            // posted before it has run too. The wait gives up after 5 seconds without failing.
            using (var ended = new ManualResetEventSlim()) { new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(ended.Set); ended.Wait(5000); }
            // A fresh session per test, so a sign-in from an earlier test is not reused.
            _context.SessionStore = new CloudTests.Session();
            // The environment service reads the server's URL through this session. The
            // refrigerator colour test replaces it and the REST client before StartAsync, to use a
            // server with other data.
            _context.EnvironmentService = new EnvironmentService(_context.SessionStore, _cloud.BaseUrl);
            // The app's screens and StartAsync reach the cloud through this client.
            _context.RestClient = new RestClient(_context.EnvironmentService, _context.SessionStore);
            _context.SessionStore.Locale = "en-GB";
            // The app's start makes the appliance connections, the autostart and beans services on this cloud, and its main thread dispatcher.
            _context.MainThreadDispatcher = null;
            _context.AppliancesConnections = null;
            _context.DeviceAutostartService = null;
            _context.BeansListProviderService = null;
        }

        public void Dispose() => _cloud.Dispose();

        /// <summary>Signed in with the cloud's appliances loaded, then the app started on its device list.</summary>
        private async Task<AppliancesMainActivity> StartAsync()
        {
            // Signs in with the session the constructor created, before the repository reads the
            // devices.
            await new LoginService(_context.RestClient, _context.SessionStore).LoginAsync("user@example.com", "secret");
            _context.DeviceRepository = new DeviceRepository(_context.RestClient);
            // The devices are loaded before the app starts, so the device list has data from its
            // first layout.
            await _context.DeviceRepository.ForceDeviceUpdateAsync();
            // InitializeMainView queues the main activity. RunNext starts the next queued activity
            // and returns it, which must be the device list.
            ActivityHost.StartApplication<App>().InitializeMainView();
            return Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
        }

        /// <summary>The device list's row of the appliance, once the list shows it.</summary>
        private static View Row(AppliancesMainActivity activity, string title)
        {
            // The device list's RecyclerView. Only rows laid out as children can be found in it.
            var list = activity.FindViewById<RecyclerView>(Resource.Id.deviceList_recyclerView);
            // A row is found by its title text. SingleOrDefault throws if two laid-out rows share
            // a title.
            Func<View> row = () => Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt)
                .SingleOrDefault(r => r.FindViewById<TextView>(Resource.Id.deviceList_item_title).Text == title);
            // A RecyclerView binds its children on layout, so each poll requests a layout before
            // looking. If the row never shows, Eventually gives up after about 10 seconds and null
            // is returned.
            Eventually(() => { list.RequestLayout(); return row() != null; });
            return row();
        }

        /// <summary>Taps the device list's row of the appliance and returns the details screen's fragment for its type, once it shows the device.</summary>
        private static TFragment Open<TFragment>(AppliancesMainActivity activity, string title) where TFragment : Android.Support.V4.App.Fragment
        {
            // Tapping the row opens the details fragment under DetailsFragmentTag.
            Row(activity, title).Tap();
            TFragment screen = null;
            // The screen for the device type is a child of the details fragment and appears after
            // the tap is handled. The null-conditional covers polls made before the details
            // fragment exists.
            Eventually(() => (screen = activity.SupportFragmentManager.FindFragmentByTag(AppliancesMainActivity.DetailsFragmentTag)?.ChildFragmentManager.Fragments.OfType<TFragment>().FirstOrDefault()) != null);
            // Fails the test with a type mismatch when no screen of that type appeared, since
            // screen is still null.
            return Assert.IsAssignableFrom<TFragment>(screen);
        }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart, so about 10 seconds, and returns without failing.
        /// The assertion after each call is what fails a test whose condition never held.
        /// </summary>
        private static void Eventually(Func<bool> condition)
        {
            // The condition is checked before each sleep, so a condition that already holds costs
            // no waiting.
            for (var i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
        }

        /// <summary>The app's start with the appliances module: services, module registry, Droid modules.</summary>
        private class App : ModulesApplication
        {
            public App(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The Pro application variant. Types lists only the dishwasher, yet the device list
            /// test expects all 23 devices the cloud returns.
            /// </summary>
            public override IApplicationConfiguration AppConfig => new ApplicationConfiguration(ApplicationGestalt.Application_Pro, ThemeEnum.Torrito_Pro, Types);
            /// <summary>
            /// The module factory gets the same gestalt and type list as the configuration.
            /// </summary>
            protected override IModuleFactory ModuleFactory => new BaseModulesFactory(AppConfig.Gestalt, Types);
            protected override BaseDroidModuleFactory DroidModuleFactory => new BaseDroidModuleFactory(ApplicationGestalt.Application_Pro);
            /// <summary>
            /// Only the appliances Droid module is registered for navigation, under key 1.
            /// </summary>
            protected override IDictionary<int, List<Type>> NavigationModules => new Dictionary<int, List<Type>> { { 1, new List<Type> { typeof(AppliancesDroidModule) } } };
            /// <summary>
            /// An expression-bodied property, so each access builds a new list.
            /// </summary>
            private static List<DeviceTypeEnum> Types => new List<DeviceTypeEnum> { DeviceTypeEnum.Dishwasher };
        }

        [Fact]
        public async Task AppliancesModule_ShowsTheCloudsAppliancesInTheDeviceList()
        {
            // StartAsync returns once the device list activity is running.
            var activity = await StartAsync();

            var list = activity.FindViewById<RecyclerView>(Resource.Id.deviceList_recyclerView);
            // Waits until the adapter holds all 23 devices. The adapter is null-checked because it
            // may not be set yet.
            Eventually(() => list.GetAdapter()?.ItemCount == 23);
            // A layout binds the children, so their titles can be read.
            list.RequestLayout();
            // Titles are read from the laid-out children in list order.
            var titles = Enumerable.Range(0, list.ChildCount)
                .Select(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.deviceList_item_title).Text);
            // The titles are sorted before comparing, so only the set of names is checked, not the
            // list's order. Every title is in English.
            Assert.Equal(new[] { "Coffee maker", "Dishwasher", "Dishwasher with autostart", "Freezer", "Fridge-freezer", "Hob", "Hood", "Induction hob", "Oven", "Oven with microwave", "Refrigerator", "Semi-professional dishwasher", "Steam combination oven", "Steam oven", "Steam oven with microwave", "Tumble dryer", "Wall oven", "Warming drawer", "Washer-dryer", "Washing machine", "Wine cabinet", "Wine storage cabinet", "Wine temperature cabinet" }, titles.OrderBy(t => t));
        }

        [Fact]
        public async Task LaundryScreens_ShowTheirPrograms_AndTheDryersStartOnItsScreenReachesTheCloud_AndItRunsWithItsRemainingTime()
        {
            // The app is started on the device list with the cloud's devices loaded.
            var activity = await StartAsync();
            // Open fails unless the row titled "Washer-dryer" opens a T24WasherDryerFragment.
            var washerDryer = Open<T24WasherDryerFragment>(activity, "Washer-dryer");
            // The program row, whose value shows the selected program.
            var program = washerDryer.View.FindViewById<HorizontalTitleValueView>(Resource.Id.washerdryer_prog_selection);
            // The program name arrives with a later update. The assertion repeats the check, so a
            // timeout fails with the values shown.
            Eventually(() => program.ValueTextView.Text == "Cottons");
            Assert.Equal("Cottons", program.ValueTextView.Text);
            // Running with pre-wash on in its program select 2/1577 (washing parameters' extras, 6 -> 14 -> 5), the extras row shows it by name.
            var extras = washerDryer.View.FindViewById<VerticalTitleValueView>(Resource.Id.washerdryer_options);
            // The extras row is shown only when the device's selection has an extra on. In the
            // server's data, pre-wash is on for this washer-dryer.
            Eventually(() => extras.IsShown && extras.ValueTextView.Text == "Pre-wash");
            Assert.Equal((true, "Pre-wash"), (extras.IsShown, extras.ValueTextView.Text));
            // The percentage text inside each cartridge's fill-level view. SetTwinDosLevel taps it
            // to open the popup.
            var cartridge1 = washerDryer.View.FindViewById<FillLevelView>(Resource.Id.washerdryer_details_filllevel1).FindViewById<TextView>(Resource.Id.baseview_fill_level_value);
            var cartridge2 = washerDryer.View.FindViewById<FillLevelView>(Resource.Id.washerdryer_details_filllevel2).FindViewById<TextView>(Resource.Id.baseview_fill_level_value);
            // Waits until the first cartridge's value takes taps and is on screen, so the first
            // tap in SetTwinDosLevel opens the popup.
            Eventually(() => cartridge1.Clickable && cartridge1.IsShown);
            // 50% and 30% are the levels in the server's data.
            Assert.Equal(("50%", "30%"), (cartridge1.Text, cartridge2.Text));
            // Two TwinDos levels set one after the other: the popup starts from the levels the appliance holds, so the first stays when the second is set.
            SetTwinDosLevel(activity, cartridge1, Resource.Id.twindos_fill_level1seek, 8);
            // Progress counts in tens of percent, so 8 gives 80%.
            Eventually(() => cartridge1.Text == "80%");
            // The second cartridge is set to 6, which gives 60%. The first cartridge must keep its
            // 80%.
            SetTwinDosLevel(activity, cartridge2, Resource.Id.twindos_fill_level2seek, 6);
            Eventually(() => cartridge2.Text == "60%");
            // Each set sends both containers' levels, so four PUTs are logged in all. Per the
            // existing note and the next assertion, their payloads end in 0050, 001e, 0050 and
            // 003c, which are 80, 30, 80 and 60 in hexadecimal.
            Assert.Equal(("80%", "60%"), (cartridge1.Text, cartridge2.Text));
            // The TwinDos fill-level request (12140 = 0x2F6C) per container: 80 % and 30 %, then 80 % and 60 %.
            Assert.Equal(new[] { "00190002062f0001000100030001052f6c00020500000003050050", "00190002062f0001000100030001052f6c0002050001000305001e", "00190002062f0001000100030001052f6c00020500000003050050", "00190002062f0001000100030001052f6c0002050001000305003c" }.Select(payload => "PUT Devices/002400000024/DOP2/2/1583 {\"Payload\":\"" + payload + "\"}"), _cloud.Actions);
            // Pre-wash switched off on the appliance: once the app reads its devices again, the row goes.
            var dop2 = new Torrito.Core.Cloud.Dop2.Dop2Client(_context.RestClient);
            // Reads instance 1/1 of DOP2 2/1577 back from the server and decodes it as the washing
            // machine's program select object. The change below therefore starts from the values
            // the appliance holds.
            var select = new Torrito.Core.Protocols.Utils.Dop2Message<Torrito.Core.Protocols.Dop2.Dto.WM.GLOBAL_PS_Select>((await dop2.GetInstanceAsync(washerDryer.ViewModel.Device, "2", "1577", "1", "1")).RawBody);
            // Only pre-wash is turned off; every other field is written back as it was read.
            select.Instances[0].Object.SelectionParaWMField.ExtrasField.PreWashField = false;
            // Written straight to the server, as if the appliance had changed itself, not through
            // the screen.
            await dop2.WriteMessageAsync(washerDryer.ViewModel.Device, "2", "1577", select.GetAsByte());
            // The screen sees the change only after the repository reloads the devices.
            await _context.DeviceRepository.ForceDeviceUpdateAsync();
            // The extras row hides once no extra is on.
            Eventually(() => !extras.IsShown);
            Assert.False(extras.IsShown);
            // The TwinDos writes and the direct write are cleared, so later checks see only the
            // dryer's start.
            _cloud.Actions.Clear();
            // Back on the device list, where Open can tap the next row.
            activity.SupportFragmentManager.PopBackStackImmediate();

            var washer = Open<T1WashingMachineFragment>(activity, "Washing machine");
            // The washing machine's maximum load row.
            var maxLoad = washer.View.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_max_loading);
            // The load is shown with one decimal and its unit.
            Eventually(() => maxLoad.ValueTextView.Text == "8.0 kg");
            Assert.Equal("8.0 kg", maxLoad.ValueTextView.Text);
            // Back to the device list for the dryer.
            activity.SupportFragmentManager.PopBackStackImmediate();

            var dryer = Open<T2TumbleDryerFragment>(activity, "Tumble dryer");
            // The dryer's start button on its split layout.
            var start = dryer.View.FindViewById<Button>(Resource.Id.dryer_split_startbutton);
            // The start button acts only once the view model's StartAction is writable, so the tap
            // waits for that.
            Eventually(() => dryer.ViewModel.DeviceDetails?.StartAction?.IsWritable == true);
            start.Tap();
            // The start asks for confirmation. Dialog.LastShown is the dialog the tap opened, and
            // its positive button confirms.
            Assert.IsType<Torrito.Application.Droid.Base.Views.SupportAlertDialog>(Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
            // The confirmed start reaches the server on another thread, so the test polls for it.
            Eventually(() => _cloud.Actions.Any());
            // Single fails unless exactly one PUT was sent: ProcessAction 1 for the dryer
            // 000300000003.
            Assert.Equal("PUT Devices/000300000003/State {\"ProcessAction\":1}", Assert.Single(_cloud.Actions));
            // Running, the dryer's 0:50 remaining time reads as a duration, its end as the clock time it comes to.
            var times = dryer.View.FindViewById<TimesView>(Resource.Id.dryer_time_selection);
            // From the times view: the first time's header and value, then the second time's
            // value.
            var time = new[] { Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1header, Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1value, Torrito.Application.Droid.Base.Resource.Id.baseview_time_time2value }.Select(times.FindViewById<TextView>).ToArray();
            // The remaining time arrives with the next update after the start.
            Eventually(() => time[1].Text == "00:50");
            // The second value is now plus the 50 minutes, formatted as a clock time.
            Assert.Equal(new[] { "Remaining time", "00:50", DateTime.Now.AddMinutes(50).ToString("HH:mm") }, time.Select(text => text.Text));
            // The started program runs: its row reads back the running status.
            activity.SupportFragmentManager.PopBackStackImmediate();
            // The dryer row's subtitle, which shows its status.
            var status = Row(activity, "Tumble dryer").FindViewById<TextView>(Resource.Id.deviceList_item_subtitle);
            // Each poll calls Row, which requests a layout, so the subtitle can be rebound with
            // the device's new status.
            Eventually(() => { Row(activity, "Tumble dryer"); return status.Text == "In use"; });
            // "In use" is the subtitle of a running appliance.
            Assert.Equal("In use", status.Text);
        }

        /// <summary>Taps the cartridge's fill level, sets the level on the popup that opens and sends it, back on the details screen.</summary>
        private static void SetTwinDosLevel(AppliancesMainActivity activity, TextView cartridge, int seekBar, int tens)
        {
            // Tapping the cartridge's value queues the TwinDos popup activity, and RunNext starts
            // it.
            cartridge.Tap();
            var popup = Assert.IsType<T24WasherDryerTwinDosPopup>(ActivityHost.RunNext());
            // The fill-level dialog fragment is found by its class name, which is used as its tag.
            var levels = popup.SupportFragmentManager.FindFragmentByTag(nameof(T24WasherDryerTwinDosFillLevelDialogFragment)).View;
            // Progress counts in tens of percent, so passing 8 sets 80%.
            levels.FindViewById<SeekBar>(seekBar).Progress = tens;
            // The set button sends the levels and closes the popup. Waiting for the device list's
            // activity to resume keeps the next step from running against the popup.
            TapAndWaitForReturn(activity, levels.FindViewById<Button>(Resource.Id.twindos_fill_setFilllevel));
        }

        /// <summary>Taps a popup's button that closes it, and waits (at most 10 s) until the activity it opened from resumes.</summary>
        private static void TapAndWaitForReturn(Activity activity, View button)
        {
            // Set by the handler below once the given activity resumes.
            var back = new ManualResetEventSlim();
            // Only the activity passed in counts, so another activity resuming does not end the
            // wait.
            Action<Activity> resumed = a => { if (a == activity) back.Set(); };
            // Subscribed before the tap, so a resume that happens during the tap is not missed.
            ActivityHost.ActivityResumed += resumed;
            button.Tap();
            // Returns after 10 seconds even when the activity never resumed. The caller's next
            // checks then fail.
            back.Wait(TimeSpan.FromSeconds(10));
            // Unsubscribed so the handler does not outlive this call.
            ActivityHost.ActivityResumed -= resumed;
        }

        /// <summary>Taps the screen's program row and picks the program from the list it opens (again if a refresh of the screen's selection overtook the choice).</summary>
        private static void Choose<TPopup>(MobileControlDeviceViewModel viewModel, HorizontalTitleValueView row, string program) where TPopup : Activity
        {
            // Waits until the program list has loaded and the row takes taps. PossibleProgramms is
            // null before loading, hence the null-conditional.
            Eventually(() => viewModel.PossibleProgramms?.Count > 0 && row.Clickable);
            // Up to three tries, stopping as soon as the row shows the program. A refresh that
            // arrives between the pick and the row's update can put the old program back.
            for (var attempt = 0; attempt < 3 && row.ValueTextView.Text != program; attempt++)
            {
                // Each tap queues the program popup again.
                row.Tap();
                // RunNext starts the popup the tap queued, which must be a TPopup.
                var popup = Assert.IsType<TPopup>(ActivityHost.RunNext());
                // The list's positions follow the view model's program order. A program that is
                // not offered gives -1.
                var index = viewModel.PossibleProgramms.FindIndex(p => p.ProgramText == program);
                // A click at that position picks the program, as a tap on the list item would.
                popup.FindViewById<ListView>(Resource.Id.programm_selection_proglist).PerformItemClick(null, index, index);
                // Waits until the row shows the pick, or until Eventually gives up.
                Eventually(() => row.ValueTextView.Text == program);
            }
            // Fails when three tries did not make the program stay.
            Assert.Equal(program, row.ValueTextView.Text);
        }

        /// <summary>Chooses the program on the screen's program row, then starts it; returns what reached the cloud.</summary>
        private List<string> ChooseAndStart<TPopup>(MobileControlDeviceViewModel viewModel, HorizontalTitleValueView row, string program, Button start) where TPopup : Activity
        {
            // When the row already shows the program, Choose makes no tap.
            Choose<TPopup>(viewModel, row, program);
            // The start must be writable before its button acts.
            Eventually(() => viewModel.DeviceDetails?.StartAction?.IsWritable == true);
            // The number of actions logged before the start. Writes from the program choice come
            // before this index.
            var chosen = _cloud.Actions.Count;
            // The start button opens a confirmation dialog.
            start.Tap();
            Assert.IsType<Torrito.Application.Droid.Base.Views.SupportAlertDialog>(Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
            // Waits until at least one action arrives after the confirmed start.
            Eventually(() => _cloud.Actions.Count > chosen);
            // Copied before the log is cleared.
            var actions = _cloud.Actions.ToList();
            // The "start" marker separates the choice's writes from the start's. With one choice
            // write logged, the result is [choice, "start", State PUT].
            actions.Insert(chosen, "start");
            // Cleared so the next step starts from an empty log.
            _cloud.Actions.Clear();
            // The caller compares the tail of this list.
            return actions;
        }

        [Fact]
        public async Task ProgramChoice_TheDishwasherAndTheDryerGetTheChosenProgram_ThenItsStart()
        {
            // StartAsync returns the device list activity, from which the dishwasher's row is
            // opened.
            var activity = await StartAsync();
            // The dishwasher whose screen picks programs through the T7 program popup.
            var dishwasher = Open<T7DishWasherFragment>(activity, "Dishwasher");
            // The program row, which the choice, the duration and ChooseAndStart all use.
            var row = dishwasher.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection);
            // Chosen, before its start, the programme's duration (Normal 55: 1:40) is the Duration row's value.
            Choose<Torrito.Appliances.Droid.Fragments.DeviceDetails.T7Dishwasher.T7ProgrammSelectionPopUp>(dishwasher.ViewModel, row, "Normal 55");
            var duration = dishwasher.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_detail_durationview).ValueTextView;
            // The duration appears once the choice has been read back. Normal 55 takes 1:40.
            Eventually(() => duration.Text == "01:40");
            Assert.Equal("01:40", duration.Text);
            // The log was not cleared after the first Choose, so actions also holds that choice's
            // writes. The checks below therefore look only at the last entries.
            var actions = ChooseAndStart<Torrito.Appliances.Droid.Fragments.DeviceDetails.T7Dishwasher.T7ProgrammSelectionPopUp>(dishwasher.ViewModel, row, "Normal 55", dishwasher.View.FindViewById<Button>(Resource.Id.dishwasher_split_startbutton));
            // The programs in the view model's order, which is also the popup's order.
            Assert.Equal(new[] { "Intensive 75", "Eco", "Normal 55" }, dishwasher.ViewModel.PossibleProgramms.Select(p => p.ProgramText));
            // The last three entries must be the DOP program choice with WaitForResponse true,
            // then the marker, then the start. So the program's write is the last step before the
            // start.
            Assert.Equal("Normal 55 programme", dishwasher.ViewModel.PossibleProgramms.Single(p => p.ProgramText == "Normal 55").ProgramInfoText);
            // The DOP program choice (version 1, program 5, no extras), then the start.
            Assert.Equal(new[] { "PUT Devices/000200000002/DOP/8906 {\"Payload\":\"01050000\",\"WaitForResponse\":true}", "start", "PUT Devices/000200000002/State {\"ProcessAction\":1}" }, actions.Skip(actions.Count - 3));
            // Running, the dishwasher shows the remaining time it reports (not "Start now"), its end as the clock time it comes to.
            var times = dishwasher.View.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection);
            // From the times view: the first time's header and value, then the second time's
            // value.
            var time = new[] { Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1header, Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1value, Torrito.Application.Droid.Base.Resource.Id.baseview_time_time2value }.Select(times.FindViewById<TextView>).ToArray();
            // Set in each poll from the device's state, so the assertions compare the value the
            // screen had to show.
            var remaining = TimeSpan.Zero;
            // The remaining time must be positive, and the screen's value must match it formatted
            // hh:mm. This way the screen and the device state agree.
            Eventually(() => (remaining = dishwasher.ViewModel.Device.DeviceState.RemainingTime) > TimeSpan.Zero && time[0].Text == "Remaining time" && time[1].Text == remaining.ToString(@"hh\:mm"));
            // A zero remaining time would mean the wait above gave up.
            Assert.NotEqual(TimeSpan.Zero, remaining);
            Assert.Equal(new[] { "Remaining time", remaining.ToString(@"hh\:mm") }, time.Take(2).Select(text => text.Text));
            // The end is now plus the remaining time, as a clock time. The previous minute is also
            // accepted, since the screen may have worked it out before the minute changed.
            Assert.Contains(time[2].Text, new[] { DateTime.Now, DateTime.Now.AddMinutes(-1) }.Select(now => now.Add(remaining).ToString("HH:mm")));
            // Back to the device list for the dryer.
            activity.SupportFragmentManager.PopBackStackImmediate();

            var dryer = Open<T2TumbleDryerFragment>(activity, "Tumble dryer");
            // The dryer's program row and start button, with Woollens chosen.
            actions = ChooseAndStart<T2ProgramSelectionPopUp>(dryer.ViewModel, dryer.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dryer_prog_selection), "Woollens", dryer.View.FindViewById<Button>(Resource.Id.dryer_split_startbutton));
            // The dryer's programs in their order. The entry just before the marker must be the
            // dryer's DOP2 program select write, checked by its payload's prefix.
            Assert.Equal(new[] { "Cottons", "Minimum iron", "Woollens" }, dryer.ViewModel.PossibleProgramms.Select(p => p.ProgramText));
            // The DOP2 program select object with the program (attribute 1 = 4), then the start.
            Assert.StartsWith("PUT Devices/000300000003/DOP2/2/1577 {\"Payload\":\"005f000206290001000100040001070004", actions[actions.Count - 3]);
            // The last two entries are the marker and the dryer's start.
            Assert.Equal(new[] { "start", "PUT Devices/000300000003/State {\"ProcessAction\":1}" }, actions.Skip(actions.Count - 2));
        }

        [Fact]
        public async Task ProgramChoice_TheWashingMachineGetsTheChosenProgram_ThenItsStart_RunsWithItsRemainingTime_AndItsStopEndsIt()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The washing machine's screen.
            var washer = Open<T1WashingMachineFragment>(activity, "Washing machine");
            // Delicates is chosen, then started.
            var actions = ChooseAndStart<T1ProgramSelectionPopUp>(washer.ViewModel, washer.View.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_prog_selection), "Delicates", washer.View.FindViewById<Button>(Resource.Id.wm_start_button));
            // The washing machine's programs in their order.
            Assert.Equal(new[] { "Cottons", "Minimum iron", "Delicates" }, washer.ViewModel.PossibleProgramms.Select(p => p.ProgramText));
            // The DOP2 program select object read back with the program (attribute 1 = 4, as a new program's default), its washing parameters kept, then the start.
            Assert.StartsWith("PUT Devices/000100000001/DOP2/2/1577 {\"Payload\":\"", actions[actions.Count - 3]);
            // The fragment checked sits within the payload. The rest of the payload carries the
            // washing parameters the appliance held.
            Assert.Contains("0001000100040001070004", actions[actions.Count - 3]);
            // The last two entries are the marker and the washing machine's start.
            Assert.Equal(new[] { "start", "PUT Devices/000100000001/State {\"ProcessAction\":1}" }, actions.Skip(actions.Count - 2));
            // Running, the washer's 1:20 remaining time reads as a duration, its end as the clock time it comes to.
            var times = washer.View.FindViewById<TimesView>(Resource.Id.wash_time_selection);
            // The first time's header and value, then the second time's value.
            var time = new[] { Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1header, Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1value, Torrito.Application.Droid.Base.Resource.Id.baseview_time_time2value }.Select(times.FindViewById<TextView>).ToArray();
            // The remaining time arrives after the start.
            Eventually(() => time[1].Text == "01:20");
            // 1:20 remaining gives an end at now plus 80 minutes.
            Assert.Equal(new[] { "Remaining time", "01:20", DateTime.Now.AddMinutes(80).ToString("HH:mm") }, time.Select(text => text.Text));
            // The chosen program stays on its row while the program runs.
            Assert.Equal("Delicates", washer.View.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_prog_selection).ValueTextView.Text);
            // Running, the screen offers the stop in place of the start; the stop reaches the cloud and the start comes back.
            var (start, stop) = (washer.View.FindViewById<Button>(Resource.Id.wm_start_button), washer.View.FindViewById<Button>(Resource.Id.wm_stop_button));
            // Waits until the screen has swapped the buttons and the stop is writable, since the
            // stop's tap acts only then.
            Eventually(() => stop.IsShown && !start.IsShown && washer.ViewModel.DeviceDetails?.StopAction?.IsWritable == true);
            // The start button is hidden while the program runs.
            Assert.False(start.IsShown);
            // The stop asks for confirmation, like the start.
            stop.Tap();
            // The positive button of the confirmation dialog.
            Assert.IsType<Torrito.Application.Droid.Base.Views.SupportAlertDialog>(Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
            // The confirmed stop reaches the server on another thread, so the test polls for it.
            Eventually(() => _cloud.Actions.Any());
            // Exactly one PUT: ProcessAction 2 for the washing machine.
            Assert.Equal("PUT Devices/000100000001/State {\"ProcessAction\":2}", Assert.Single(_cloud.Actions));
            // After the stop the screen offers the start again.
            Eventually(() => start.IsShown && !stop.IsShown);
            Assert.True(start.IsShown && !stop.IsShown);
        }

        [Fact]
        public async Task Extras_TwoSwitchedOnTheWashingMachineAndOneOnTheAutostartDishwasherReachTheCloud_AndTheDryerShowsItsExtras()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The washing machine's options popup lists the extras it can change; pre-wash switched on goes out in its program select object (washing parameters' extras, 6 -> 14 -> 5),
            // together with the program chosen before (Delicates), which the screen keeps.
            var washer = Open<T1WashingMachineFragment>(activity, "Washing machine");
            // The program row. The final check below expects it to still show Delicates.
            var program = washer.View.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_prog_selection);
            // Delicates is program 4, which the checks below read back.
            Choose<T1ProgramSelectionPopUp>(washer.ViewModel, program, "Delicates");
            var options = washer.View.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_options);
            // The screen has read the choice back, from the appliance's state and its selection.
            Eventually(() => options.IsShown && options.Enabled && washer.ViewModel.Device.DeviceState.ProgramId == 4 && washer.ViewModel.WashingMachineProgrammSelection?.Programm.Value == 4);
            // The choice's writes are cleared, so the log holds only the extras' writes from here
            // on.
            _cloud.Actions.Clear();
            // The options row opens the options popup.
            options.Tap();
            // RunNext starts the options popup activity.
            var popup = Assert.IsType<WMOptionsPopup>(ActivityHost.RunNext());
            // A local function, so each call looks the list up again in the popup's fragment.
            ListView Extras() => popup.SupportFragmentManager.FindFragmentByTag(nameof(WMOptionsSelectionFragment)).View.FindViewById<ListView>(Resource.Id.devicelist_default_list_view);
            // The washing machine offers two extras.
            Assert.Equal(2, Extras().Adapter.Count);
            // Switched on again if a refresh of the screen's selection overtook the switch before its write, as for the program.
            Torrito.Core.Protocols.Dop2.Dto.WM.GLOBAL_PS_Select SwitchOn(int position, Func<Torrito.Core.Protocols.Dop2.Dto.WM.GLOBAL_PS_ExtrasWM, bool> extra)
            {
                // Stays null until the first write has been decoded.
                Torrito.Core.Protocols.Dop2.Dto.WM.GLOBAL_PS_Select select = null;
                // Up to three clicks, stopping once the last write decoded carries the extra
                // switched on.
                for (var attempt = 0; attempt < 3 && (select == null || !extra(select.SelectionParaWMField.ExtrasField)); attempt++)
                {
                    // The number of actions logged before the click.
                    var sent = _cloud.Actions.Count;
                    // Clicks the extra at the given position.
                    Extras().PerformItemClick(null, position, position);
                    // Waits for the click's write to arrive.
                    Eventually(() => _cloud.Actions.Count > sent);
                    // The last action is "PUT uri json". The JSON has no spaces, so Split(' ')[2]
                    // is the body. Its Payload hex is turned into bytes and decoded as the program
                    // select message, whose first instance holds the selection.
                    select = new Torrito.Core.Protocols.Utils.Dop2Message<Torrito.Core.Protocols.Dop2.Dto.WM.GLOBAL_PS_Select>(Convert.FromHexString((string)Newtonsoft.Json.Linq.JObject.Parse(_cloud.Actions.Last().Split(' ')[2])["Payload"])).Instances[0].Object;
                }
                // If no try succeeded, the last decoded selection is returned for the caller to
                // check.
                return select;
            }
            // Position 1 is pre-wash.
            var select = SwitchOn(1, extras => extras.PreWashField);
            // The request keeps program 4, Delicates, with pre-wash on.
            Assert.Equal((4, true), ((int)select.ProgIdField, select.SelectionParaWMField.ExtrasField.PreWashField));
            // Every write so far went to DOP2 2/1577 of the washing machine.
            Assert.All(_cloud.Actions, action => Assert.StartsWith("PUT Devices/000100000001/DOP2/2/1577 ", action));
            // The device model reads pre-wash back from the appliance.
            Eventually(() => ((Torrito.Core.Model.Devices.WashingMachine)washer.ViewModel.DeviceDetails).ExtraPreWash.Value);
            Assert.True(((Torrito.Core.Model.Devices.WashingMachine)washer.ViewModel.DeviceDetails).ExtraPreWash.Value);
            // Closed, the screen reads its selection back from the appliance; opened again, a second extra, short, switched on keeps pre-wash in its request, and both read back.
            var written = washer.ViewModel.WashingMachineProgrammSelection;
            // Closing the popup brings the washing machine screen back when RunNext runs.
            popup.Finish();
            ActivityHost.RunNext();
            // A new selection object means the screen has read its selection again since the popup
            // closed.
            Eventually(() => washer.ViewModel.WashingMachineProgrammSelection != written);
            // The selection the test kept must have been replaced.
            Assert.NotSame(written, washer.ViewModel.WashingMachineProgrammSelection);
            // The options row reopens the popup.
            options.Tap();
            // The popup starts anew.
            popup = Assert.IsType<WMOptionsPopup>(ActivityHost.RunNext());
            // Position 0 is the short extra.
            select = SwitchOn(0, extras => extras.QuickField);
            // The second request carries both extras, since it started from the selection that was
            // read back with pre-wash on.
            Assert.Equal((true, true), (select.SelectionParaWMField.ExtrasField.QuickField, select.SelectionParaWMField.ExtrasField.PreWashField));
            // The device model reads the short extra back.
            Eventually(() => ((Torrito.Core.Model.Devices.WashingMachine)washer.ViewModel.DeviceDetails).ExtraQuick.Value);
            // The short extra is on in the device model.
            Assert.True(((Torrito.Core.Model.Devices.WashingMachine)washer.ViewModel.DeviceDetails).ExtraQuick.Value);
            // Pre-wash is still on in the device model.
            Assert.True(((Torrito.Core.Model.Devices.WashingMachine)washer.ViewModel.DeviceDetails).ExtraPreWash.Value);
            // The popup is closed, and RunNext brings the screen back.
            popup.Finish();
            ActivityHost.RunNext();
            // Closing the popup must not change the program shown.
            Eventually(() => program.ValueTextView.Text == "Delicates");
            Assert.Equal("Delicates", program.ValueTextView.Text);
            // The extras' writes are cleared, so the dryer's writes are checked alone.
            _cloud.Actions.Clear();
            // Back to the device list for the dryer.
            activity.SupportFragmentManager.PopBackStackImmediate();

            // The dryer's extras row shows the extras its program select object holds; a tap opens its popup, and Eco switched on there goes out in that object.
            var dryer = Open<T2TumbleDryerFragment>(activity, "Tumble dryer");
            // The dryer's extras come from its program select object.
            Eventually(() => dryer.ViewModel.Extras.Count == 2);
            // The dryer offers Eco and Gentle.
            Assert.Equal(new[] { "Eco", "Gentle" }, dryer.ViewModel.Extras.Select(e => e.Title));
            // The dryer's extras container.
            var dryerExtras = dryer.View.FindViewById<LinearLayout>(Resource.Id.dryer_options);
            // Once the screen has read the dryer's selection, which the extra changes.
            Eventually(() => dryerExtras.Visibility == ViewStates.Visible && dryerExtras.GetChildAt(0).Enabled && dryer.ViewModel.TumbleDryerProgramSelection != null);
            // Tap returns whether the view handled it, so an ignored tap fails here.
            Assert.True(dryerExtras.GetChildAt(0).Tap());
            // RunNext starts the dryer's options popup.
            var dryerPopup = Assert.IsType<T2OptionsSelectionPopUp>(ActivityHost.RunNext());
            // The options list inside the popup's fragment, found by the tag
            // "T2OptionsFragmentTag".
            var dryerList = dryerPopup.SupportFragmentManager.FindFragmentByTag("T2OptionsFragmentTag").View.FindViewById<ListView>(Resource.Id.optionselection_extraslist);
            // The popup lists both extras.
            Assert.Equal(2, dryerList.Adapter.Count);
            // Position 0 is Eco.
            dryerList.PerformItemClick(null, 0, 0);
            // The write arrives on another thread.
            Eventually(() => _cloud.Actions.Any());
            // The dryer's write goes to its DOP2 2/1577 object.
            Assert.StartsWith("PUT Devices/000300000003/DOP2/2/1577 ", _cloud.Actions.First());
            // The body is taken as in SwitchOn and decoded as the dryer's program select type.
            var dryerSelect = new Torrito.Core.Protocols.Utils.Dop2Message<Torrito.Core.Protocols.Dop2.Dto.TD.GLOBAL_PS_Select>(Convert.FromHexString((string)Newtonsoft.Json.Linq.JObject.Parse(_cloud.Actions.First().Split(' ')[2])["Payload"])).Instances[0].Object;
            // Eco is on in the dryer's request.
            Assert.True(dryerSelect.SelectionParaTDField.ExtrasField.EcoField);
            // The popup is closed.
            dryerPopup.Finish();
            // RunNext brings the dryer screen back.
            ActivityHost.RunNext();
            // The dryer's write is cleared before the autostart dishwasher.
            _cloud.Actions.Clear();
            // Back to the device list.
            activity.SupportFragmentManager.PopBackStackImmediate();

            // The autostart dishwasher's extras row shows the extra its program select object holds; switched on from its popup, it goes out in that object.
            var tabs = Open<G7000DishwasherTabbedFragment>(activity, "Dishwasher with autostart");
            // The tabbed dishwasher shows a single child fragment, its appliance tab.
            var appliance = Assert.IsType<G7000ApplianceFragment>(Assert.Single(tabs.ChildFragmentManager.Fragments));
            // The program options row of the appliance tab.
            var extras = appliance.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_options);
            // The row shows once the selection has one extra.
            Eventually(() => extras.IsShown && appliance.ViewModel.Extras.Count == 1);
            Assert.True(extras.IsShown);
            // The single extra offered is Short.
            Assert.Equal("Short", appliance.ViewModel.Extras.Single().Title);
            // The row must take taps before it is tapped.
            Eventually(() => extras.Enabled);
            // Tapping the row queues the options popup.
            extras.Tap();
            // RunNext starts the G7000 options popup.
            var dishwasherPopup = Assert.IsType<G7000OptionsSelectionPopUp>(ActivityHost.RunNext());
            // The options list, found by its fragment tag.
            var dishwasherList = dishwasherPopup.SupportFragmentManager.FindFragmentByTag("G7000OptionsSelectionFragment").View.FindViewById<ListView>(Resource.Id.optionselection_extraslist);
            // Position 0 is Short.
            dishwasherList.PerformItemClick(null, 0, 0);
            Eventually(() => _cloud.Actions.Any());
            // The method and the URI are the first two space-separated tokens of the logged
            // action.
            Assert.Equal("PUT Devices/000700000007/DOP2/2/1577", _cloud.Actions.First().Split(' ')[0] + " " + _cloud.Actions.First().Split(' ')[1]);
            // The payload must contain this fragment.
            Assert.Contains("0018000206290001000100010004100001000310000100010101", _cloud.Actions.First());
        }

        [Fact]
        public async Task RemoteControlNote_TheAutostartDishwasherWithRemoteControlOffShowsIt_AndItsLinkOpensTheHelp()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The autostart dishwasher's tabbed screen.
            var tabs = Open<G7000DishwasherTabbedFragment>(activity, "Dishwasher with autostart");
            // The appliance tab is the only child fragment.
            var appliance = Assert.IsType<G7000ApplianceFragment>(Assert.Single(tabs.ChildFragmentManager.Fragments));
            // The tab's messages list.
            var messages = appliance.View.FindViewById<RecyclerView>(Resource.Id.messages_recycler_view);
            View note = null;
            // The note is the message row whose more-info link is visible. Each poll lays the list
            // out first, so newly bound rows can be found.
            Eventually(() => { messages.RequestLayout(); return (note = Enumerable.Range(0, messages.ChildCount).Select(messages.GetChildAt).FirstOrDefault(m => m.FindViewById<TextView>(Resource.Id.more_info).IsShown)) != null; });
            // A null here means the note never showed with its link.
            Assert.NotNull(note);
            // Tapping the link queues the help activity.
            note.FindViewById<TextView>(Resource.Id.more_info).Tap();
            // RunNext starts the help activity, which must be RemoteStartHelpActivity.
            Assert.IsType<RemoteStartHelpActivity>(ActivityHost.RunNext());
        }

        [Fact]
        public async Task DeviceUpdate_ReadOffTheMainThread_ReachesTheDetailsScreensViewModelOnTheMainThread()
        {
            // The washer-dryer screen's view model, which receives the device updates.
            var viewModel = Open<T24WasherDryerFragment>(await StartAsync(), "Washer-dryer").ViewModel;
            // For each property change, whether it ran on the main thread.
            var onMain = new List<bool>();
            // Compares the current thread's looper with the main looper. The lock is needed
            // because changes may arrive on any thread.
            viewModel.PropertyChanged += (sender, e) => { lock (onMain) onMain.Add(Android.OS.Looper.MyLooper() == Android.OS.Looper.MainLooper); };
            // Task.Run runs the update on a pool thread. So any change that reaches the view model
            // on the main thread was moved there.
            await Task.Run(() => _context.DeviceRepository.ForceDeviceUpdateAsync());
            // Waits for at least one change.
            Eventually(() => { lock (onMain) return onMain.Count > 0; });
            // At least one change arrived, and every change ran on the main thread.
            lock (onMain) Assert.True(onMain.Count > 0 && onMain.All(main => main));
        }

        [Fact]
        public async Task DishwasherScreens_TheDop2HdrOneGetsItsTabs_TheOtherItsProgram()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The plain dishwasher's screen.
            var dishwasher = Open<T7DishWasherFragment>(activity, "Dishwasher");
            // DishWasherDetails is set once the screen has loaded the device.
            Eventually(() => dishwasher.ViewModel.DishWasherDetails != null);
            // Eco is the plain dishwasher's program in the server's data.
            Assert.Equal("Eco", dishwasher.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection).ValueTextView.Text);
            // Back to the device list for the autostart dishwasher.
            activity.SupportFragmentManager.PopBackStackImmediate();

            // The autostart dishwasher's tabbed screen.
            var tabs = Open<G7000DishwasherTabbedFragment>(activity, "Dishwasher with autostart");
            // The three tab view models in their order: appliance, autostart, status.
            Assert.Equal(new[] { typeof(G7000ApplianceViewModel), typeof(G7000AutostartViewModel), typeof(G7000StatusViewModel) }, tabs.ViewModel.TabViewModels.Select(t => t.GetType()));
            // Only the appliance tab's fragment is made at first.
            var appliance = Assert.IsType<G7000ApplianceFragment>(Assert.Single(tabs.ChildFragmentManager.Fragments));
            // Its program list (from the DOP2 list of possible programs) describes each program, as the other dishwasher's does.
            Eventually(() => appliance.ViewModel.PossibleProgramms?.Count == 3);
            // Each program is described as on the other dishwasher's screen.
            Assert.Equal(new[] { "Intensive 75 programme", "Eco programme", "Normal 55 programme" }, appliance.ViewModel.PossibleProgramms.Select(p => p.ProgramInfoText));
        }

        [Fact]
        public async Task Extras_OneSwitchedOnThePlainDishwasherReachesTheCloudWithTheChosenProgramme_TheRowReadsItBack_AndSwitchedOffItClears()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The plain dishwasher's screen.
            var dishwasher = Open<T7DishWasherFragment>(activity, "Dishwasher");
            // Normal 55 is chosen first, so the extras row can show.
            Choose<Torrito.Appliances.Droid.Fragments.DeviceDetails.T7Dishwasher.T7ProgrammSelectionPopUp>(dishwasher.ViewModel, dishwasher.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection), "Normal 55");
            // With a programme chosen the Extras row shows and takes a tap, once the screen has read the choice back into its programme selection.
            var options = dishwasher.View.FindViewById<LinearLayout>(Resource.Id.dishwasher_options_selection);
            // The Extras row is the first child of the options layout.
            TitleValueView Extras() => (TitleValueView)options.GetChildAt(0);
            // Waits until the row shows, takes taps, and the screen's selection holds programme 5.
            Eventually(() => options.Visibility == ViewStates.Visible && options.ChildCount == 1 && Extras().Enabled && dishwasher.ViewModel.DishWasherProgramSelection?.Programm.Value == 5);
            // Its popup lists the extra the appliance offers; switched there, the extra goes out in the DOP programme choice with the programme, the row reads it
            // back after the next poll and the screen's programme selection holds it for the next switch.
            Dop.Dto.DW.SmartControl_GSD_Programmwahl_Setzen.AktiveParameter Switch(bool on)
            {
                // The log is cleared first, so the single action after the click is this switch's.
                _cloud.Actions.Clear();
                // Tap returns whether the row handled it.
                Assert.True(Extras().Tap());
                // RunNext starts the T7 options popup.
                var popup = Assert.IsType<Torrito.Appliances.Droid.Fragments.DeviceDetails.T7Dishwasher.T7OptionsSelectionPopUp>(ActivityHost.RunNext());
                // The options list, found by the fragment tag "T7OptionsFragmentTag".
                var list = popup.SupportFragmentManager.FindFragmentByTag("T7OptionsFragmentTag").View.FindViewById<ListView>(Resource.Id.optionselection_extraslist);
                // The popup lists one extra, Short.
                Assert.Equal((1, "Short"), (list.Adapter.Count, dishwasher.ViewModel.Extras.Single().Title));
                // Clicks the extra at position 0.
                list.PerformItemClick(null, 0, 0);
                // The write arrives on another thread.
                Eventually(() => _cloud.Actions.Any());
                // The popup is closed.
                popup.Finish();
                // RunNext brings the dishwasher screen back.
                ActivityHost.RunNext();
                // The row shows "Short" when the extra is on and "Please select" when it is off.
                // The screen's selection must hold the same ExtraQuick.
                Eventually(() => Extras().ValueTextView.Text == (on ? "Short" : "Please select") && dishwasher.ViewModel.DishWasherProgramSelection.ExtraQuick.Value == on);
                Assert.Equal(on ? "Short" : "Please select", Extras().ValueTextView.Text);
                // Assert.Single requires exactly one PUT. Its JSON starts right after the fixed
                // prefix, whose length is skipped.
                var payload = (string)Newtonsoft.Json.Linq.JObject.Parse(Assert.Single(_cloud.Actions).Substring("PUT Devices/000200000002/DOP/8906 ".Length))["Payload"];
                // The payload hex is decoded as the programme choice's active parameters.
                return new Dop.Dto.DW.SmartControl_GSD_Programmwahl_Setzen.AktiveParameter(Convert.FromHexString(payload));
            }
            // Switching on comes first.
            var on = Switch(true);
            // Programme 5 with ExtraKurz Ein.
            Assert.Equal(((Dop.Dto.DW.Enumerations.SmartControl_GSD_ProgrammIdEnum)5, Dop.Dto.DW.Enumerations.EinAusEnum.Ein), (on.Programm_IDField, on.Extras_BitFieldInstance.ExtraKurz));
            // Switching the same position again turns the extra off.
            var off = Switch(false);
            // Programme 5 is kept, with ExtraKurz Aus.
            Assert.Equal(((Dop.Dto.DW.Enumerations.SmartControl_GSD_ProgrammIdEnum)5, Dop.Dto.DW.Enumerations.EinAusEnum.Aus), (off.Programm_IDField, off.Extras_BitFieldInstance.ExtraKurz));
        }

        [Fact]
        public async Task OvenScreen_TheDop2MbusOneGetsItsTabs_AndAProgramSetOnItsTabReachesTheCloudAndReadsBack()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The wall oven's tabbed screen.
            var tabs = Open<H7000OvenTabbedFragment>(activity, "Wall oven");
            // The oven has a single tab, its appliance view model.
            var tab = Assert.IsType<H7000ApplianceViewModel>(Assert.Single(tabs.ViewModel.TabViewModels));
            // The child fragment appears after the screen is laid out.
            Eventually(() => tabs.ChildFragmentManager.Fragments.Count > 0);
            // The one child fragment is the appliance tab.
            var appliance = Assert.IsType<H7000ApplianceFragment>(Assert.Single(tabs.ChildFragmentManager.Fragments));
            // The fragment's view model is of the tab's view model type.
            Assert.Same(tab.GetType(), appliance.ViewModel.GetType());
            // The tab's view model reads the oven's programs; a program set on it reaches the cloud and the oven reads it back.
            Eventually(() => appliance.ViewModel.PossibleProgramms?.Count == 3);
            // The oven offers programs 13, 14 and 17, in that order.
            Assert.Equal(new long[] { 13, 14, 17 }, appliance.ViewModel.PossibleProgramms.Select(p => p.ProgramId));
            // SelectProgram returns whether the program was accepted.
            Assert.True(appliance.ViewModel.SelectProgram(14));
            // The oven's state reads program 14 back.
            Eventually(() => appliance.ViewModel.Device.DeviceState.ProgramId == 14);
            // The single PUT goes to DOP2 2/1589 with a payload ending in 000e, which is 14 in
            // hexadecimal.
            Assert.Equal("PUT Devices/0044A0000012/DOP2/2/1589 {\"Payload\":\"0001000e\"}", Assert.Single(_cloud.Actions));
            // ProgramId is compared as a long.
            Assert.Equal(14, (long)appliance.ViewModel.Device.DeviceState.ProgramId);
        }

        [Fact]
        public async Task SemiProfessionalDishwasherScreen_ItsDetergentLevelAndCapacitySetInItsPopupReachTheCloud()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The semi-professional dishwasher's screen.
            var dishwasher = Open<T8DishWasherFragment>(activity, "Semi-professional dishwasher");
            // The detergent fill-level view.
            var detergent = dishwasher.View.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_detergent);
            // Waits until the screen knows the dishwasher has external detergent, has a detergent
            // model and shows the view.
            Eventually(() => dishwasher.ViewModel.HasExternalDetergent && dishwasher.ViewModel.DetergentViewModel != null && detergent.Visibility == ViewStates.Visible);
            Assert.Equal(ViewStates.Visible, detergent.Visibility);
            // The percentage text the loop below reads.
            var value = detergent.FindViewById<TextView>(Resource.Id.baseview_fill_level_value);
            // A refresh of the screen while the popup is open replaces the detergent model it edits (first commit), so a
            // capacity read back as the old one is set again, as a user would.
            for (var attempt = 0; attempt < 3 && !(value.Text == "40%" && dishwasher.ViewModel.DetergentViewModel.Capacity.Value == 10000); attempt++)
            {
                // Tapping the value queues the detergent popup.
                detergent.FindViewById<TextView>(Resource.Id.baseview_fill_level_value).Tap();
                // RunNext starts the detergent popup.
                var popup = Assert.IsType<DWDetergentPopUp>(ActivityHost.RunNext());
                // The level fragment's view, found by its class name as tag.
                var level = popup.SupportFragmentManager.FindFragmentByTag(nameof(DetergentLevelFragment)).View;
                // The larger container is chosen on the capacity screen, then back on the level screen a level of 40 %.
                level.FindViewById<TextView>(Resource.Id.detergent_options_value_text).Tap();
                // The large container is tapped on the capacity fragment, found by the tag
                // "DetergentCapacityFragment".
                popup.SupportFragmentManager.FindFragmentByTag("DetergentCapacityFragment").View.FindViewById<TextView>(Resource.Id.detergent_compartment_large_textView).Tap();
                // The level screen's view is looked up again until it is there after returning
                // from the capacity screen.
                Eventually(() => (level = popup.SupportFragmentManager.FindFragmentByTag(nameof(DetergentLevelFragment)).View) != null);
                // The large container reads 10 L.
                Assert.Equal("10 L", level.FindViewById<TextView>(Resource.Id.detergent_options_value_text).Text);
                // A progress of 40 is 40%.
                level.FindViewById<SeekBar>(Resource.Id.detergent_set_filllevel_seekbar).Progress = 40;
                // The set button sends the values and closes the popup. The test waits until the
                // device list's activity resumes.
                TapAndWaitForReturn(activity, level.FindViewById<Button>(Resource.Id.detergent_set_filllevel_button));
                // Back on the screen, the level the cloud keeps reads back: 4 of 10 litres.
                Eventually(() => value.Text == "40%" && dishwasher.ViewModel.DetergentViewModel.Capacity.Value == 10000);
            }
            // 40% of the 10 L container is 4 L. The capacity is held as 10000.
            Assert.Equal(("40%", 10000), (value.Text, dishwasher.ViewModel.DetergentViewModel.Capacity.Value));
        }

        [Fact]
        public async Task SemiProfessionalDishwasherScreen_AChosenProgrammesDurationReads_AnExtraSwitchedOnWithItReachesTheCloudAndReadsBack_AndItsRemainingTimeAfterTheStart()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The semi-professional dishwasher's screen.
            var dishwasher = Open<T8DishWasherFragment>(activity, "Semi-professional dishwasher");
            // The program row, which Choose and ChooseAndStart use.
            var program = dishwasher.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection);
            // Chosen, before its start, the programme's duration (Normal 55: 1:40) is the Duration row's value.
            Choose<T8ProgrammSelectionPopUp>(dishwasher.ViewModel, program, "Normal 55");
            // The Duration row's value.
            var duration = dishwasher.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_detail_durationview).ValueTextView;
            // Normal 55 takes 1:40.
            Eventually(() => duration.Text == "01:40");
            Assert.Equal("01:40", duration.Text);
            // The Extras row shows once the screen has read the choice back; a tap opens its popup with the extras the appliance offers.
            var options = dishwasher.View.FindViewById<LinearLayout>(Resource.Id.dishwasher_options_selection);
            // Waits until the options show, the selection holds programme 5 and Options is among
            // the editable fields.
            Eventually(() => options.Visibility == ViewStates.Visible && dishwasher.ViewModel.DishWasherProgrammSelection?.Programm.Value == 5 && dishwasher.ViewModel.EditableFields.Contains(Torrito.Core.Model.Devices.Field.Options));
            // Switched on or off in the popup (again if a refresh of the screen's selection overtook the switch before its write), the choice (version 1, Normal 55, the extras'
            // bit field) reaches the cloud; closed, the row reads the extras back from the appliance's programme selection.
            string Switch(string payload, string shown)
            {
                // Tries again while the last logged action lacks the expected payload. The != true
                // also covers an empty log, where LastOrDefault gives null.
                for (var attempt = 0; attempt < 3 && _cloud.Actions.LastOrDefault()?.Contains(payload) != true; attempt++)
                {
                    // Tap returns whether the row handled it.
                    Assert.True(options.GetChildAt(0).Tap());
                    // RunNext starts the T8 options popup.
                    var popup = Assert.IsType<Torrito.Appliances.Droid.Fragments.DeviceDetails.T8Dishwasher.T8OptionsSelectionPopUp>(ActivityHost.RunNext());
                    // The options list, found by the fragment tag "T8OptionsFragmentTag".
                    var list = popup.SupportFragmentManager.FindFragmentByTag("T8OptionsFragmentTag").View.FindViewById<ListView>(Resource.Id.optionselection_extraslist);
                    // The extras offered, in order: Short, then Extra dry.
                    Assert.Equal(new[] { "Short", "Extra dry" }, dishwasher.ViewModel.Extras.Select(e => e.Title));
                    // The popup lists both extras.
                    Assert.Equal(2, list.Adapter.Count);
                    // The number of actions before the click.
                    var sent = _cloud.Actions.Count;
                    // Position 0 is Short.
                    list.PerformItemClick(null, 0, 0);
                    // Waits for the click's write.
                    Eventually(() => _cloud.Actions.Count > sent);
                    // The popup is closed.
                    popup.Finish();
                    // RunNext brings the dishwasher screen back.
                    ActivityHost.RunNext();
                }
                // The selection object before it is read back.
                var written = dishwasher.ViewModel.DishWasherProgrammSelection;
                // A new selection object and the expected row text show that the appliance's
                // selection was read back.
                Eventually(() => dishwasher.ViewModel.DishWasherProgrammSelection != written && ((TitleValueView)options.GetChildAt(0)).ValueTextView.Text == shown);
                Assert.NotSame(written, dishwasher.ViewModel.DishWasherProgrammSelection);
                Assert.Equal(shown, ((TitleValueView)options.GetChildAt(0)).ValueTextView.Text);
                // The returned write is compared whole by the caller.
                return _cloud.Actions.Last();
            }
            // With Short on, the payload is 01050100. Off gives 01050000; only the part after
            // version 1 and programme 5 differs.
            Assert.Equal("PUT Devices/0044A0000008/DOP/8906 {\"Payload\":\"01050100\",\"WaitForResponse\":true}", Switch("01050100", "Short"));
            // Switching the same extra again turns it off, and the row shows "Please select".
            Assert.Equal("PUT Devices/0044A0000008/DOP/8906 {\"Payload\":\"01050000\",\"WaitForResponse\":true}", Switch("01050000", "Please select"));
            // The programme stays Normal 55 through both switches.
            Assert.Equal("Normal 55", program.ValueTextView.Text);
            // Started, it runs for the programme's duration: the remaining time counts from 1:40.
            var actions = ChooseAndStart<T8ProgrammSelectionPopUp>(dishwasher.ViewModel, program, "Normal 55", dishwasher.View.FindViewById<Button>(Resource.Id.dishwasher_split_startbutton));
            // The last two entries are the marker and the start as a State PUT.
            Assert.Equal(new[] { "start", "PUT Devices/0044A0000008/State {\"ProcessAction\":1}" }, actions.Skip(actions.Count - 2));
            // The dishwasher's times view.
            var times = dishwasher.View.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection);
            // Only the first time's header and value.
            var time = new[] { Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1header, Torrito.Application.Droid.Base.Resource.Id.baseview_time_time1value }.Select(times.FindViewById<TextView>).ToArray();
            // This screen's header reads "Remaining", and the remaining time starts at the
            // programme's 1:40.
            Eventually(() => time[0].Text == "Remaining" && time[1].Text == "01:40");
            Assert.Equal(new[] { "Remaining", "01:40" }, time.Select(text => text.Text));
        }

        /// <summary>Adds a rinse plan from the autostart tab: its start time and program picked on the new plan's screen (its End read there, if given), then saved; back on the tab once it lists the plans.</summary>
        private static void AddRinsePlan(AppliancesMainActivity activity, G7000AutoStartFragment autostart, int hour, int minute, string program, DayOfWeek[] days = null, int notification = 0, bool shortOn = false, string end = null)
        {
            // The number of plans before saving, so the end of the helper can wait for one more.
            var plans = autostart.ViewModel.RinsePlans.Count;
            // The add button of the autostart tab.
            autostart.View.FindViewById<Button>(Resource.Id.dishwasher_start_button).Tap();
            // RunNext starts the new plan's activity.
            var create = Assert.IsType<G7000CreateNewRinsePlanActivity>(ActivityHost.RunNext());
            // The plan screen is the activity's single G7000RinsePlanFragment.
            var plan = create.SupportFragmentManager.Fragments.OfType<G7000RinsePlanFragment>().Single();
            // Without days, the repetition is left as the screen sets it.
            if (days != null)
            {
                // The repetition's screen: a tap on each day, then back to the plan.
                plan.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_repetition).Tap();
                // The repetition fragment is shown in the same activity.
                var repetition = create.SupportFragmentManager.Fragments.OfType<G7000RepetitionFragment>().Single();
                foreach (var day in days)
                {
                    // Days are found in the repetition view model's own order.
                    var position = repetition.ViewModel.DaysOfWeek.FindIndex(d => d.DayOfWeek == day);
                    // A click on each day's row.
                    repetition.View.FindViewById<ListView>(Resource.Id.repetition_list).PerformItemClick(null, position, position);
                }
                // Back returns from repetition to the plan screen.
                create.OnBackPressed();
            }
            // With 0, the notification is left as the screen sets it.
            if (notification != 0)
            {
                // The notification's screen goes back by itself once a lead time is picked.
                plan.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_notifications).Tap();
                // A fresh NotificationSelectionViewModel lists the lead times in the screen's
                // order. The position of the value passed in, such as 15, is the row to click.
                var position = new Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.NotificationSelectionViewModel().Notifications.FindIndex(n => n.NotificationValue == notification);
                // A click on the lead time's row.
                create.SupportFragmentManager.Fragments.OfType<G7000NotificationSelectionFragment>().Single().View.FindViewById<ListView>(Resource.Id.notification_list).PerformItemClick(null, position, position);
            }
            // Waits until the plan has loaded, the start time is editable and the programmes are
            // there.
            Eventually(() => !plan.ViewModel.IsDataLoading && plan.ViewModel.EditableFields.Contains(Torrito.Core.Model.Devices.Field.SelectStartTime) && plan.ViewModel.PossibleProgramms?.Count > 0);
            // Each poll works the editable fields out anew: a tap in between opens nothing, and the user taps again.
            var shown = Dialog.LastShown;
            // Taps the start time until a new dialog has been shown. A tap made while the editable
            // fields are being worked out again opens nothing.
            Eventually(() => { plan.View.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection).Time1Layout.Tap(); return Dialog.LastShown != shown; });
            // The dialog must be a TimePickerDialog.
            var picker = Assert.IsAssignableFrom<TimePickerDialog>(Dialog.LastShown);
            // Sets the hour and minute passed in.
            picker.UpdateTime(hour, minute);
            // Confirm applies the time, as the dialog's positive button would.
            picker.Confirm();
            // The plan's programme row.
            var row = plan.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection);
            // A poll that lands on the pick shows the appliance's programme again: the user picks once more.
            for (var attempt = 0; attempt < 3 && row.ValueTextView.Text != program; attempt++)
            {
                // Stays null until a tap has started the popup.
                G7000ProgramSelectionPopUp popup = null;
                // RunNext gives the next activity, and only a program popup ends the poll. This
                // way a tap that queued nothing is repeated.
                Eventually(() => { row.Tap(); return (popup = ActivityHost.RunNext() as G7000ProgramSelectionPopUp) != null; });
                // A null here means no tap opened the popup.
                Assert.NotNull(popup);
                // The programme's position in the plan's list.
                var index = plan.ViewModel.PossibleProgramms.FindIndex(p => p.ProgramText == program);
                // Clicking that position picks the programme.
                popup.FindViewById<ListView>(Resource.Id.programm_selection_proglist).PerformItemClick(null, index, index);
                // Waits until the row shows the pick.
                Eventually(() => row.ValueTextView.Text == program);
            }
            // Fails when three tries did not make the programme stay.
            Assert.Equal(program, row.ValueTextView.Text);
            if (end != null)
            {
                // The second time value is the plan's End.
                var shownEnd = plan.View.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection).FindViewById<TextView>(Resource.Id.baseview_time_time2value);
                // The End follows the programme picked: the start plus its duration.
                Eventually(() => shownEnd.Text == end);
                // The End shown must equal the expected text.
                Assert.Equal(end, shownEnd.Text);
            }
            if (shortOn)
            {
                // The extras popup's Short switched on: the appliance takes it, and the plan with it.
                var options = plan.View.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_options);
                G7000OptionsSelectionPopUp popup = null;
                // One condition does all three steps: the extra has loaded, the tap was handled
                // and the popup started. So a tap that opened nothing is simply tried again.
                Eventually(() => plan.ViewModel.Extras?.Count == 1 && options.Tap() && (popup = ActivityHost.RunNext() as G7000OptionsSelectionPopUp) != null);
                // Position 0 is Short.
                popup.SupportFragmentManager.FindFragmentByTag("G7000OptionsSelectionFragment").View.FindViewById<ListView>(Resource.Id.optionselection_extraslist).PerformItemClick(null, 0, 0);
                // Waits until Short is selected on the plan.
                Eventually(() => plan.ViewModel.Extras.Single().IsSelected);
                // The popup is closed.
                popup.Finish();
                // RunNext brings the plan screen back.
                ActivityHost.RunNext();
            }
            // The done menu item saves the plan.
            create.TapMenuItem(Resource.Id.menu_custom_autostart_done);
            // Waits until the device list activity is current again and the tab lists one more
            // plan.
            Eventually(() => ActivityHost.Current == activity && autostart.ViewModel.RinsePlans.Count == plans + 1);
        }

        [Fact]
        public async Task DishwasherAutostart_TwoRinsePlansGetTheirStartTimeAndProgram_ReachTheCloud_AndOneIsDeleted()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The autostart dishwasher's tabbed screen.
            var tabs = Open<G7000DishwasherTabbedFragment>(activity, "Dishwasher with autostart");
            // Tab 1 is the autostart tab.
            tabs.TabLayout.GetTabAt(1).Select();
            // The autostart tab's fragment.
            var autostart = tabs.ChildFragmentManager.Fragments.OfType<G7000AutoStartFragment>().Single();
            // The add button.
            var add = autostart.View.FindViewById<Button>(Resource.Id.dishwasher_start_button);
            // The add button shows once the plans have loaded.
            Eventually(() => autostart.ViewModel.IsDataLoaded && add.Visibility == ViewStates.Visible);
            Assert.Equal(ViewStates.Visible, add.Visibility);

            // Each plan is saved with the device's plans, with the start time and the program picked for it; the list names its program.
            // Its screen's End follows the program picked after the time: the start plus that program's duration.
            AddRinsePlan(activity, autostart, 7, 30, "Normal 55", end: "09:10");
            // 19:00 plus 2:30 for Intensive 75 ends at 21:30, as 7:30 plus 1:40 for Normal 55 ends
            // at 9:10.
            AddRinsePlan(activity, autostart, 19, 0, "Intensive 75", end: "21:30");
            // The saves are PUTs to Autostart/000700000007.
            var saved = _cloud.Actions.Where(a => a.StartsWith("PUT Autostart/000700000007 ")).ToList();
            // Each added plan sends one save.
            Assert.Equal(2, saved.Count);
            // The second save carries both plans as a JSON array.
            var plans = Newtonsoft.Json.Linq.JArray.Parse(saved[1].Substring("PUT Autostart/000700000007 ".Length));
            // Each plan lasts its program's duration as the appliance reports it for the program (Normal 55 1:40, Intensive 75 2:30): its row ends at its start plus that.
            Assert.Equal(new[] { (5, "07:30", "01:40:00"), (1, "19:00", "02:30:00") }, plans.Select(p => ((int)p["ProgramId"], p["Start"].ToObject<DateTimeOffset>().ToString("HH:mm"), (string)p["Duration"])));
            // The tab's plan list.
            var list = autostart.View.FindViewById<RecyclerView>(Resource.Id.g7000_autostart_rinse_plan_list);
            // A layout binds the rows before they are read.
            list.RequestLayout();
            // The laid-out rows in list order.
            var rows = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).ToList();
            // "t" is the current culture's short time pattern, the form the rows use.
            string Clock(int hour, int minute) => DateTime.Today.Add(new TimeSpan(hour, minute, 0)).ToString("t");
            // Each row reads programme, start - end and the duration in h:mm.
            Assert.Equal(new[] { $"Normal 55, {Clock(7, 30)} - {Clock(9, 10)} (1:40)", $"Intensive 75, {Clock(19, 0)} - {Clock(21, 30)} (2:30)" }, rows.Select(r => r.FindViewById<TextView>(Resource.Id.rinse_plan_subtitle).Text));
            // A new plan is switched on.
            Assert.True(rows[0].FindViewById<Switch>(Resource.Id.rinse_plan_switch).Checked);

            // The first row's overflow button opens its menu.
            rows[0].FindViewById<ImageButton>(Resource.Id.rinse_plan_item_overflow_button).Tap();
            // Item 0 of the menu is clicked.
            Android.Widget.PopupMenu.LastShown.Click(Android.Widget.PopupMenu.LastShown.Menu.GetItem(0));
            ((AlertDialog)Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
            // The tab lists one plan after the deletion is confirmed.
            Eventually(() => autostart.ViewModel.RinsePlans.Count == 1);
            // The remaining plan in the last save is programme 1, Intensive 75, so the Normal 55
            // plan in row 0 was the one deleted.
            Assert.Contains("\"ProgramId\":1,", _cloud.Actions.Last());
            // The last save holds one plan.
            Assert.Equal(1, Newtonsoft.Json.Linq.JArray.Parse(_cloud.Actions.Last().Substring("PUT Autostart/000700000007 ".Length)).Count);
        }

        /// <summary>The autostart tab of the dishwasher with autostart, once its plans are loaded.</summary>
        private static G7000AutoStartFragment OpenAutostart(AppliancesMainActivity activity)
        {
            // The autostart dishwasher's tabbed screen.
            var tabs = Open<G7000DishwasherTabbedFragment>(activity, "Dishwasher with autostart");
            // Tab 1 is the autostart tab.
            tabs.TabLayout.GetTabAt(1).Select();
            // The autostart tab's fragment.
            var autostart = tabs.ChildFragmentManager.Fragments.OfType<G7000AutoStartFragment>().Single();
            // Returns once the plans have loaded and the add button shows.
            Eventually(() => autostart.ViewModel.IsDataLoaded && autostart.View.FindViewById<Button>(Resource.Id.dishwasher_start_button).Visibility == ViewStates.Visible);
            // The caller adds plans on this tab.
            return autostart;
        }

        [Fact]
        public async Task DishwasherAutostart_TheWeeklyOverviewShowsEachPlanOnItsDaysInItsPartOfTheDay()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The autostart tab, with its plans loaded.
            var autostart = OpenAutostart(activity);
            // The Normal 55 plan at 7:30, on Monday and Wednesday.
            AddRinsePlan(activity, autostart, 7, 30, "Normal 55", new[] { DayOfWeek.Monday, DayOfWeek.Wednesday });
            // The Intensive 75 plan at 19:00, on Saturday.
            AddRinsePlan(activity, autostart, 19, 0, "Intensive 75", new[] { DayOfWeek.Saturday });

            // The weekly overview layout opens the calendar.
            autostart.View.FindViewById<LinearLayout>(Resource.Id.g7000_autostart_weekley_overview_layout).Tap();
            // RunNext starts the calendar activity.
            var calendar = Assert.IsType<G7000AutoStartCalendarActivity>(ActivityHost.RunNext());
            // The overview fragment in the calendar.
            var overview = calendar.SupportFragmentManager.Fragments.OfType<WeekplanOverviewFragment>().Single();
            // The overview must have loaded its data.
            Eventually(() => overview.ViewModel.IsDataLoaded);
            // The overview's list of rows.
            var list = overview.View.FindViewById<RecyclerView>(Resource.Id.g7000_weekplan_recyclerview);
            // A layout binds the rows before they are read.
            list.RequestLayout();
            // Each day's row: its name and, in each part of the day that shows an entry, the entry's program.
            string Shown(View row, int part)
            {
                // The part of the day's entry container.
                var entry = row.FindViewById<ViewGroup>(part).FindViewById<WeekplanTimeContainerView>(Resource.Id.autostart_time_container);
                // A hidden entry gives null, so parts with no plan compare as null.
                return entry.Visibility == ViewStates.Visible ? entry.FirstProgramTextView.Text : null;
            }
            // Only rows with a morning container are day rows, and days with no entry in any part
            // are dropped. The result is one tuple per day: name, morning, midday, evening.
            var days = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).Where(row => row.FindViewById<View>(Resource.Id.weekday_morning_container) != null)
                .Select(row => (row.FindViewById<TextView>(Resource.Id.weekday_textview).Text, Shown(row, Resource.Id.weekday_morning_container), Shown(row, Resource.Id.weekday_midday_container), Shown(row, Resource.Id.weekday_evening_container)))
                .Where(day => day.Item2 != null || day.Item3 != null || day.Item4 != null);
            // The 7:30 plan shows in the morning of Monday and Wednesday, and the 19:00 plan in
            // the evening of Saturday.
            Assert.Equal(new (string, string, string, string)[]
            {
                (DayOfWeek.Monday.GetDayOfWeekTranslation(), "Normal 55", null, null),
                (DayOfWeek.Wednesday.GetDayOfWeekTranslation(), "Normal 55", null, null),
                (DayOfWeek.Saturday.GetDayOfWeekTranslation(), null, null, "Intensive 75"),
            }, days);
        }

        [Fact]
        public async Task DishwasherAutostart_ASavedPlanOpensAgainWithItsTimeProgramDaysAndNotification()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The autostart tab, with its plans loaded.
            var autostart = OpenAutostart(activity);
            // Saved with Monday, a 15-minute notification and Short on.
            AddRinsePlan(activity, autostart, 7, 30, "Normal 55", new[] { DayOfWeek.Monday }, 15, shortOn: true);
            // The notification's lead time is saved as StartDelay 15.
            Assert.Contains("\"StartDelay\":15,", _cloud.Actions.Last());

            // The tab's plan list.
            var list = autostart.View.FindViewById<RecyclerView>(Resource.Id.g7000_autostart_rinse_plan_list);
            // A layout binds the rows before they are read.
            list.RequestLayout();
            // Tapping the plan's row queues its plan screen.
            list.GetChildAt(0).FindViewById<LinearLayout>(Resource.Id.autostart_rinseplanitem_linearlayout).Tap();
            // RunNext starts the plan activity, the same one used for new plans.
            var opened = Assert.IsType<G7000CreateNewRinsePlanActivity>(ActivityHost.RunNext());
            // The plan fragment inside it.
            var plan = opened.SupportFragmentManager.Fragments.OfType<G7000RinsePlanFragment>().Single();
            // Reads a row's value on the plan screen.
            string Value(int row) => plan.View.FindViewById<HorizontalTitleValueView>(row).ValueTextView.Text;
            // Waits until the plan has loaded and the notification and extras rows show their
            // values.
            Eventually(() => !plan.ViewModel.IsDataLoading && Value(Resource.Id.dishwasher_notifications) == "15 minutes before" && Value(Resource.Id.dishwasher_prog_options) == "Short");
            // The notification, programme, repetition and extra, as they were saved.
            Assert.Equal(("15 minutes before", "Normal 55", DayOfWeek.Monday.GetDayOfWeekTranslation(), "Short"),
                (Value(Resource.Id.dishwasher_notifications), Value(Resource.Id.dishwasher_prog_selection), Value(Resource.Id.dishwasher_prog_repetition), Value(Resource.Id.dishwasher_prog_options)));
            // 7.5 hours after midnight is 07:30, in the short time pattern the screen uses.
            Assert.Equal(DateTime.Today.AddHours(7.5).ToString("t"), plan.View.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection).FindViewById<TextView>(Resource.Id.baseview_time_time1value).Text);
        }

        [Fact]
        public async Task DishwasherStatus_ShowsItsConsumables_AndATabCountSavedFromItsDialogIsReadBack()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The autostart dishwasher's tabbed screen.
            var tabs = Open<G7000DishwasherTabbedFragment>(activity, "Dishwasher with autostart");
            // Tab 2 is the status tab.
            tabs.TabLayout.GetTabAt(2).Select();
            // The status tab's fragment.
            var status = tabs.ChildFragmentManager.Fragments.OfType<G7000ConsumablesFragment>().Single();
            // The tabs fill-level view.
            var tabsLevel = status.View.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_tabs);
            // 20 tabs in the server's data.
            Eventually(() => status.ViewModel.TabCount == 20 && tabsLevel.Visibility == ViewStates.Visible);
            // Rinse aid at 40 and salt at 60.
            Assert.Equal((40, 60), (status.ViewModel.RinseAidLevel, status.ViewModel.SaltLevel));
            // Each consumable's order button is enabled.
            Assert.All(new[] { Resource.Id.dishwasher_filllevels_tabs, Resource.Id.dishwasher_filllevels_rinseaid, Resource.Id.dishwasher_filllevels_salt },
                id => Assert.True(status.View.FindViewById<FillLevelView>(id).FindViewById<Button>(Resource.Id.baseview_fill_level_order_button).Enabled));

            // Each call taps the tab count and returns the dialog found by the tag "TabCount". The
            // second call checks the value the dialog opens with.
            TabsCountDialogFragment Dialog()
            {
                // Tapping the tab count opens the dialog.
                tabsLevel.FindViewById<TextView>(Resource.Id.baseview_fill_level_value).Tap();
                // The dialog is looked up in the status fragment's manager.
                return Assert.IsType<TabsCountDialogFragment>(status.FragmentManager.FindFragmentByTag("TabCount"));
            }
            // The dialog opens with the current count.
            var dialog = Dialog();
            // +10 turns 20 into 30.
            dialog.View.FindViewById<Button>(Resource.Id.tabs_set_diffAdd10).Tap();
            // Save sends the count.
            dialog.View.FindViewById<Button>(Resource.Id.save_button).Tap();
            // The status reads 30 back.
            Eventually(() => status.ViewModel.TabCount == 30);
            // Opened again, the dialog starts from 30.
            Assert.Equal("30", Dialog().View.FindViewById<TextView>(Resource.Id.tabs_set_currentCount).Text);
        }

        [Fact]
        public async Task CookingScreens_ShowTheOvensTemperaturesAndRemainingTime_TheStopAndTheHoodsStepReachTheCloud_AndTheHobsZonesAndVentilationStep()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The electric oven's screen.
            var oven = Open<T12ElectricalOvenFragment>(activity, "Oven");
            // The oven's temperature zone.
            var zone = oven.View.FindViewById<TemperatureZoneView>(Resource.Id.oven_temperature_view);
            // A target of 180 °C in the server's data.
            Eventually(() => zone.TargetTemperatureTextView.Text == "180 °C");
            // The target and the current temperature.
            Assert.Equal(("180 °C", "165 °C"), (zone.TargetTemperatureTextView.Text, zone.CurrentTemperatureTextView.Text));
            // The running oven shows its remaining time; its stop, confirmed, reaches the cloud and the finished oven offers none.
            var remaining = oven.View.FindViewById<TimesView>(Resource.Id.oven_time_selection).FindViewById<TextView>(Resource.Id.baseview_time_time1value);
            // The stop button.
            var stop = oven.View.FindViewById<Button>(Resource.Id.oven_stopbutton);
            // The stop shows while the oven runs.
            Eventually(() => stop.Visibility == ViewStates.Visible);
            // 30 minutes remain, and the stop is visible.
            Assert.Equal(("00:30", ViewStates.Visible), (remaining.Text, stop.Visibility));
            // The stop asks for confirmation.
            stop.Tap();
            // The positive button of the confirmation dialog.
            Assert.IsType<Torrito.Application.Droid.Base.Views.SupportAlertDialog>(Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
            // Once stopped, the oven offers no stop.
            Eventually(() => stop.Visibility != ViewStates.Visible);
            // The oven's stop is ProcessAction 7, unlike the 2 the laundry and dishwashers use.
            Assert.Equal("PUT Devices/001200000012/State {\"ProcessAction\":7}", Assert.Single(_cloud.Actions));
            // The stop is no longer visible.
            Assert.NotEqual(ViewStates.Visible, stop.Visibility);
            // The stop is cleared, so the hood's write is checked alone.
            _cloud.Actions.Clear();
            // Back to the device list for the steam oven.
            activity.SupportFragmentManager.PopBackStackImmediate();

            // A steam oven names its own program.
            var steam = Open<BaseOvenFragment<Torrito.Appliances.ViewModels.T15SteamOvenViewModel>>(activity, "Steam oven").View.FindViewById<HorizontalTitleValueView>(Resource.Id.oven_prog_selection);
            // The steam oven's program name.
            Eventually(() => steam.ValueTextView.Text == "Steam cooking");
            // "Steam cooking" is the program shown.
            Assert.Equal("Steam cooking", steam.ValueTextView.Text);
            // Back to the device list for the hood.
            activity.SupportFragmentManager.PopBackStackImmediate();
            // The hood's power steps.
            var steps = Open<T18HoodFragment>(activity, "Hood").View.FindViewById<PowerLevelView>(Resource.Id.hood_powerlevel);
            // Step 2 is selected in the server's data.
            Eventually(() => steps.Button2.Selected);
            // Tapping step 3 sends it.
            steps.Button3.Tap();
            // Waits until step 3 is selected.
            Eventually(() => steps.Button3.Selected);
            // Step 3 is selected.
            Assert.True(steps.Button3.Selected);
            // The step goes out as a four-digit string, "0003".
            Assert.Equal("PUT Devices/001800000018/State {\"VentilationStep\":\"0003\"}", Assert.Single(_cloud.Actions));
            // Back to the device list for the hob.
            activity.SupportFragmentManager.PopBackStackImmediate();
            // The hob shows each cooking zone with its power level, and its timer.
            var hob = Open<T14HobsFragment>(activity, "Hob");
            // The cooking zones layout.
            var zones = hob.View.FindViewById<LinearLayout>(Resource.Id.hobs_cookzones_layout);
            // Each update lays the zones out anew: read them once the screen shows all four.
            var levels = new[] { "Off", "Power level 3", "Off", "Power level 6" };
            string[] shown = null;
            // Zones whose child is not a HorizontalTitleValueView give null, so the array equals
            // levels only once all four zones are laid out.
            Eventually(() => (shown = Enumerable.Range(0, zones.ChildCount).Select(i => (zones.GetChildAt(i) as HorizontalTitleValueView)?.ValueTextView.Text).ToArray()).SequenceEqual(levels));
            // The zones' levels in order.
            Assert.Equal(levels, shown);
            // The timer's second value reads 00:12.
            Assert.Equal("00:12", hob.View.FindViewById<TimesView>(Resource.Id.hobs_minuteminder_view).FindViewById<TextView>(Resource.Id.baseview_time_time2value).Text);
            // and its ventilation step.
            var ventilation = hob.View.FindViewById<PowerLevelView>(Resource.Id.hobs_ventilationstep_view);
            // Step 3 is selected.
            Eventually(() => ventilation.Visibility == ViewStates.Visible && ventilation.Button3.Selected);
            // The ventilation view shows with step 3.
            Assert.Equal((ViewStates.Visible, true), (ventilation.Visibility, ventilation.Button3.Selected));
            // Back to the device list for the induction hob.
            activity.SupportFragmentManager.PopBackStackImmediate();
            // Only that the induction hob's screen opens is checked here.
            Open<T27InductionHobsFragment>(activity, "Induction hob");
        }

        [Fact]
        public void InductionHobTempControl_TheEntryOpensTheScreens_AndACustomDishAddedThereIsListedWhenTheyOpenAgain_AlsoAfterTheAppStartsAgain()
        {
            // A phone whose data folder does not exist yet (as on a first start with a fresh XDG_DATA_HOME): the app's start makes its cache service, whose store keeps the custom dishes there.
            var (xdg, folder, caches) = (Environment.GetEnvironmentVariable("XDG_DATA_HOME"), ActivityHost.DataFolder, (Akavache.BlobCache.LocalMachine, Akavache.BlobCache.UserAccount));
            // A folder under the temp path with a fresh name, which does not exist when the app
            // starts.
            var phone = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "torrito-phone-" + Guid.NewGuid().ToString("N"));
            // The settings change; finally puts them back even when the steps fail.
            try
            {
                // The app's data folder is set to this new folder.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", phone);
                // The activity host's data folder is under the new folder.
                ActivityHost.DataFolder = System.IO.Path.Combine(phone, "android-stand-in", "stand.in.app");
                // Both caches are set to null, so the app's start makes them in the new folder
                // rather than reusing those from earlier tests.
                Akavache.BlobCache.LocalMachine = Akavache.BlobCache.UserAccount = null;
                // OnPhone runs the steps with the app on this phone's data.
                StartTests.OnPhone(cloud => TempControlDishes());
            }
            finally
            {
                // The app started on the new folder is ended before the old settings return.
                ActivityHost.EndProcess();
                // The old data folder setting is restored.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
                // The activity host's data folder is restored.
                ActivityHost.DataFolder = folder;
                (Akavache.BlobCache.LocalMachine, Akavache.BlobCache.UserAccount) = caches;
            }
        }

        private void TempControlDishes()
        {
            // The first start: country, sign-in and terms, then the device list.
            var startup = StartupDroidTests.StartAndPickCountry("United Kingdom");
            // The sign-in on the start screens.
            StartupDroidTests.SignIn(startup, "secret");
            // RunNext starts the onboarding activity, and its accept button is tapped.
            Assert.IsType<Torrito.Startup.Droid.Activities.OnboardingActivity>(ActivityHost.RunNext()).FindViewById<Button>(Torrito.Startup.Droid.Resource.Id.onboarding_accept_button).Tap();
            // Opens the induction hob from the device list and returns its temperature control
            // entry once it is visible.
            View HobEntry(AppliancesMainActivity appliances)
            {
                // The temperature control entry on the induction hob's screen.
                var hobEntry = Open<T27InductionHobsFragment>(appliances, "Induction hob").View.FindViewById<View>(Resource.Id.hobs_extras_tempcontrol);
                // The entry shows after the screen has loaded.
                Eventually(() => hobEntry.Visibility == ViewStates.Visible);
                // The caller taps this entry.
                return hobEntry;
            }
            // RunNext after onboarding starts the device list.
            var entry = HobEntry(Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext()));
            // Taps the entry and waits until an activity is queued, since RunNext must not run
            // before the tap has queued the popup.
            TempControlPopup OpenScreens()
            {
                // Tapping the entry queues the popup.
                entry.Tap();
                // The popup is queued after the tap is handled.
                Eventually(() => ActivityHost.PendingCount > 0);
                // RunNext starts the popup.
                return Assert.IsType<TempControlPopup>(ActivityHost.RunNext());
            }
            // The pages are the tab screen's own children.
            TTab Page<TTab>(TempControlPopup screens) where TTab : Android.Support.V4.App.Fragment => screens.SupportFragmentManager.Fragments.OfType<TempControlTabFragment>().Single().ChildFragmentManager.Fragments.OfType<TTab>().Single();
            // Returns the list's titles once every laid-out row has one. This way a list caught
            // halfway through binding is not read.
            string[] Dishes<TTab>(TempControlPopup screens) where TTab : Android.Support.V4.App.Fragment
            {
                // The list of the tab page.
                var list = Page<TTab>(screens).View.FindViewById<RecyclerView>(Resource.Id.temp_control_recycler_view);
                // Set by the last poll.
                string[] titles = null;
                // Each poll requests a layout and reads the titles. A row whose views are missing
                // gives null, and the poll goes on.
                Eventually(() => { list.RequestLayout(); titles = Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i)?.FindViewById<TextView>(Resource.Id.temp_control_item_title)?.Text).ToArray(); return titles.Length > 0 && titles.All(t => t != null); });
                // The titles in list order.
                return titles;
            }
            // Selects the custom tab, tab 1, and returns the tab fragment.
            TempControlTabFragment CustomTab(TempControlPopup screens)
            {
                // The tab fragment of the popup.
                var tabs = screens.SupportFragmentManager.Fragments.OfType<TempControlTabFragment>().Single();
                // Tab 1 is the custom tab.
                tabs.View.FindViewById<Android.Support.Design.Widget.TabLayout>(Resource.Id.temp_control_tab_layout).GetTabAt(1).Select();
                // The caller finds the add button on the tab fragment's view.
                return tabs;
            }
            // The recommendations come first, with no overflow menu; the custom tab is empty until a dish is added on it.
            var popup = OpenScreens();
            // The recommendations page lists 30 dishes.
            Assert.Equal(30, Dishes<TempControlRecommendationsFragment>(popup).Length);
            // The recommendations page's list.
            var recommendations = Page<TempControlRecommendationsFragment>(popup).View.FindViewById<RecyclerView>(Resource.Id.temp_control_recycler_view);
            // No recommended dish offers an overflow menu.
            Assert.All(Enumerable.Range(0, recommendations.ChildCount), i => Assert.Equal(ViewStates.Gone, recommendations.GetChildAt(i).FindViewById<View>(Resource.Id.temp_control_item_overflow).Visibility));
            // Each dish is written in the add (or edit) dialog and saved with its positive button; an edit without a name keeps the one filled in and picks a level.
            void Save(string dish, string[] listed, int level = 0)
            {
                // Set once the add or edit dialog is showing.
                AddOrEditCustomTempControlFragment add = null;
                // The last fragment whose dialog is showing, so a dialog left from an earlier save
                // is not chosen.
                Eventually(() => (add = popup.SupportFragmentManager.Fragments.OfType<AddOrEditCustomTempControlFragment>().LastOrDefault(f => f.Dialog?.IsShowing == true)) != null);
                // The dialog must be an AlertDialog.
                var dialog = Assert.IsType<AlertDialog>(add.Dialog);
                // With a name, the text is replaced; with null, the name is kept and only the
                // power level at the given spinner position is picked.
                if (dish != null) dialog.View.FindViewById<EditText>(Resource.Id.add_temp_control_edit_text).Text = dish;
                else dialog.View.FindViewById<Spinner>(Resource.Id.add_temp_control_power_spinner).SetSelection(level);
                // Tap returns whether the positive button handled it.
                Assert.True(dialog.GetButton((int)Android.Content.DialogButtonType.Positive).Tap());
                // Waits until the custom list equals the expected titles.
                Eventually(() => Dishes<TempControlCustomFragment>(popup).SequenceEqual(listed));
            }
            // Picks an entry of a listed dish's overflow menu (edit, then delete); one tap opens one menu.
            void Overflow(int row, int entry)
            {
                // The custom page's list.
                var customList = Page<TempControlCustomFragment>(popup).View.FindViewById<RecyclerView>(Resource.Id.temp_control_recycler_view);
                // The number of popup menus shown so far.
                var shown = Android.Widget.PopupMenu.ShownCount;
                // Tapping the row's overflow button opens its menu.
                customList.GetChildAt(row).FindViewById<View>(Resource.Id.temp_control_item_overflow).Tap();
                // Exactly one menu per tap, so the click below acts on this row's menu.
                Assert.Equal(shown + 1, Android.Widget.PopupMenu.ShownCount);
                // The menu item at the given position: 0 edits, 1 deletes.
                Android.Widget.PopupMenu.LastShown.Click(Android.Widget.PopupMenu.LastShown.Menu.GetItem(entry));
            }
            // The add button on the custom tab opens the add dialog.
            CustomTab(popup).View.FindViewById<View>(Resource.Id.temp_control_add_button).Tap();
            // The first dish.
            Save("Pancakes", new[] { "Pancakes" });
            // The add button again.
            CustomTab(popup).View.FindViewById<View>(Resource.Id.temp_control_add_button).Tap();
            // The new dish is listed after the first.
            Save("Omelette", new[] { "Pancakes", "Omelette" });
            // Row 0 edit.
            Overflow(0, 0);
            // Renaming Pancakes keeps its place: Crepes, then Omelette.
            Save("Crepes", new[] { "Crepes", "Omelette" });
            // Row 0 edit again.
            Overflow(0, 0);
            // No name, so the name is kept and spinner position 2 is picked; the list is
            // unchanged. The reopened list shows this dish with the level-3 icon.
            Save(null, new[] { "Crepes", "Omelette" }, 2);
            // The deleted dish goes once its undo bar times out.
            Overflow(1, 1);
            // Timing out the undo bar completes the deletion of Omelette at row 1.
            Android.Support.Design.Widget.Snackbar.LastShown.Timeout();
            // The help shows the page that the app ships.
            popup.TapMenuItem(Resource.Id.menu_tempcontrol_help);
            // Waits until the help activity is queued.
            Eventually(() => ActivityHost.PendingCount > 0);
            // RunNext starts the help activity.
            var help = Assert.IsType<TempControlHelpPopup>(ActivityHost.RunNext());
            // The help page's WebView.
            var page = help.SupportFragmentManager.Fragments.OfType<TempControlHelpFragment>().Single().View.FindViewById<Android.Webkit.WebView>(Resource.Id.tmpcontrol_webv_help);
            // The page is the shipped asset whose file name is the localized "TemControlHelp"
            // text.
            Assert.Equal("file:///android_asset/" + GlobalAppContext.Instance.LocalizationService.Localize("TemControlHelp"), page.Url);
            // The help is closed.
            help.Finish();
            // The popup is closed.
            popup.Finish();
            // Opened again, the screens list the dish at its level.
            popup = OpenScreens();
            // The custom tab of the reopened popup.
            CustomTab(popup);
            // Only Crepes stays after the deletion.
            Assert.Equal(new[] { "Crepes" }, Dishes<TempControlCustomFragment>(popup));
            // The level picked at spinner position 2 shows as the level-3 icon.
            Assert.Equal(Resource.Drawable.ic_tempcontrol_level_3, Page<TempControlCustomFragment>(popup).View.FindViewById<RecyclerView>(Resource.Id.temp_control_recycler_view).GetChildAt(0).FindViewById<ImageView>(Resource.Id.temp_control_item_level_icon).ImageResource);
            // The app's process ends; started again on the phone's data, signed in, its screens list the dish still.
            StartTests.EndProcess();
            // The Pro application is started again on the same data folder.
            ActivityHost.StartApplication<Torrito.Application.Pro.Droid.ProApplication>();
            // Launching the main activity queues the start screens, which lead back to the device
            // list.
            ActivityHost.Launch(typeof(Torrito.Application.Pro.Droid.MainActivity));
            // Signed in again, RunNext starts the device list.
            entry = HobEntry(Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext()));
            // The popup is reopened after the restart.
            popup = OpenScreens();
            // The custom tab of that popup.
            CustomTab(popup);
            // Crepes is listed again after the restart.
            Assert.Equal(new[] { "Crepes" }, Dishes<TempControlCustomFragment>(popup));
        }

        [Fact]
        public async Task CoffeeMakerScreen_TwoDrinksPickedInTurnReachTheCloud_TheBeansTabListsTheBeans_AndTheCareTilesShowTheCounters()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The coffee maker's screen.
            var coffee = Open<CM7CoffeeMakerFragment>(activity, "Coffee maker");
            // The three tabs in order: drinks, beans, status.
            Assert.Equal(new[] { typeof(CM7DrinksViewModel), typeof(CM7BeansViewModel), typeof(CM7StatusViewModel) }, coffee.ViewModel.TabViewModels.Select(t => t.GetType()));
            // Only the drinks tab's fragment is made at first.
            var drinks = Assert.IsType<CM7DrinksFragment>(Assert.Single(coffee.ChildFragmentManager.Fragments));
            // The drinks the coffee maker offers; each one picked and started reaches the cloud.
            var list = drinks.View.FindViewById<RecyclerView>(Resource.Id.devicedetails_cm7_drinklist_drinksrecyclerview);
            // All six drinks are enabled while the machine is ready.
            Eventually(() => drinks.ViewModel.Drinks.Count(d => d.IsEnabled) == 6);
            // The rows the list's paging layout placed on the screen, in the order of the drinks.
            List<View> rows = null;
            // The paging layout need not place children in adapter order, so they are sorted by
            // adapter position.
            Eventually(() => { list.RequestLayout(); return (rows = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).OrderBy(list.GetChildAdapterPosition).ToList()).Count > 0; });
            // The drink names in adapter order.
            var names = rows.Select(row => row.FindViewById<TextView>(Resource.Id.devicedetails_cm7_drink_listitem_textview).Text).ToList();
            // Empty names are dropped before comparing.
            Assert.Equal(new[] { "Hot water", "Tea", "Espresso", "Coffee", "Cappuccino", "Latte macchiato" }, names.Where(n => !string.IsNullOrEmpty(n)));
            // Each drink with the payload its start sends. Espresso's 5dc2 is 24002, the id the
            // specification names the espresso program.
            foreach (var (drink, payload) in new[] { ("Espresso", "00015dc2"), ("Cappuccino", "00015dc5") })
            {
                // The machine is ready: every drink may be chosen.
                Eventually(() => drinks.ViewModel.Drinks.Count(d => d.IsEnabled) == 6);
                // All six are enabled before the drink is picked.
                Assert.Equal(6, drinks.ViewModel.Drinks.Count(d => d.IsEnabled));
                // The row that shows the drink now (an update lays the list out anew).
                View row = null;
                // The row is found again in each pass, since an update lays the list out anew.
                Eventually(() => { list.RequestLayout(); return (row = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).FirstOrDefault(r => r.FindViewById<TextView>(Resource.Id.devicedetails_cm7_drink_listitem_textview).Text == drink)) != null; });
                // Tapping the row opens the drink popup.
                row.Tap();
                // Set once the popup fragment is shown.
                Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpCoffeeFragment popup = null;
                // The popup fragment with a view, since an earlier one may have no view yet.
                Eventually(() => (popup = drinks.ChildFragmentManager.Fragments.OfType<Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpCoffeeFragment>().FirstOrDefault(f => f.View != null)) != null);
                // The popup's title.
                var title = popup.View.FindViewById<TextView>(Resource.Id.cm7_drinkpopup_title);
                // The title must name the drink.
                Eventually(() => title.Text == drink);
                Assert.Equal(drink, title.Text);
                // The number of actions before the start.
                var count = _cloud.Actions.Count;
                // The popup's button starts the drink.
                popup.View.FindViewById<Button>(Resource.Id.cm7_drinkpopup_button).Tap();
                // Waits for the start's write.
                Eventually(() => _cloud.Actions.Count > count);
                // The last action is the drink's DOP2 write with its payload.
                Assert.Equal("PUT Devices/001700000017/DOP2/2/1589 {\"Payload\":\"" + payload + "\"}", _cloud.Actions.Last());
                // Read while it pours, the machine offers only the drink it pours.
                await _context.DeviceRepository.ForceDeviceUpdateAsync();
                // Only the drink being poured stays enabled.
                Eventually(() => drinks.ViewModel.Drinks.Count(d => d.IsEnabled) == 1);
                // The enabled drink is the one being poured.
                Assert.Equal(drink, drinks.ViewModel.Drinks.Single(d => d.IsEnabled).ProgramText);
                // The popup's close button.
                popup.View.FindViewById<ImageButton>(Resource.Id.cm7_drinkpopup_close).Tap();
                // Waits until the popup fragment is gone, so the next pass finds a fresh one.
                Eventually(() => !drinks.ChildFragmentManager.Fragments.Contains(popup));
            }
            // One write per drink, two in all.
            Assert.Equal(2, _cloud.Actions.Count);

            // The beans tab lists the beans bought for the coffee maker, with the cloud's title and description.
            coffee.TabLayout.GetTabAt(1).Select();
            // The beans tab's fragment.
            var beans = coffee.ChildFragmentManager.Fragments.OfType<CM7BeansFragment>().Single();
            // Set by the poll below.
            List<View> beanRows = null;
            // A layout binds the bean rows before they are read.
            Eventually(() => { beans.ContentView.RequestLayout(); return (beanRows = Enumerable.Range(0, beans.ContentView.ChildCount).Select(beans.ContentView.GetChildAt).ToList()).Count > 0; });
            // One row, with the cloud's title and description.
            Assert.Equal(("House blend", "Medium roast"), (Assert.Single(beanRows).FindViewById<TextView>(Resource.Id.devicedetails_cm7_title).Text, beanRows[0].FindViewById<TextView>(Resource.Id.devicedetails_cm7_description).Text));

            // The status tab's care tiles show the coffee maker's counters with their titles.
            coffee.TabLayout.GetTabAt(2).Select();
            // The status tab's fragment.
            var status = coffee.ChildFragmentManager.Fragments.OfType<CM7StatusFragment>().Single();
            // The status tab's list.
            var statusList = status.View.FindViewById<RecyclerView>(Resource.Id.cm7_status_recycler_view);
            // Set by the poll below.
            List<Torrito.Appliances.Droid.Views.CareStatusWidgetView> tiles = null;
            // The tiles sit inside the list's rows, so each row's children are flattened and the
            // CareStatusWidgetView instances kept.
            Eventually(() => { statusList.RequestLayout(); return (tiles = Enumerable.Range(0, statusList.ChildCount).Select(statusList.GetChildAt).OfType<ViewGroup>().SelectMany(row => Enumerable.Range(0, row.ChildCount).Select(row.GetChildAt)).OfType<Torrito.Appliances.Droid.Views.CareStatusWidgetView>().ToList()).Count > 0; });
            // Each tile's header and counter. Descaling's 42 matches the coffee maker's
            // cupsUntilDescaleVar in the specification test.
            Assert.Equal(new[] { ("cups left until degreasing", "13"), ("cups left until descaling", "42") },
                tiles.Select(t => (t.FindViewById<TextView>(Resource.Id.coffeemaker_carestatus_widget_header).Text, t.FindViewById<TextView>(Resource.Id.coffeemaker_care_status_number).Text)));
        }

        [Fact]
        public async Task CoffeeMakerScreen_TeaOpensTheTeaPopupWithItsTimer_AndStartedReachesTheCloud()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The coffee maker's screen.
            var coffee = Open<CM7CoffeeMakerFragment>(activity, "Coffee maker");
            // The drinks tab's fragment.
            var drinks = Assert.IsType<CM7DrinksFragment>(Assert.Single(coffee.ChildFragmentManager.Fragments));
            // The drinks list.
            var list = drinks.View.FindViewById<RecyclerView>(Resource.Id.devicedetails_cm7_drinklist_drinksrecyclerview);
            // Set by the poll below.
            View tea = null;
            // The tea row is found by its view holder's drink type TeaXl, not by text.
            Eventually(() => { list.RequestLayout(); return (tea = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).FirstOrDefault(row => (list.GetChildViewHolder(row) as Torrito.Appliances.Droid.Views.ViewHolders.DrinkListItemViewHolder)?.ViewModel?.Type == Torrito.Appliances.Models.CoffeMaker.DrinkType.TeaXl)) != null; });
            // Tapping the row opens the tea popup.
            tea.Tap();
            // Set once the tea popup fragment is shown.
            Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpTeaFragment popup = null;
            // The tea popup fragment with a view.
            Eventually(() => (popup = drinks.ChildFragmentManager.Fragments.OfType<Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp.CM7DrinkPopUpTeaFragment>().FirstOrDefault(f => f.View != null)) != null);
            // The popup's title.
            var title = popup.View.FindViewById<TextView>(Resource.Id.cm7_drinkpopup_title);
            // The title reads "Tea".
            Eventually(() => title.Text == "Tea");
            Assert.Equal("Tea", title.Text);
            // The tea timer starts at 3 minutes.
            Assert.Equal("03:00", popup.View.FindViewById<Button>(Resource.Id.cm7_drinkpopup_teatimer_duration).Text);
            // The popup's button starts the tea.
            popup.View.FindViewById<Button>(Resource.Id.cm7_drinkpopup_button).Tap();
            // Waits for the start's write.
            Eventually(() => _cloud.Actions.Any());
            // The tea program (24033 = 0x5DE1) requested.
            Assert.Equal("PUT Devices/001700000017/DOP2/2/1589 {\"Payload\":\"00015de1\"}", Assert.Single(_cloud.Actions));
        }

        [Fact]
        public async Task CoolingScreens_ShowTheWineCoolersZones_TargetsAndLightSetFromTheScreenReachTheCloud_AndAFridgeKeepsTheGeneralInformation()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The wine temperature cabinet's screen.
            var cabinet = Open<T33WineCoolerFragment>(activity, "Wine temperature cabinet");
            // The cabinet reports one zone: the view every zone count shows.
            var zone = cabinet.View.FindViewById<TemperatureZoneView>(Resource.Id.winecooler_lower_zone_view);
            // A target of 8 °C in the server's data.
            Eventually(() => zone.TargetTemperatureTextView.Text == "8 °C");
            // With one zone, only the lower view is visible; the upper and middle views are gone.
            Assert.Equal(new[] { ViewStates.Gone, ViewStates.Gone, ViewStates.Visible }, new[] { Resource.Id.winecooler_upper_zone_view, Resource.Id.winecooler_middle_zone_view, Resource.Id.winecooler_lower_zone_view }.Select(id => cabinet.View.FindViewById<View>(id).Visibility));
            // The zone's target and current temperature.
            Assert.Equal(("8 °C", "9 °C"), (zone.TargetTemperatureTextView.Text, zone.CurrentTemperatureTextView.Text));
            // The picker offers the specification's range; the chosen target reaches the cloud and reads back.
            zone.TargetTemperatureTextView.Tap();
            // The picker dialog.
            var picker = Assert.IsType<PickerDialog>(Dialog.LastShown);
            // The picker's list holds string items.
            var range = Assert.IsType<ArrayAdapter<string>>(picker.List.Adapter);
            // 16 entries from 5 °C to 20 °C, one degree apart.
            Assert.Equal((16, "5 °C", "20 °C"), (range.Count, range.GetItem(0), range.GetItem(15)));
            // Index 7 from 5 °C gives 12 °C.
            picker.Select(7);
            // OK sends the target.
            picker.OkButton.Tap();
            // The screen reads 12 °C back.
            Eventually(() => zone.TargetTemperatureTextView.Text == "12 °C");
            Assert.Equal("12 °C", zone.TargetTemperatureTextView.Text);
            // The light button.
            cabinet.View.FindViewById<Button>(Resource.Id.winecooler_light_on_button).Tap();
            // Two writes: the target and the light.
            Eventually(() => _cloud.Actions.Count == 2);
            // 12 goes out as "000c" in the TargetTemperature array; the light on is 1.
            Assert.Equal(new[] { "PUT Devices/003300000033/State {\"TargetTemperature\":[\"000c\"]}", "PUT Devices/003300000033/State {\"Light\":1}" }, _cloud.Actions);
            // Back to the device list.
            activity.SupportFragmentManager.PopBackStackImmediate();
            // With the light on, the device list's row offers to switch it off.
            var overflow = Row(activity, "Wine temperature cabinet").FindViewById<ImageButton>(Resource.Id.deviceList_item_overflow_button);
            // The menu is reopened until its first item offers Light off, which shows the light's
            // new state has been read.
            Eventually(() => { overflow.Tap(); return Android.Widget.PopupMenu.LastShown?.Menu.GetItem(0).Title == "Light off"; });
            // Light off is the only item offered.
            Assert.Equal("Light off", Assert.Single(Enumerable.Range(0, Android.Widget.PopupMenu.LastShown.Menu.Size()).Select(i => Android.Widget.PopupMenu.LastShown.Menu.GetItem(i).Title)));
            // The row's action has no value: the light property is switched to the opposite of its state.
            Android.Widget.PopupMenu.LastShown.Click(Android.Widget.PopupMenu.LastShown.Menu.GetItem(0));
            // The third write.
            Eventually(() => _cloud.Actions.Count == 3);
            // Light off is 2.
            Assert.Equal("PUT Devices/003300000033/State {\"Light\":2}", _cloud.Actions.Last());

            // The wine cabinet shows its three zones; the second zone's target set twice reaches the cloud and reads back, as its light does.
            var wine = Open<T33WineCoolerFragment>(activity, "Wine cabinet");
            // The three zone views.
            var zones = new[] { Resource.Id.winecooler_upper_zone_view, Resource.Id.winecooler_middle_zone_view, Resource.Id.winecooler_lower_zone_view }.Select(id => wine.View.FindViewById<TemperatureZoneView>(id)).ToList();
            // Waits until the lower zone shows 12 °C and all three zones are visible.
            Eventually(() => zones[2].TargetTemperatureTextView.Text == "12 °C" && zones.All(z => z.Visibility == ViewStates.Visible));
            // Each zone's target and current temperature.
            Assert.Equal(new[] { ("10 °C", "10 °C"), ("16 °C", "15 °C"), ("12 °C", "13 °C") }, zones.Select(z => (z.TargetTemperatureTextView.Text, z.CurrentTemperatureTextView.Text)));
            // Index 9 gives 14 °C and index 4 gives 9 °C, both counted from 5 °C.
            foreach (var (index, text) in new[] { (9, "14 °C"), (4, "9 °C") })
            {
                // Tapping the lower zone's target opens a picker.
                zones[2].TargetTemperatureTextView.Tap();
                // The picker dialog.
                var zonePicker = Assert.IsType<PickerDialog>(Dialog.LastShown);
                // Picks the given index.
                zonePicker.Select(index);
                // OK sends the target.
                zonePicker.OkButton.Tap();
                // The screen reads the target back.
                Eventually(() => zones[2].TargetTemperatureTextView.Text == text);
                Assert.Equal(text, zones[2].TargetTemperatureTextView.Text);
            }
            // The light off button.
            wine.View.FindViewById<Button>(Resource.Id.winecooler_light_off_button).Tap();
            // Three writes after the cabinet's three.
            Eventually(() => _cloud.Actions.Count == 6);
            // The lower zone's targets go out as the second entry of the array, with null as the
            // first. 14 is "000e" and 9 is "0009".
            Assert.Equal(new[] { "PUT Devices/003400000034/State {\"TargetTemperature\":[null,\"000e\"]}", "PUT Devices/003400000034/State {\"TargetTemperature\":[null,\"0009\"]}", "PUT Devices/003400000034/State {\"Light\":2}" }, _cloud.Actions.Skip(3));
            // Back to the device list.
            activity.SupportFragmentManager.PopBackStackImmediate();

            // The refrigerator's row.
            Row(activity, "Refrigerator").Tap();
            // The details fragment under DetailsFragmentTag.
            var details = activity.SupportFragmentManager.FindFragmentByTag(AppliancesMainActivity.DetailsFragmentTag);
            // The refrigerator gets no type-specific screen.
            Assert.Empty(details.ChildFragmentManager.Fragments);
            // It shows only the general information panel.
            Assert.Equal(ViewStates.Visible, details.View.FindViewById<View>(Resource.Id.devicedetails_generalInfoPanel).Visibility);
        }

        [Fact]
        public async Task DeviceListRow_OffersTheActionsTheSpecificationAllows_AndTheChosenOneReachesTheCloud()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The cabinet row's overflow button.
            var overflow = Row(activity, "Wine temperature cabinet").FindViewById<ImageButton>(Resource.Id.deviceList_item_overflow_button);
            // The overflow button shows once the row's actions are known.
            Eventually(() => overflow.Visibility == ViewStates.Visible);

            // The tap opens the row's menu.
            overflow.Tap();
            // The menu just shown.
            var menu = Android.Widget.PopupMenu.LastShown.Menu;
            // With the light off in the server's data, the only item is Light on.
            Assert.Equal(new[] { "Light on" }, Enumerable.Range(0, menu.Size()).Select(i => menu.GetItem(i).Title));
            // Clicking it sends the action.
            Android.Widget.PopupMenu.LastShown.Click(menu.GetItem(0));
            // The write arrives on another thread.
            Eventually(() => _cloud.Actions.Any());
            // Light on goes out as Light 1.
            Assert.Equal("PUT Devices/003300000033/State {\"Light\":1}", Assert.Single(_cloud.Actions));
        }

        [Fact]
        public async Task DeviceListRow_SwitchesTheFridgeFreezersSuperCoolingOnAndOff()
        {
            // StartAsync returns the device list activity.
            var activity = await StartAsync();
            // The fridge-freezer row's overflow button.
            var overflow = Row(activity, "Fridge-freezer").FindViewById<ImageButton>(Resource.Id.deviceList_item_overflow_button);
            // The overflow button shows once the row's actions are known.
            Eventually(() => overflow.Visibility == ViewStates.Visible);
            // The titles of the last menu shown.
            string[] Offered() => Enumerable.Range(0, Android.Widget.PopupMenu.LastShown.Menu.Size()).Select(i => Android.Widget.PopupMenu.LastShown.Menu.GetItem(i).Title).ToArray();
            // Switched on, the row reads super cooling back and offers to switch it off.
            foreach (var (offer, action) in new[] { ("SuperCool on", 6), ("SuperCool off", 7) })
            {
                // Reopens the menu until it offers the expected item, since the row rebinds as the
                // state is read back.
                Eventually(() => { if (!overflow.IsShown) return false; overflow.Tap(); return Android.Widget.PopupMenu.LastShown?.Menu.Size() > 0 && Offered().Contains(offer); });
                // The item must be on offer.
                Assert.Contains(offer, Offered());
                // The item is clicked by its position in the menu.
                Android.Widget.PopupMenu.LastShown.Click(Android.Widget.PopupMenu.LastShown.Menu.GetItem(Array.IndexOf(Offered(), offer)));
                // action - 5 counts the writes: 6 gives 1 after the switch on, and 7 gives 2 after
                // the switch off.
                Eventually(() => _cloud.Actions.Count == action - 5);
                // Super cooling on is ProcessAction 6 and off is 7.
                Assert.Equal($"PUT Devices/002100000021/State {{\"ProcessAction\":{action}}}", _cloud.Actions.Last());
            }
        }

        [Fact]
        public async Task DeviceListRow_AnApplianceTheCloudListsWithoutAStateIsShownInTheActiveColour()
        {
            // The server's default data as JSON.
            var data = CloudTests.StandInData();
            ((JObject)data["devices"]["001900000019"]).Remove("DeviceState");
            // The test runs against this server, not the one the constructor made.
            using (var cloud = new global::Cloud.CloudServer(0, data.ToString()))
            {
                // The environment service points at this server's URL.
                _context.EnvironmentService = new EnvironmentService(_context.SessionStore, cloud.BaseUrl);
                // The REST client is rebuilt on that service before StartAsync signs in.
                _context.RestClient = new RestClient(_context.EnvironmentService, _context.SessionStore);
                // StartAsync signs in against this server, and the refrigerator's row title is
                // read.
                var title = Row(await StartAsync(), "Refrigerator").FindViewById<TextView>(Resource.Id.deviceList_item_title);
                // Compares the title's text colour with the accent colour.
                Eventually(() => title.CurrentTextColor.ToArgb() == Android.Support.V4.Content.ContextCompat.GetColor(title.Context, Resource.Color.AccentColor));
                // The title is in the accent colour.
                Assert.Equal(Android.Support.V4.Content.ContextCompat.GetColor(title.Context, Resource.Color.AccentColor), title.CurrentTextColor.ToArgb());
            }
        }

        [Fact]
        public void ApplianceHotspotScan_ListsTheApplianceNetworksInRange()
        {
            // Clears the networks in range left by earlier tests.
            WifiManager.InRange.Clear();
            // An appliance hotspot SSID with a fabrication number and a type name.
            WifiManager.InRange.Add(new ScanResult { Ssid = "Torrito@home-000200000002-Dishwasher" });
            // An ordinary network, which must not be listed.
            WifiManager.InRange.Add(new ScanResult { Ssid = "HomeNetwork" });
            // The application is started, so the view model has its context.
            ActivityHost.StartApplication<App>();

            // A fresh scanning view model.
            var viewModel = new SelectApplianceHotspotViewModel();
            // The returned task is discarded. ScanResults is read right after stopping, so the
            // results from InRange must be there by then.
            _ = viewModel.ScanForApplianceHotspots();
            // The scanner is stopped.
            viewModel.StopWifiScanner();

            // Only the appliance network is listed.
            var hotspot = Assert.Single(viewModel.ScanResults);
            // Its SSID.
            Assert.Equal("Torrito@home-000200000002-Dishwasher", hotspot.WifiNetwork.SSID);
            // The type read from the SSID is Dishwasher.
            Assert.Equal(DeviceTypeEnum.Dishwasher, hotspot.DeviceType);
        }

        [Fact]
        public void MdnsScan_AScanStoppedBeforeItsTimeoutLeavesTheNextScanRunning()
        {
            // The application is started, so the module registry holds the appliances module.
            ActivityHost.StartApplication<App>();
            // The mDNS scanner of the appliances module.
            var scanner = Torrito.Application.Base.ModuleRegistry.Instance.GetEntry<AppliancesModule>().MDNSScanner;
            // Counts timeouts.
            var timedOut = 0;
            // Incremented on each timeout.
            scanner.ScanningTimedOut += (sender, e) => timedOut++;

            // A 200 ms scan that is stopped at once.
            scanner.StartScan(AppliancesModule.PairingMDNSHost, TimeSpan.FromMilliseconds(200));
            // Stops the first scan.
            scanner.StopScan();
            // A second scan with a 30-second timeout.
            scanner.StartScan(AppliancesModule.PairingMDNSHost, TimeSpan.FromSeconds(30));
            // Sleeps well past the first scan's 200 ms, so a timer left over from it would have
            // fired by now.
            Thread.Sleep(1000);
            // Stops the second scan before its timeout.
            scanner.StopScan();

            // No timeout fired.
            Assert.Equal(0, timedOut);
        }
    }
}
