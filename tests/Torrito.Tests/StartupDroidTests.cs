/*
 * Runs the Android app from its start on a host whose GlobalAppContext services and startup
 * preferences are emptied, against a CloudServer whose BaseUrl is handed to the app through
 * TORRITO_CLOUD_URL. The constructor snapshots and clears the state, and Dispose puts it back: the
 * environment variable, the service properties, and the ModuleRegistry's entry list.
 * StartAndPickCountry and SignIn are static so other Android test classes can reach the signed-in
 * screens the same way. Eventually polls a condition instead of waiting for the app's asynchronous
 * loads, and callers assert afterwards, since it returns silently on time-out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Views;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Widget;
using Torrito.Appliances.Droid;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Pro.Droid;
using Torrito.Settings.Droid.Activities;
using Torrito.Settings.Droid.Fragments;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Startup.Droid.Activities;
using Xunit;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;
using AppliancesResource = Torrito.Appliances.Droid.Resource;
using DroidBaseResource = Torrito.Application.Droid.Base.Resource;
using ProResource = Torrito.Application.Pro.Droid.Resource;
using Resource = Torrito.Startup.Droid.Resource;
using SettingsResource = Torrito.Settings.Droid.Resource;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 034: the startup screens as the app's start opens them on a device that holds nothing
    /// yet, against the cloud stand-in (stubs/Cloud).
    /// </summary>
    [Collection("Android host")]
    public class StartupDroidTests : IDisposable
    {
        /// <summary>
        /// One server per test instance; Dispose shuts it down after the repository's polling is
        /// switched off.
        /// </summary>
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer(0);
        /// <summary>
        /// The variable's value before the test, written back in Dispose; a null value there
        /// removes the variable again.
        /// </summary>
        private readonly string _url = Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL");
        /// <summary>
        /// Only public-settable, reference-typed properties other than AppCallbackService are
        /// cleared and restored, so every property in this list can take null.
        /// </summary>
        private readonly List<PropertyInfo> _services = typeof(GlobalAppContext).GetProperties()
            .Where(p => p.SetMethod?.IsPublic == true && !p.PropertyType.IsValueType && p.PropertyType != typeof(AppCallbackService)).ToList();
        private readonly Dictionary<PropertyInfo, object> _saved;
        /// <summary>
        /// A copy of the registry's entries at construction; Dispose writes it back into the
        /// registry's own list, dropping modules registered by the app's start during the test.
        /// </summary>
        private readonly List<IModule> _modules = ModuleRegistry.Instance.Entries.ToList();

        /// <summary>The app starts with no services (but the shell's callbacks) and no saved session, country or acceptance; the others' are put back afterwards.</summary>
        public StartupDroidTests()
        {
            // Must run before the next line nulls the properties, or the snapshot would hold
            // nulls.
            _saved = _services.ToDictionary(p => p, p => p.GetValue(GlobalAppContext.Instance));
            _services.ForEach(p => p.SetValue(GlobalAppContext.Instance, null));
            foreach (var preferences in new[] { "torrito_session", "torrito_startup" })
            {
                // A new Application serves only as the Context that reaches the two preference
                // files.
                new Android.App.Application().GetSharedPreferences(preferences, FileCreationMode.Private).Edit().Clear().Apply();
            }

            // Set after the clearing and before any app start, so the app's start reads this
            // server's URL.
            Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", _cloud.BaseUrl);
        }

        public void Dispose()
        {
            // DeviceRepository is null when the test ended before the app created it.
            if (GlobalAppContext.Instance.DeviceRepository != null)
            {
                // Stops the repository's polling before the server it polls is disposed on the
                // next line.
                GlobalAppContext.Instance.DeviceRepository.PollAllDevicesForUpdates = false;
            }

            _cloud.Dispose();
            Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", _url);
            foreach (var service in _saved) service.Key.SetValue(GlobalAppContext.Instance, service.Value);
            // The private list itself is cleared and refilled, so the registry keeps the same list
            // object.
            var registered = (List<IModule>)typeof(ModuleRegistry).GetField("_entries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ModuleRegistry.Instance);
            registered.Clear();
            registered.AddRange(_modules);
        }

        /// <summary>
        /// 10000 ms gives up to 100 checks 100 ms apart, about 10 s in all.
        /// </summary>
        internal static void Eventually(Func<bool> condition) => Eventually(10000, condition);

        private static void Eventually(int milliseconds, Func<bool> condition)
        {
            // The condition is checked before each sleep; the count is milliseconds / 100 by
            // integer division, so 250 ms gives 2 checks and anything under 100 ms checks nothing.
            for (var i = 0; i < milliseconds / 100 && !condition(); i++) Thread.Sleep(100);
        }

        /// <summary>The app's start up to the startup screen, the country picked there.</summary>
        internal static StartupLoginActivity StartAndPickCountry(string countryName)
        {
            // Nothing is saved, so MainActivity is expected to hand over to the login screen,
            // which RunNext then creates.
            ActivityHost.StartApplication<ProApplication>();
            ActivityHost.Launch(typeof(MainActivity));
            var startup = Assert.IsType<StartupLoginActivity>(ActivityHost.RunNext());
            // The picker opens asynchronously, once the countries have loaded.
            Eventually(() => startup.CountryPicker != null);
            var picker = startup.CountryPicker;
            // Single throws unless exactly one adapter item's text equals countryName.
            picker.Select(Enumerable.Range(0, picker.List.Adapter.Count).Single(i => picker.List.Adapter.GetItem(i).ToString() == countryName));
            picker.Confirm();
            // The picker is null again once it has closed after the confirmation.
            Eventually(() => startup.CountryPicker == null);
            return startup;
        }

        internal static void SignIn(Activity startup, string password)
        {
            startup.FindViewById<EditText>(Resource.Id.login_email_edittext).Text = "user@example.com";
            startup.FindViewById<EditText>(Resource.Id.login_password_edittext).Text = password;
            startup.FindViewById<Button>(Resource.Id.login_confirm).Tap();
            // Waits for either outcome: a pending activity after a successful sign-in, or a shown
            // dialog after a refusal; callers check which one.
            Eventually(() => ActivityHost.PendingCount > 0 || Dialog.LastShown?.IsShowing == true);
        }

        [Fact]
        public void FirstStart_CountryLoginAndTermsOpenTheDeviceList_TheNextStartOpensItStraight_SignOutShowsTheLoginInTheirPlace()
        {
            var startup = StartAndPickCountry("United Kingdom");
            // Picking the country sets the session's locale: "United Kingdom" gives "en-GB".
            Assert.Equal("en-GB", GlobalAppContext.Instance.SessionStore.Locale);
            Assert.Equal("United Kingdom", startup.FindViewById<TextView>(Resource.Id.login_headline_country).Text);

            SignIn(startup, "secret");
            Assert.True(GlobalAppContext.Instance.UserLoggedIn);
            // No acceptance is saved yet, so the sign-in leads to the terms screen first.
            var onboarding = Assert.IsType<OnboardingActivity>(ActivityHost.RunNext());
            Assert.EndsWith("/termsofuse", onboarding.FindViewById<Android.Webkit.WebView>(Resource.Id.onboarding_termsofuse_webview).Url);
            onboarding.FindViewById<Button>(Resource.Id.onboarding_accept_button).Tap();
            Assert.False(GlobalAppContext.Instance.StartupService.NeedsToAcceptTermsOfUseAndDataProtectionByDate());

            var appliances = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
            var list = appliances.FindViewById<RecyclerView>(AppliancesResource.Id.deviceList_recyclerView);
            // RequestLayout on each check lets rows arriving with the cloud's data be laid out as
            // children.
            Eventually(() => { list.RequestLayout(); return list.ChildCount == 23; });
            Assert.Contains("Dishwasher", Enumerable.Range(0, list.ChildCount)
                .Select(i => list.GetChildAt(i).FindViewById<TextView>(AppliancesResource.Id.deviceList_item_title).Text));

            // The app's process ends; the next start on the phone's data goes from the splash straight to the device list, signed in.
            ActivityHost.EndProcess();
            // As in the constructor, the services are cleared while the preferences stay, so the
            // new start finds the saved session and acceptance.
            _services.ForEach(p => p.SetValue(GlobalAppContext.Instance, null));
            ActivityHost.StartApplication<ProApplication>();
            ActivityHost.Launch(typeof(MainActivity));
            // With a saved session and acceptance, neither the login nor the terms screen comes in
            // between.
            appliances = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
            Assert.True(GlobalAppContext.Instance.UserLoggedIn);

            // Settings' sign out ends the session; the login shows again, the country kept.
            ((ProApplication)ActivityHost.Application).GetModuleSet(ProResource.Id.nav_appliances)[3].Show(appliances);
            var settings = Assert.IsType<SettingsActivity>(ActivityHost.RunNext());
            var overview = settings.SupportFragmentManager.Fragments.OfType<SettingsOverviewFragment>().Single();
            Eventually(() => overview.ViewModel.IsDataLoaded);
            var rows = settings.FindViewById<RecyclerView>(SettingsResource.Id.settings_overview_recyclerview);
            rows.RequestLayout();
            // Single throws unless the overview shows exactly one Logout row.
            Enumerable.Range(0, rows.ChildCount).Select(i => rows.GetChildViewHolder(rows.GetChildAt(i))).OfType<MenuItemLinkViewHolder>()
                .Single(row => row.ViewModel.SettingItem == SettingItem.Logout).ItemView.Tap();
            ((SupportAlertDialog)Dialog.LastShown).GetButton((int)DialogButtonType.Positive).Tap();
            Assert.False(GlobalAppContext.Instance.UserLoggedIn);
            var login = Assert.IsType<StartupLoginActivity>(ActivityHost.RunNext());
            Assert.Equal("GB", login.ViewModel.SelectedCountryCode);
            // The kept country means the picker does not open again.
            Assert.Null(login.CountryPicker);
            // The login took the place of the screens before it: Back leaves the app.
            Assert.True(settings.IsDestroyed && appliances.IsDestroyed);
            login.OnBackPressed();
            // No activity is current once Back has left the login.
            Assert.Null(ActivityHost.Current);
        }

        [Fact]
        public void SignIn_TheDrawersSettingsEntryCountsTheUsersAppliancesToRegisterAndUpdates()
        {
            var startup = StartAndPickCountry("United Kingdom");
            // The sleep leaves the app's start time to run its loads before the sign-in.
            Thread.Sleep(1000); // the user takes a moment to sign in
            SignIn(startup, "secret");
            Assert.IsType<OnboardingActivity>(ActivityHost.RunNext()).FindViewById<Button>(Resource.Id.onboarding_accept_button).Tap();
            var drawer = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext()).FindViewById<LinearLayout>(DroidBaseResource.Id.base_act_drawermenu);

            // One appliance to register and one gateway with an update.
            Eventually(() => ((TextView)drawer.GetChildAt(3)).Text.EndsWith(" (2)"));
            // The drawer's fourth child is the settings entry, its title followed by the count in
            // brackets.
            Assert.Equal(ModuleRegistry.Instance.GetEntry<Torrito.Settings.SettingsModule>().Title + " (2)", ((TextView)drawer.GetChildAt(3)).Text);
        }

        [Fact]
        public void PushMessage_WithStatusOnTheWashingMachinesStopPostsOneNotificationThatOpensTheApplianceList_WithStatusOffNone()
        {
            // The app records its push token at the sign-in.
            var startup = StartAndPickCountry("United Kingdom");
            SignIn(startup, "secret");
            Assert.IsType<OnboardingActivity>(ActivityHost.RunNext()).FindViewById<Button>(Resource.Id.onboarding_accept_button).Tap();
            var appliances = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
            // Notifications posted by the app are collected in Posted; it is cleared under the
            // same lock used on every later read.
            var notifications = NotificationManager.FromContext(appliances);
            lock (notifications.Posted) notifications.Posted.Clear();

            // Settings, My appliances, the washing machine: its Status notifications switched, as the cloud then keeps them.
            void SwitchStatus(bool on)
            {
                var settings = StartTests.OpenSettings();
                SettingsDroidTests.OverviewRows(settings).OfType<MenuItemDescriptionViewHolder>().Single(d => d.ViewModel.SettingItem == SettingItem.MyAppliances).ItemView.Tap();
                // The "appliances_list" tag finds the fragment that the My appliances row opened.
                var appliancesList = (Torrito.Settings.Droid.Fragments.MyAppliancesList.MyAppliancesListFragment)settings.SupportFragmentManager.FindFragmentByTag("appliances_list");
                var list = appliancesList.View.FindViewById<RecyclerView>(SettingsResource.Id.settingsappliancelist_recyclerView);
                // The washing machine's row, once the list has read the appliances' push configurations from the cloud.
                View washer = null;
                // Up to 30 s, since the list needs both the appliances and their push
                // configurations from the cloud.
                Eventually(30000, () =>
                {
                    // The list keeps the repository's order, which updates change: scrolled to the washing machine's row.
                    list.ScrollToPosition(Math.Max(0, appliancesList.ViewModel.Devices.ToArray().ToList().FindIndex(d => d.MyAppliance.FabricationNumber == "000100000001")));
                    list.RequestLayout();
                    washer = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).FirstOrDefault(row => row.FindViewById<TextView>(SettingsResource.Id.settings_menuitem_title).Text == "Washing machine");
                    // The row alone is not enough: the push configuration for the same fabrication
                    // number must also have arrived before the row is tapped.
                    return washer != null && appliancesList.ViewModel.PushConfigurations.ToArray().Any(c => c.FabricationNumber == "000100000001");
                });
                // On failure the message reports how far the list had got.
                Assert.True(washer != null, $"My appliances shows {list.ChildCount} of {list.GetAdapter()?.ItemCount} rows, {appliancesList.ViewModel.Devices.Count} appliances, {appliancesList.ViewModel.PushConfigurations.Count} push configurations");
                washer.Tap();
                var rows = Assert.IsType<DeviceSettingsOverlayActivity>(ActivityHost.RunNext()).FindViewById<RecyclerView>(SettingsResource.Id.vertical_recyclerview);
                MenuItemToggleViewHolder status = null;
                Eventually(() =>
                {
                    rows.RequestLayout();
                    // The Status toggle is found by its localized title.
                    status = Enumerable.Range(0, rows.ChildCount).Select(i => rows.GetChildViewHolder(rows.GetChildAt(i))).OfType<MenuItemToggleViewHolder>()
                        .FirstOrDefault(t => t.ViewModel.Title == Localize("APP__APPLIANCES_DEVICENAME_LIST1_ENTRY1__INFO"));
                    return status != null;
                });
                // Setting Checked is what sends the change; the next line waits until the service
                // reports it back from the cloud.
                status.ItemView.FindViewById<Switch>(SettingsResource.Id.settings_menuitem_switch).Checked = on;
                Eventually(() => GlobalAppContext.Instance.PushNotificationConfigurationService.GetPushConfiguration().Result.Any(c => c.FabricationNumber == "000100000001" && c.HasInformationPushMessageEnabled == on));
                // Back is pressed until the appliance list shown before is current again.
                while (ActivityHost.Current != appliances)
                {
                    ActivityHost.Current.OnBackPressed();
                }
            }

            // The device list: the washing machine's program started, then stopped, each once its row offers it.
            void StartAndStop()
            {
                var list = appliances.FindViewById<RecyclerView>(AppliancesResource.Id.deviceList_recyclerView);
                Eventually(() => { list.RequestLayout(); return list.ChildCount == 23; });
                // Single throws unless exactly one row is titled "Washing machine".
                var overflow = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).Single(row => row.FindViewById<TextView>(AppliancesResource.Id.deviceList_item_title).Text == "Washing machine")
                    .FindViewById<ImageButton>(AppliancesResource.Id.deviceList_item_overflow_button);
                foreach (var action in new[] { "Start", "Stop" })
                {
                    IMenuItem offered = null;
                    Eventually(() =>
                    {
                        // The menu is opened again on each check, since Start and Stop are only
                        // offered while the appliance's state allows them.
                        overflow.Tap();
                        var menu = Android.Widget.PopupMenu.LastShown.Menu;
                        return (offered = Enumerable.Range(0, menu.Size()).Select(menu.GetItem).FirstOrDefault(item => item.Title == action)) != null;
                    });
                    Android.Widget.PopupMenu.LastShown.Click(offered);
                    // Waits until the server's last recorded action ends with the JSON body for
                    // that step, ProcessAction 1 for Start and 2 for Stop.
                    Eventually(() => _cloud.Actions.LastOrDefault()?.EndsWith(action == "Start" ? "{\"ProcessAction\":1}" : "{\"ProcessAction\":2}") == true);
                }
            }

            SwitchStatus(true);
            StartAndStop();
            Eventually(() => { lock (notifications.Posted) return notifications.Posted.Count > 0; });
            // Start and Stop together post exactly one notification while Status is on.
            var posted = Assert.Single(notifications.Posted);
            Assert.Equal("The program has finished.", posted.Value.ContentText);
            // Its tap opens the appliance list in the place of the one shown, and takes the notification away.
            var shown = appliances;
            // Launching the notification's intent creates a new appliance list, which then becomes
            // the one the later steps use.
            appliances = Assert.IsType<AppliancesMainActivity>(ActivityHost.Launch(posted.Value.ContentIntent.Intent));
            Assert.True(shown.IsDestroyed);
            notifications.Cancel(posted.Key);

            SwitchStatus(false);
            StartAndStop();
            // Leaves time for a notification that is not expected before the empty list is
            // asserted.
            Thread.Sleep(1000);
            Assert.Empty(notifications.Posted);
        }

        [Fact]
        public void Login_WrongPasswordShowsTheCloudsRefusal()
        {
            // Germany here; the refusal does not depend on the country.
            var startup = StartAndPickCountry("Germany");

            SignIn(startup, "wrong");

            // The refusal from SignIn's wait is the last dialog shown.
            var refusal = Assert.IsType<Android.Support.V7.App.AlertDialog>(Dialog.LastShown);
            Assert.Contains("E-mail address or password is wrong.", refusal.Message);
            Assert.False(GlobalAppContext.Instance.UserLoggedIn);
            // No activity is pending, so the login screen stays current.
            Assert.Equal(0, ActivityHost.PendingCount);
            Assert.Same(startup, ActivityHost.Current);
        }
    }
}
