/*
 * Drives the settings screens of the Android app against a local CloudServer and checks what
 * reaches that server or reads back from it. OpenSettings signs in, fills the process-wide
 * GlobalAppContext with services bound to this test's server, and starts the settings activity
 * through ActivityHost. Each test then finds list rows through Rows, which polls a readiness
 * condition before reading laid-out children. It taps views and waits for outcomes by bounded
 * polling loops or StartupDroidTests.Eventually. The shared "Android host" collection stops xUnit
 * from running these tests in parallel with others that use the same global host and context. The
 * sign-out test instead runs the whole startup flow and routes traffic through a local TCP relay.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.Views;
using Android.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Appliances.Droid;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Push;
using Torrito.Core.CloudConnection.Services;
using Torrito.Settings;
using Torrito.Settings.Droid;
using Torrito.Settings.Droid.Activities;
using Torrito.Application.Droid.Base.Views;
using Torrito.Settings.Droid.Controls;
using Torrito.Settings.Droid.Fragments;
using Torrito.Settings.Droid.Fragments.MyAppliancesDetails;
using Torrito.Settings.Droid.Fragments.MyAppliancesDetails.NetworkSettings;
using Torrito.Settings.Droid.Fragments.MyAppliancesList;
using Torrito.Settings.Droid.Fragments.RegisterAppliances;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Startup.Droid.Activities;
using Torrito.Telemetry;
using Xunit;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;
using Resource = Torrito.Settings.Droid.Resource;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 024: the settings screens on the Android stand-in, their data from the cloud stand-in
    /// (stubs/Cloud).
    /// </summary>
    [Collection("Android host")]
    public class SettingsDroidTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own server and its own
        /// recorded Actions.
        /// </summary>
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer();
        /// <summary>
        /// Handed to the app as SettingsService, so tests can set or read ShowroomModeEnabled
        /// directly. When a test sets it before OpenSettings, the screens are built with that value
        /// already in place.
        /// </summary>
        private readonly SettingsTests.Settings _settings = new SettingsTests.Settings();

        /// <summary>
        /// Runs after each test and shuts down that test's server.
        /// </summary>
        public void Dispose() => _cloud.Dispose();

        /// <summary>Signs in to the cloud stand-in and opens the settings module as the app's menu does.</summary>
        private async Task<SettingsActivity> OpenSettings()
        {
            // The context is a process-wide singleton, and every call overwrites its members.
            // Tests must therefore not overlap, and the collection attribute enforces that.
            var context = GlobalAppContext.Instance;
            context.SessionStore = new CloudTests.Session();
            // The same session store goes to the environment service, the REST client and the
            // login service. The token written at sign-in is then the one later requests carry.
            context.RestClient = new RestClient(new EnvironmentService(context.SessionStore, _cloud.BaseUrl), context.SessionStore);
            var login = new LoginService(context.RestClient, context.SessionStore);
            // Sign-in finishes before the repository and the other services are created, so the
            // session store already holds its result when they first use the client.
            await login.LoginAsync("user@example.com", "secret");
            context.LoginService = login;
            context.DeviceRepository = new DeviceRepository(context.RestClient);
            // Fetches the appliances now, so the lists hold the server's devices as soon as the
            // screens open instead of after the next poll.
            await context.DeviceRepository.ForceDeviceUpdateAsync();
            context.DeviceCloudService = new DeviceCloudService(context.RestClient);
            context.GatewayService = new GatewayService(context.DeviceCloudService, context.RestClient);
            context.SAPHostRegistrationService = new SAPHostRegistrationService(context.RestClient);
            context.PushNotificationConfigurationService = new PushNotificationConfigurationService(context.RestClient, context.SessionStore);
            context.SettingsService = _settings;
            context.Connectivity = new SettingsTests.Online();
            context.MainThreadDispatcher = new SettingsTests.Dispatcher();
            context.TelemetryService = new TelemetryService();

            // The module is registered before Show queues the activity. RunNext starts the queued
            // activity, and IsType both checks its type and returns it cast.
            ModuleRegistry.Instance.Register(new SettingsModule());
            new SettingsDroidModule().Show(new Android.App.Application());
            return Assert.IsType<SettingsActivity>(ActivityHost.RunNext());
        }

        /// <summary>The overview's rows once its view model has loaded them.</summary>
        internal static RecyclerView.ViewHolder[] OverviewRows(SettingsActivity activity)
        {
            // Single throws if the activity holds no overview fragment or holds more than one.
            var overview = activity.SupportFragmentManager.Fragments.OfType<SettingsOverviewFragment>().Single();
            // Waits on the view model's IsDataLoaded flag, not on the row count, because the
            // number of overview rows is not fixed here.
            return Rows(activity.FindViewById<RecyclerView>(Resource.Id.settings_overview_recyclerview), () => overview.ViewModel.IsDataLoaded);
        }

        /// <summary>
        /// Polls the condition at most 100 times, 50 ms apart, for about 5 s in total. It then
        /// reads the rows even if the condition never held, so a timeout shows up as a failed
        /// assertion in the caller. Only children attached after layout are returned, one view
        /// holder per child.
        /// </summary>
        private static RecyclerView.ViewHolder[] Rows(RecyclerView list, Func<bool> loaded)
        {
            for (var i = 0; i < 100 && !loaded(); i++) Thread.Sleep(50);
            // Lays the list out again so its children match the adapter's current items before
            // ChildCount is read.
            list.RequestLayout();
            return Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildViewHolder(list.GetChildAt(i))).ToArray();
        }

        /// <summary>Presses the screen's continue button (looked up among the layout's own views: the stand-in's inflated rows answer any id).</summary>
        private static bool Continue(Android.Views.View screen, int footerId)
        {
            // The cast assumes the fragment's root view is a ViewGroup and throws
            // InvalidCastException otherwise.
            var root = (Android.Views.ViewGroup)screen;
            // Only direct children of the root are searched. Single throws unless exactly one
            // footer control carries the given id.
            var footer = Enumerable.Range(0, root.ChildCount).Select(root.GetChildAt).OfType<FooterNavigationControl>().Single(v => v.Id == footerId);
            // Returns Tap's result, which the tests read as whether the button took the press.
            // False is expected while the screen still lacks its input.
            return footer.FindViewById<Button>(Resource.Id.button_settingsfooternavigationcontrol_right).Tap();
        }

        [Fact]
        public async Task SettingsOverview_ListsItsSectionsAndTheShowroomToggleReachesTheSettings()
        {
            var activity = await OpenSettings();
            var rows = OverviewRows(activity);
            var headers = rows.OfType<MenuItemHeaderViewHolder>().Select(h => h.ItemView.FindViewById<TextView>(Resource.Id.settings_menuitem_headline).Text);
            // Localize is imported statically, so the expected headers pass through the same
            // localization as the app's text. The comparison also checks the order of the three
            // sections.
            Assert.Equal(new[] { "APP__SETTINGS_SECTION_APPLIANCES__INFO", "APP__SETTINGS_SECTION_ACCOUNT__INFO", "APP__SETTINGS_SECTION_APP__INFO" }.Select(Localize), headers);
            // The list must end with the footer row.
            Assert.IsType<MenuItemFooterViewHolder>(rows.Last());

            var showroom = rows.OfType<MenuItemToggleViewHolder>().Single(t => t.ViewModel.SettingItem == SettingItem.ShowroomMode);
            // Setting Checked goes through the switch's change handling, which writes the value
            // through to the _settings object that the test then reads.
            showroom.ItemView.FindViewById<Switch>(Resource.Id.settings_menuitem_switch).Checked = true;
            Assert.True(_settings.ShowroomModeEnabled);

            // A row opens its screen in the settings activity.
            rows.OfType<MenuItemDescriptionViewHolder>().First(d => d.ViewModel.SettingItem == SettingItem.MyAppliances).ItemView.Tap();
            // The fragment is found by the tag under which the settings activity shows the
            // appliance list.
            Assert.IsType<MyAppliancesListFragment>(activity.SupportFragmentManager.FindFragmentByTag("appliances_list"));
        }

        [Fact]
        public async Task ShowroomMode_ChangePasswordAsksForTheAccountsPassword_OkWaitsForOne_AWrongOneShowsTheCloudsMessage()
        {
            // Set before the screens are built, so the overview is created in showroom mode.
            _settings.ShowroomModeEnabled = true;
            var activity = await OpenSettings();
            var context = GlobalAppContext.Instance;
            // The locale and the services below are used by the change-password flow and are not
            // part of OpenSettings, so they are added afterwards. The third argument of the layout
            // service is passed as null.
            context.SessionStore.Locale = "en-GB";
            context.CountryDetailsRepository = new CountryDetailsRepository(context.RestClient, context.SessionStore);
            context.UserAccountDataService = new UserAccountDataService(context.RestClient);
            context.UserAccountLayoutService = new Torrito.Application.Base.Services.UserAccountLayoutService(new SignUpService(context.RestClient), context.CountryDetailsRepository, null);
            // The platform helper is bound to the activity that is already running.
            context.PlatformHelper = new Torrito.Application.Droid.Base.Services.PlatformHelper(activity);
            var row = OverviewRows(activity).OfType<MenuItemDescriptionViewHolder>().Single(d => d.ViewModel.SettingItem == SettingItem.ChangePassword);

            // Each call taps the row afresh, so every attempt gets a new dialog.
            void Enter(string password)
            {
                row.ItemView.Tap();
                var dialog = Assert.IsType<SupportAlertDialog>(Dialog.LastShown);
                // Reads the private _dialog field by reflection to reach the inner dialog's view,
                // which holds the password field. A rename of that field makes GetField return
                // null, and the cast then fails.
                var shown = (Android.Support.V7.App.AlertDialog)typeof(SupportAlertDialog).GetField("_dialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                // OK waits for a password.
                Assert.False(dialog.GetButton((int)Android.Content.DialogButtonType.Positive).Tap());
                // Filling in the field is what lets the next OK press take effect.
                shown.View.FindViewById<EditText>(Resource.Id.settings_showroom_password).Text = password;
                // The result of the second press is not checked. Success or failure is judged by
                // the fragment that appears next.
                dialog.GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
            }

            // Differs from the password used at sign-in, so the server rejects it. The error
            // fragment then shows the message the server returned.
            Enter("wrong");
            StartupDroidTests.Eventually(() => activity.SupportFragmentManager.FindFragmentByTag("error_view_fragment") != null);
            var error = (Torrito.Application.Droid.Base.Fragments.ErrorFragment)activity.SupportFragmentManager.FindFragmentByTag("error_view_fragment");
            Assert.Equal("Wrong password.", error.SubjectView.Text);
            // The right button dismisses the error so the row can be tapped again.
            error.RightButton.Tap();

            // Matches the sign-in password, so the flow moves on to the change-password screen
            // under its tag.
            Enter("secret");
            StartupDroidTests.Eventually(() => activity.SupportFragmentManager.FindFragmentByTag("change_password") is ChangePasswordFragment);
        }

        [Fact]
        public async Task MyAppliancesList_ShowsTheCloudsAppliances()
        {
            var activity = await OpenSettings();
            // Shows the list fragment directly rather than through the overview row.
            activity.ShowFragment(MyAppliancesListFragment.CreateInstance(), "appliances_list");
            var list = activity.SupportFragmentManager.FindFragmentByTag("appliances_list").View.FindViewById<RecyclerView>(Resource.Id.settingsappliancelist_recyclerView);

            // Waits until the adapter holds exactly 23 items, the number of appliances the server
            // returns.
            var rows = Rows(list, () => list.GetAdapter().ItemCount == 23);
            var titles = rows.Select(r => r.ItemView.FindViewById<TextView>(Resource.Id.settings_menuitem_title).Text);
            // Titles are sorted before the comparison, so the display order does not matter. The
            // count and any repeated titles still have to match.
            Assert.Equal(new[] { "Coffee maker", "Dishwasher", "Dishwasher with autostart", "Freezer", "Fridge-freezer", "Hob", "Hood", "Induction hob", "Oven", "Oven with microwave", "Refrigerator", "Semi-professional dishwasher", "Steam combination oven", "Steam oven", "Steam oven with microwave", "Tumble dryer", "Wall oven", "Warming drawer", "Washer-dryer", "Washing machine", "Wine cabinet", "Wine storage cabinet", "Wine temperature cabinet" }, titles.OrderBy(t => t));

            // An appliance opens its settings over the list.
            rows[0].ItemView.Tap();
            // Tapping an appliance starts a separate overlay activity. The test checks that
            // activity, not a fragment of the list.
            var details = Assert.IsType<DeviceSettingsOverlayActivity>(ActivityHost.RunNext());
            Assert.Single(details.SupportFragmentManager.Fragments);
        }

        [Fact]
        public async Task MyAppliances_OnItsReturnTheListReloads_ANotificationSettingReadsBackOn_ARemovedApplianceTakesOnlyItsOwnRow()
        {
            var activity = await OpenSettings();
            // The phone's push token, which the cloud needs before it takes notification settings.
            GlobalAppContext.Instance.PushNotificationConfigurationService.AddUpdatePushToken("token");
            // Waits until the session store marks the token as sent. Without that, the
            // notification change below could be refused.
            StartupDroidTests.Eventually(() => GlobalAppContext.Instance.SessionStore.PushTokenIsSynchronized);
            OverviewRows(activity).OfType<MenuItemDescriptionViewHolder>().First(d => d.ViewModel.SettingItem == SettingItem.MyAppliances).ItemView.Tap();
            var list = activity.SupportFragmentManager.FindFragmentByTag("appliances_list").View.FindViewById<RecyclerView>(Resource.Id.settingsappliancelist_recyclerView);
            // Reads the rows fresh on every call, because the list reloads when control returns to
            // it.
            RecyclerView.ViewHolder[] Listed() => Rows(list, () => list.GetAdapter().ItemCount > 0);
            string Text(RecyclerView.ViewHolder row, int id) => row.ItemView.FindViewById<TextView>(id).Text;
            // A row in the middle of the list.
            var before = Listed().Select(r => Text(r, Resource.Id.settings_menuitem_subtitle)).ToList();
            // Integer division picks the middle row. With 23 appliances this is index 11, the
            // twelfth row.
            var middle = before.Count / 2;
            // The subtitle is the value later matched against FabricationNumber in the push
            // configuration.
            var fabricationNumber = before[middle];

            MenuItemToggleViewHolder StatusToggle(DeviceSettingsOverlayActivity details)
            {
                var settings = details.FindViewById<RecyclerView>(Resource.Id.vertical_recyclerview);
                // The adapter may still be null right after the activity starts. The
                // null-conditional then yields null, and null > 0 is false, so polling goes on.
                var toggles = Rows(settings, () => settings.GetAdapter()?.ItemCount > 0).OfType<MenuItemToggleViewHolder>();
                // The status row is picked by its accessibility identifier, not by its position.
                return toggles.First(t => t.ViewModel.AccessibilityIdentifier == Torrito.Client.TestIds.TestIds.SettingsMyAppliancesDetailsStatusNameCell);
            }
            Switch StatusSwitch(MenuItemToggleViewHolder toggle) => toggle.ItemView.FindViewById<Switch>(Resource.Id.settings_menuitem_switch);

            // The status notifications switched on reach the cloud.
            Listed()[middle].ItemView.Tap();
            var details = Assert.IsType<DeviceSettingsOverlayActivity>(ActivityHost.RunNext());
            var status = StatusToggle(details);
            // Notifications for this appliance start out off.
            Assert.False(StatusSwitch(status).Checked);
            StatusSwitch(status).Tap();
            var push = GlobalAppContext.Instance.PushNotificationConfigurationService;
            // Result blocks on the server call. The null-conditional together with == true treats
            // a missing configuration list as not yet done.
            StartupDroidTests.Eventually(() => push.GetPushConfiguration().Result?.Any(p => p.FabricationNumber == fabricationNumber && p.HasInformationPushMessageEnabled) == true);
            // Back closes the overlay and returns to the list activity, which then reloads.
            details.OnBackPressed();

            // Back on the list, the push settings are read again; the appliance's settings opened
            // again read them back on.
            var listed = (MyAppliancesListFragment)activity.SupportFragmentManager.FindFragmentByTag("appliances_list");
            // Iterates a copy of the view model's configurations. The condition holds once the
            // reload has fetched the setting stored above.
            StartupDroidTests.Eventually(() => listed.ViewModel.PushConfigurations.ToArray().Any(p => p.FabricationNumber == fabricationNumber && p.HasInformationPushMessageEnabled));
            Listed()[middle].ItemView.Tap();
            details = Assert.IsType<DeviceSettingsOverlayActivity>(ActivityHost.RunNext());
            // The second overlay reads the setting back as on.
            Assert.True(StatusSwitch(StatusToggle(details)).Checked);

            // Removed there, the appliance is gone from the list.
            var remove = details.FindViewById<Button>(Resource.Id.remove_myappliances_button);
            // The remove button is polled until it is shown before it is tapped.
            StartupDroidTests.Eventually(() => remove.IsShown);
            Assert.True(remove.Tap());
            ((Android.Support.V7.App.AlertDialog)Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
            // Waits until the list activity is current again and its adapter holds one item fewer
            // than before.
            StartupDroidTests.Eventually(() => ActivityHost.Current == activity && list.GetAdapter().ItemCount == before.Count - 1);
            // Exactly its row is gone; the next row, now in its place, opens its own appliance's settings.
            Assert.Equal(before.Where(n => n != fabricationNumber), Listed().Select(r => Text(r, Resource.Id.settings_menuitem_subtitle)));
            // The title is read before the tap so it can be compared with the overlay's title.
            var next = Text(Listed()[middle], Resource.Id.settings_menuitem_title);
            Listed()[middle].ItemView.Tap();
            details = Assert.IsType<DeviceSettingsOverlayActivity>(ActivityHost.RunNext());
            // The overlay's title is set asynchronously, so it is polled first.
            StartupDroidTests.Eventually(() => details.Title == next);
            Assert.Equal(next, details.Title);
        }

        [Fact]
        public async Task ChangeName_ForAConnectedApplianceSaveIsEnabled_AndTheNewNameReachesTheCloud()
        {
            var activity = await OpenSettings();
            // The fabrication number and the current name are passed straight to the screen,
            // skipping the list.
            activity.ShowFragment(MyAppliancesChangeNameFragment.CreateInstance("001700000017", "Coffee maker"), "change_name");
            var screen = activity.SupportFragmentManager.FindFragmentByTag("change_name").View;
            screen.FindViewById<EditText>(Resource.Id.myappliancesedit_appliancename_edit).Text = "Kitchen";
            var save = screen.FindViewById<Button>(Resource.Id.myappliancesedit_changename_button);
            // Save becomes enabled asynchronously after the name changes.
            StartupDroidTests.Eventually(() => save.Enabled);
            Assert.True(save.Tap());
            // Reads the name back from the server through the cloud service, blocking on Result.
            string Name() => GlobalAppContext.Instance.DeviceCloudService.GetDeviceAsync("001700000017").Result.DeviceIdentification.DeviceName;
            StartupDroidTests.Eventually(() => Name() == "Kitchen");
            Assert.Equal("Kitchen", Name());
        }

        [Fact]
        public async Task NetworkSettings_SavedAndTakenByTheGateway_ShowTheConfirmation()
        {
            var activity = await OpenSettings();
            // Only this test needs the network-settings service, so it is added after the shared
            // setup.
            GlobalAppContext.Instance.HostNetworkSettingsService = new HostNetworkSettingsService(GlobalAppContext.Instance.RestClient);
            var screen = MyAppliancesNetworkSettingsFragment.CreateInstance("gateway-0001");
            activity.ShowFragment(screen, "network_settings");
            StartupDroidTests.Eventually(() => screen.ViewModel.IsDataLoaded);
            // Tapping the submenu item opens a confirmation dialog, and its positive button is
            // pressed next.
            activity.TapMenuItem(screen.ViewModel.SubmenuTitle);
            Assert.True(((SupportAlertDialog)Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap());
            // Waits until the last dialog's title differs from the screen's title, which means a
            // new dialog has been shown. That dialog must carry the applied-configuration title.
            StartupDroidTests.Eventually(() => Dialog.LastShown.Title != screen.ViewModel.Title);
            Assert.Equal(screen.ViewModel.NetworkConfigureationAppliedTitle, Dialog.LastShown.Title);
        }

        [Fact]
        public async Task MyAppliancesDetails_TheCoffeeMakersCupHeatingSwitchedOnReachesTheCloud_AndReadsBack_ItsPowerShowsOnAndSwitchesOff()
        {
            var activity = await OpenSettings();
            activity.ShowFragment(MyAppliancesListFragment.CreateInstance(), "appliances_list");
            var list = activity.SupportFragmentManager.FindFragmentByTag("appliances_list").View.FindViewById<RecyclerView>(Resource.Id.settingsappliancelist_recyclerView);
            // Single throws unless exactly one row is titled "Coffee maker".
            Rows(list, () => list.GetAdapter().ItemCount > 0).Single(r => r.ItemView.FindViewById<TextView>(Resource.Id.settings_menuitem_title).Text == "Coffee maker").ItemView.Tap();
            var details = Assert.IsType<DeviceSettingsOverlayActivity>(ActivityHost.RunNext());
            // The overlay holds exactly one fragment, and the settings list lives inside it.
            var settings = details.SupportFragmentManager.Fragments.Single().View.FindViewById<RecyclerView>(Resource.Id.vertical_recyclerview);
            MenuItemToggleViewHolder cupHeating = null;
            // Tries up to 100 times, sleeping 100 ms after each pass, for about 10 s. Rows with an
            // always-true condition does not wait itself. ViewModel may still be null on an
            // unbound holder. If the row never appears, cupHeating stays null and the next line
            // throws.
            for (var i = 0; i < 100 && cupHeating == null; i++, Thread.Sleep(100))
                cupHeating = Rows(settings, () => true).OfType<MenuItemToggleViewHolder>().FirstOrDefault(r => r.ViewModel?.Title == "Cup heating");
            // Value is an object and is unboxed to bool.
            Assert.False((bool)cupHeating.ViewModel.Value);

            cupHeating.ItemView.FindViewById<Switch>(Resource.Id.settings_menuitem_switch).Tap();
            // Waits up to about 5 s for any recorded action containing "/DOP2/". Actions holds
            // each request as method, path and body.
            for (var i = 0; i < 100 && !_cloud.Actions.Any(a => a.Contains("/DOP2/")); i++) Thread.Sleep(50);
            // Cup heating is its own object (2/1601), its first attribute on.
            Assert.Equal("PUT Devices/001700000017/DOP2/2/1601 {\"Payload\":\"000e0002064100010001000100010101\"}", _cloud.Actions.Last());
            // Read back with the next update of the appliance.
            await GlobalAppContext.Instance.DeviceRepository.ForceDeviceUpdateAsync();
            // The repository update refreshes the row's view model, which is polled until it reads
            // true.
            for (var i = 0; i < 100 && !(bool)cupHeating.ViewModel.Value; i++) Thread.Sleep(50);
            Assert.True((bool)cupHeating.ViewModel.Value);

            // The coffee maker is on, and its Power row shows it on; switched off there, it gets the switch-off action.
            var power = Rows(settings, () => true).OfType<MenuItemToggleWithDescriptionViewHolder>().Single(r => r.ViewModel.AccessibilityIdentifier == Torrito.Client.TestIds.TestIds.SettingsMyAppliancesDetailsPowerNameCell)
                .ItemView.FindViewById<Switch>(Resource.Id.settings_menuitem_switch);
            // The power switch reflects the appliance state that came from the server, so it is
            // polled until checked.
            StartupDroidTests.Eventually(() => power.Checked);
            Assert.True(power.Checked);
            power.Tap();
            // A copy of Actions is searched, because the server may still be appending to it.
            StartupDroidTests.Eventually(() => _cloud.Actions.ToArray().Contains("PUT Devices/001700000017/State {\"Power\":2}"));
            Assert.Contains("PUT Devices/001700000017/State {\"Power\":2}", _cloud.Actions.ToArray());
        }

        [Fact]
        public async Task RegisterAppliance_RegistersThePickedApplianceWithItsPurchaseDate_ContinueAndRegisterWaitForThem()
        {
            var activity = await OpenSettings();
            var rows = OverviewRows(activity);
            // The register row is a badge row, unlike the description rows used elsewhere.
            rows.OfType<MenuItemBadgeViewHolder>().Single(b => b.ViewModel.SettingItem == SettingItem.RegisterAppliance).ItemView.Tap();

            var list = activity.SupportFragmentManager.FindFragmentByTag("unregistered_appliances").View;
            var appliances = list.FindViewById<RecyclerView>(Resource.Id.unregisteredappliancelist_list_recyclerview);
            // The server has exactly one unregistered appliance, and Single enforces that.
            var appliance = Rows(appliances, () => appliances.GetAdapter().ItemCount == 1).Single();
            // Continue waits for a picked appliance, Register for a purchase date.
            Assert.False(Continue(list, Resource.Id.unregisteredappliancelist_footer));
            // Picking the appliance is what lets Continue move to the form.
            appliance.ItemView.Tap();
            // The result is not checked. The next screen is looked up by its tag instead.
            Continue(list, Resource.Id.unregisteredappliancelist_footer);

            var form = (RegisterApplianceFragment)activity.SupportFragmentManager.FindFragmentByTag("register_appliance");
            Assert.False(Continue(form.View, Resource.Id.registerappliance_footer));
            // The purchase date is set on the view model directly instead of through a date
            // picker.
            form.ViewModel.DateOfPurchase = DateTime.Today;
            Continue(form.View, Resource.Id.registerappliance_footer);
            // Polls up to about 5 s for the success screen.
            for (var i = 0; i < 100 && activity.SupportFragmentManager.FindFragmentByTag("register_appliance_successful") == null; i++) Thread.Sleep(50);
            Assert.IsType<RegisterApplianceSuccessfulFragment>(activity.SupportFragmentManager.FindFragmentByTag("register_appliance_successful"));
        }

        [Fact]
        public async Task ChangePassword_ShowsItsTitle_AndANewPasswordTheRuleRefusesShowsTheRulesMessage()
        {
            var activity = await OpenSettings();
            OverviewRows(activity).OfType<MenuItemDescriptionViewHolder>().Single(d => d.ViewModel.SettingItem == SettingItem.ChangePassword).ItemView.Tap();
            var screen = Assert.IsType<ChangePasswordFragment>(activity.SupportFragmentManager.FindFragmentByTag("change_password"));
            // The action bar title comes from the same localization key the app uses.
            Assert.Equal(Localize("APP__SETTINGS_CHANGE_PASSWORD__INFO"), activity.SupportActionBar.Title);

            var newPassword = screen.View.FindViewById<EditText>(Resource.Id.changepassword_newpassword_edittext);
            screen.View.FindViewById<EditText>(Resource.Id.changepassword_oldpassword_edittext).Text = "secret";
            // Four characters bring up the length message and keep the change button disabled. The
            // eight-character value below clears the message.
            newPassword.Text = "ab12";
            Assert.Equal(Localize("APP__ONBOARDING_TEXT_PASSWORD_VALIDATION_LENGTH__INFO"), newPassword.Error);
            Assert.False(screen.View.FindViewById<Button>(Resource.Id.changepassword_changepassword_button).Enabled);
            newPassword.Text = "abcd1234";
            Assert.Null(newPassword.Error);
        }

        /// <summary>
        /// Synchronous, unlike the other tests, because it runs the startup flow itself.
        /// </summary>
        [Fact]
        public void SignOut_TheAppliancesAreDroppedAndNoLongerAskedFor_SigningInAgainListsThem()
        {
            // The app's requests pass through the relay on their way to the cloud stand-in; those for the appliances without a session are counted.
            ActivityHost.EndProcess();
            // The startup test fixture is created here and disposed when the block ends.
            using (new StartupDroidTests())
            using (var relay = new TcpListener(IPAddress.Loopback, 0))
            {
                // Written from the relay's connection tasks, so it is incremented with
                // Interlocked.
                var withoutSession = 0;
                relay.Start();
                // The accept loop is never awaited and runs for as long as the listener accepts
                // connections.
                Task.Run(async () =>
                {
                    while (true)
                    {
                        var app = await relay.AcceptTcpClientAsync();
                        // Each connection is handled in its own task, so the loop can accept the
                        // next one at once.
                        _ = Task.Run(async () =>
                        {
                            using (app)
                            using (var cloud = new TcpClient())
                            {
                                await cloud.ConnectAsync(IPAddress.Loopback, _cloud.Port);
                                // Only the first read of each connection, up to 64 KiB, is decoded
                                // as ASCII and inspected.
                                var head = new byte[65536];
                                var read = await app.GetStream().ReadAsync(head, 0, head.Length);
                                var request = System.Text.Encoding.ASCII.GetString(head, 0, read);
                                // Counts device requests whose headers carry no bearer token,
                                // meaning they were sent without a session.
                                if (request.StartsWith("GET /Devices") && !request.Contains("Authorization: Bearer ")) Interlocked.Increment(ref withoutSession);
                                // The bytes already read are forwarded unchanged before piping
                                // begins.
                                await cloud.GetStream().WriteAsync(head, 0, read);
                                // Copies both directions until either one finishes. The using
                                // blocks then close both sockets.
                                await Task.WhenAny(app.GetStream().CopyToAsync(cloud.GetStream()), cloud.GetStream().CopyToAsync(app.GetStream()));
                            }
                        });
                    }
                });
                // Port 0 made the OS pick a free port, which is read back from the listener. The
                // variable is set before startup so the app sends its requests to the relay.
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", $"http://127.0.0.1:{((IPEndPoint)relay.LocalEndpoint).Port}/");

                var startup = StartupDroidTests.StartAndPickCountry("United Kingdom");
                StartupDroidTests.SignIn(startup, "secret");
                Assert.IsType<OnboardingActivity>(ActivityHost.RunNext()).FindViewById<Button>(Torrito.Startup.Droid.Resource.Id.onboarding_accept_button).Tap();
                var appliances = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
                var repository = GlobalAppContext.Instance.DeviceRepository;
                // Waits until the repository has loaded the 23 appliances the server returns.
                StartupDroidTests.Eventually(() => repository.ManagedDevices.Count == 23);
                Assert.Equal(23, repository.ManagedDevices.Count);

                // Settings, Sign out, confirmed: the login shows, the user's appliances are gone and the cloud is no longer asked for them (a poll would come within its interval).
                OverviewRows(StartTests.OpenSettings()).OfType<MenuItemLinkViewHolder>().Single(row => row.ViewModel.SettingItem == SettingItem.Logout).ItemView.Tap();
                ((SupportAlertDialog)Dialog.LastShown).GetButton((int)Android.Content.DialogButtonType.Positive).Tap();
                // Confirming sign-out leads to the login activity.
                var login = Assert.IsType<StartupLoginActivity>(ActivityHost.RunNext());
                Assert.Empty(repository.ManagedDevices);
                // Sleeps one polling interval plus a second, so any poll that would run after
                // sign-out has had time to reach the relay.
                Thread.Sleep(((DeviceRepository)repository).PollingInterval + TimeSpan.FromSeconds(1));
                // No device request without a session passed through the relay.
                Assert.Equal(0, withoutSession);
                Assert.Empty(repository.ManagedDevices);

                // Signing in again lists the user's appliances.
                StartupDroidTests.SignIn(login, "secret");
                // A second sign-in goes straight to the appliances screen; this time no onboarding
                // step is tapped.
                appliances = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
                // Waits until the main screen lists all 23 appliances again.
                StartupDroidTests.Eventually(() => StartTests.DeviceTitles(appliances).Length == 23);
                Assert.Contains("Dishwasher", StartTests.DeviceTitles(appliances));
            }
        }
    }
}
