/*
 * Exercises the settings screens' view models on the real REST services, with a client pointed at
 * a local Cloud.CloudServer and logged in once in the constructor. Each test builds its view
 * models on the shared client and session, a connectivity flag it can switch off, and a dispatcher
 * that runs actions inline while marking the thread. It then drives commands and events and checks
 * the results. Asynchronous results are checked through Eventually, which polls a condition. xUnit
 * makes a new instance for each test, and Dispose stops that instance's server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.REST.Push;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model;
using Torrito.Core.Model.Model.GatewayUpdate;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Settings;
using Torrito.Settings.ViewModels;
using Torrito.Settings.ViewModels.ChangePassword;
using Torrito.Settings.ViewModels.Gateways;
using Torrito.Settings.ViewModels.Gateways.Items;
using Torrito.Settings.ViewModels.MyAppliancesDetails;
using Torrito.Settings.ViewModels.MyAppliancesInformations;
using Torrito.Settings.ViewModels.MyAppliancesNetworkSettings;
using Torrito.Settings.ViewModels.RegisterAppliances;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Settings.ViewModels.UpdateAppliances;
using Torrito.Telemetry;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// The settings screens' view models on the cloud services, against the cloud stand-in (stubs/Cloud).
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor, so the server already exists when the
        /// constructor reads its BaseUrl.
        /// </summary>
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer();
        private readonly CloudTests.Session _session = new CloudTests.Session();
        /// <summary>
        /// Network starts available; tests switch NetworkConnectionAvailable off to reach the
        /// offline paths.
        /// </summary>
        private readonly Online _online = new Online();
        private readonly RestClient _client;
        /// <summary>
        /// One instance is shared by every view model, so Dispatcher.Running can show whether a
        /// callback came through it.
        /// </summary>
        private readonly Dispatcher _dispatcher = new Dispatcher();

        public SettingsTests()
        {
            // The environment service gives the REST client this server's URL, so every service
            // built on _client talks only to it.
            _client = new RestClient(new EnvironmentService(_session, _cloud.BaseUrl), _session);
            // Constructors cannot await, so the login blocks; GetResult rethrows a login failure,
            // which fails the test before it starts.
            new LoginService(_client, _session).LoginAsync("user@example.com", "secret").GetAwaiter().GetResult();
        }

        public void Dispose() => _cloud.Dispose();

        /// <summary>
        /// Each call builds a new badge view model on a new registration service, with the given
        /// gateways and the shared dispatcher.
        /// </summary>
        private SettingsBadgeCountViewModel Badge(GatewayService gateways) => new SettingsBadgeCountViewModel(new SAPHostRegistrationService(_client), gateways, _dispatcher);

        /// <summary>
        /// Checks up to 100 times, 50 ms apart, so about five seconds. The last Assert then fails
        /// plainly instead of hanging. For example, a condition that turns true on the third check
        /// exits after two delays.
        /// </summary>
        private static async Task Eventually(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++) await Task.Delay(50);
            Assert.True(condition());
        }

        [Fact]
        public async Task MyAppliances_AreListedAndRenamed()
        {
            // Opened before the repository's first load, the list shows the appliances it brings, with their push configurations.
            var repository = new DeviceRepository(_client);
            // Polling is on before ForceDeviceUpdateAsync, so the devices must reach the list
            // through the repository's update.
            var list = new MyAppliancesListViewModel(repository, new PushNotificationConfigurationService(_client, _session), _dispatcher);
            list.ActivatePolling();
            await repository.ForceDeviceUpdateAsync();
            // Push configurations arrive apart from the devices. The wait ends once each device
            // has one with the same fabrication number. The ?. skips null entries.
            await Eventually(() => list.Devices.All(d => list.PushConfigurations.ToArray().Any(p => p?.FabricationNumber == d.MyAppliance.FabricationNumber)));
            // Polling stops before the assertions, so the list is not refreshed while it is read.
            list.DeactivatePolling();
            // Sorting makes the check independent of device order; the server holds 23 appliances,
            // one per type text.
            Assert.Equal(new[] { "Coffee maker", "Dishwasher", "Dishwasher with autostart", "Freezer", "Fridge-freezer", "Hob", "Hood", "Induction hob", "Oven", "Oven with microwave", "Refrigerator", "Semi-professional dishwasher", "Steam combination oven", "Steam oven", "Steam oven with microwave", "Tumble dryer", "Wall oven", "Warming drawer", "Washer-dryer", "Washing machine", "Wine cabinet", "Wine storage cabinet", "Wine temperature cabinet" }, list.Devices.Select(d => d.DeviceTypeText).OrderBy(n => n));

            var rename = new MyAppliancesChangeNameViewModel(new DeviceCloudService(_client), _online) { ApplianceName = "Kitchen" };
            var renamed = false;
            rename.NameSuccessfullyChanged += (s, e) => renamed = true;
            // Success is seen through the event and again by reading the device back from the
            // server.
            await rename.ChangeApplianceNameAsync("000100000001");
            Assert.True(renamed);
            Assert.Equal("Kitchen", (await new DeviceCloudService(_client).GetDeviceAsync("000100000001")).DeviceIdentification.DeviceName);
            Assert.True(await rename.IsDeviceConnected("000100000001"));
        }

        [Fact]
        public async Task Rename_OfflineAsksForANetworkAndACloudRefusalIsReported()
        {
            var rename = new MyAppliancesChangeNameViewModel(new DeviceCloudService(_client), _online) { ApplianceName = "Kitchen" };
            string failure = null;
            var askedForNetwork = false;
            rename.NameChangeFailed += (s, message) => failure = message;
            rename.NoActiveNetworkConnectionEvent += (s, e) => askedForNetwork = true;
            // The cloud refuses an unknown fabrication number, and the view model passes a
            // non-empty message to NameChangeFailed.
            await rename.ChangeApplianceNameAsync("unknown");
            Assert.False(string.IsNullOrEmpty(failure));
            Assert.False(await rename.IsDeviceConnected("unknown"));

            // With no network, the rename stops before any request. The server's Actions stays
            // empty for the whole test, so the refused rename recorded nothing either.
            _online.NetworkConnectionAvailable = false;
            await rename.ChangeApplianceNameAsync("000100000001");
            Assert.True(askedForNetwork);
            Assert.Empty(_cloud.Actions);
        }

        [Fact]
        public async Task Informations_ShowTheHostsRemoteAccess()
        {
            var device = await new DeviceCloudService(_client).GetDeviceAsync("000100000001");
            var informations = new MyAppliancesInformationsViewModel(new HostNetworkSettingsService(_client));
            // Init takes the device model and its gateway's host name. The remote-access row, the
            // second content item, is filled later from the host's network settings, hence
            // Eventually.
            informations.Init(device.ToModel(), "gateway-0001");
            var remoteAccess = (Torrito.Application.Base.ViewModels.ListItems.KeyValueItemViewModel)informations.Content[1];
            // The expected value is localized at run time, so it follows the active localization.
            await Eventually(() => remoteAccess.Value == "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE1__INFO".Localize());
        }

        [Fact]
        public async Task NetworkSettings_TheLoadedOnesAreValid_AnInvalidAddressKeepsTheFormInvalidWhileAnotherIsEdited()
        {
            // The gateway's settings in the cloud stand-in have no second DNS server.
            var settings = new MyAppliancesNetworkSettingsViewModel(new HostNetworkSettingsService(_client), _online);
            await settings.LoadDataAsync("gateway-0001");
            // The address comes from the gateway's settings on the server.
            Assert.Equal("127.0.0.1", settings.IpAddress);
            Assert.True(settings.IsFormValid);
            // "127.0.0" has only three parts. Editing Router afterwards must not clear the
            // address's error.
            settings.IpAddress = "127.0.0";
            settings.Router = "192.168.0.1";
            Assert.False(settings.IsFormValid);
        }

        [Fact]
        public async Task Gateways_AreListedShownAndUpdated()
        {
            var gateways = new GatewayService(new DeviceCloudService(_client), _client);
            // The list takes the app's main thread dispatcher.
            var app = Torrito.Application.Base.GlobalAppContext.Instance;
            var appDispatcher = app.MainThreadDispatcher;
            app.MainThreadDispatcher = _dispatcher;
            var updates = new UpdateAppliancesListViewModel(new DeviceRepository(_client), gateways, Badge(gateways), new TelemetryService());
            app.MainThreadDispatcher = appDispatcher;
            // The command reloads without being awaited. The wait needs both gateways listed and
            // the update button enabled, and exactly one gateway has an update.
            updates.TriggerReloadCommand.Execute(null);
            await Eventually(() => updates.Gateways.Count == 2 && updates.UpdateButtonEnabled);
            Assert.Single(updates.Gateways, g => g.UpdateAvailable);

            var detail = new GatewayDetailViewModel(gateways, Fake<IBrowserService>(), new DeviceCloudService(_client));
            await detail.LoadGateway("gateway-0001");
            // Content is grouped by section title, and rows are found by the view model's own
            // strings, so the test does not depend on the displayed text.
            var remoteAccess = detail.Content[detail.GatewayInfoTitle].OfType<GatewayKeyValueItemViewModel>().Single(i => i.Title == detail.RemoteAccessString);
            Assert.Equal(detail.RemoteAccessConnectedString, remoteAccess.Value);
            // The type row shows the type the gateway reports.
            Assert.Equal("XGW3000", detail.Content[detail.GatewayInfoTitle].OfType<GatewayKeyValueItemViewModel>().Single(i => i.Title == detail.TypeString).Value);
            // An unknown host name makes LoadGateway throw ArgumentNullException.
            await Assert.ThrowsAsync<ArgumentNullException>(() => detail.LoadGateway("unknown"));

            updates.TriggerUpdateSearchForDevices.Execute(null);
            // The update's state is read from GatewayService, not from the list.
            await Eventually(() => gateways.Gateways.Single(g => g.HostName == "gateway-0001").UpdateInProgress == GatewayUpdateStatus.InProgress);
            // The update's polling, ten seconds on, refreshes the shown list on the main thread.
            bool? onMainThread = null;
            // ??= keeps only the first notification's value. Running is true only inside
            // Dispatcher.Invoke on that thread.
            updates.Gateways.CollectionChanged += (s, e) => onMainThread ??= Dispatcher.Running.Value;
            // Up to 300 × 50 ms = 15 s, past the ten seconds. If nothing changes, onMainThread
            // stays null, and Assert.True(null) fails.
            for (var i = 0; i < 300 && onMainThread == null; i++) await Task.Delay(50);
            Assert.True(onMainThread);
        }

        [Fact]
        public async Task RegisterAppliance_RegistersTheUnregisteredOneAndRefusesItTwice()
        {
            var sap = new SAPHostRegistrationService(_client);
            var unregistered = new UnregisteredAppliancesListViewModel(sap, _dispatcher);
            await unregistered.GetUnregisteredDevices();
            // The server holds exactly one unregistered appliance.
            Assert.Equal("000200000002", unregistered.Devices.Single().FabricationNumber);

            var register = new RegisterApplianceViewModel(_online, sap, Badge(new GatewayService(new DeviceCloudService(_client), _client)))
            {
                FabricationNumber = "000200000002"
            };
            bool? moreDevices = null;
            string failure = null;
            register.ApplianceRegisteredSuccessfully += (s, more) => moreDevices = more;
            register.ApplianceRegisterFailed += (s, message) => failure = message;
            // Without a date of purchase the success event is not raised, so moreDevices stays
            // null.
            await register.RegisterApplianceAsync();
            Assert.Null(moreDevices);
            register.DateOfPurchase = new DateTime(2020, 5, 1);
            await register.RegisterApplianceAsync();
            Assert.False(moreDevices);
            // The second registration of the same number fails with a non-empty message.
            await register.RegisterApplianceAsync();
            Assert.False(string.IsNullOrEmpty(failure));
        }

        [Fact]
        public async Task ChangePassword_ValidatesAndChangesItInTheCloud()
        {
            var login = new LoginService(_client, _session);
            // A short new password with a wrong old one leaves CanChangePassword false.
            var change = new ChangePasswordViewModel(login, _online) { NewPassword = "short", OldPassword = "wrong" };
            Assert.False(change.CanChangePassword);
            string failure = null;
            var changed = false;
            change.ChangePasswordFailed += (s, message) => failure = message;
            change.ChangePasswordSuccessful += (s, e) => changed = true;
            change.NewPassword = "Better2pass4";
            // The new password is now acceptable, but the wrong old password still ends in a
            // failure message.
            await change.ChangePasswordAsync();
            Assert.False(string.IsNullOrEmpty(failure));

            change.OldPassword = "secret";
            await change.ChangePasswordAsync();
            Assert.True(changed);
            // The login does not throw, which shows the server stored the new password.
            await login.LoginAsync("user@example.com", "Better2pass4");
        }

        [Fact]
        public async Task ShowroomMode_IsToggledAndChecksTheCustomersPassword()
        {
            var settings = new Settings();
            var gateways = new GatewayService(new DeviceCloudService(_client), _client);
            // The nulls fill dependencies the overview does not use in these steps.
            var overview = new SettingsOverviewViewModel(settings, null, new LoginService(_client, _session), null, _online, null, null, null,
                _session, new SAPHostRegistrationService(_client), gateways, null, Badge(gateways), _dispatcher, new TelemetryService());
            await overview.LoadDataAsync();
            var toggle = overview.MenuItems.SelectMany(s => s.Value).OfType<MenuItemToggleViewModel>().Single(t => t.SettingItem == SettingItem.ShowroomMode);
            // Executing the toggle with true sets ShowroomModeEnabled on the Settings double.
            toggle.ToggleCommand.Execute(true);
            Assert.True(settings.ShowroomModeEnabled);
            // The badge reads "1", matching the single unregistered appliance on the server.
            Assert.Contains(overview.MenuItems.SelectMany(s => s.Value), i => i.SettingItem == SettingItem.RegisterAppliance && ((MenuItemBadgeViewModel)i).BadgeText == "1");

            // The locale is set before the countries repository is built on the session.
            _session.Locale = "de-DE";
            var countries = new CountryDetailsRepository(_client, _session);
            var alert = new ShowroomModeAlertViewModel(new UserAccountDataService(_client), Fake<Torrito.Application.Base.Services.Interfaces.IUserAccountLayoutService>(), countries, Fake<IPlatformHelper>());
            var offline = false;
            alert.NoInternetConnection += (s, message) => offline = true;
            Assert.True(await alert.CheckCustomerLogin("secret"));
            Assert.False(await alert.CheckCustomerLogin("wrong"));
            // Once the server is stopped, the check cannot reach it, so it raises
            // NoInternetConnection and returns false.
            _cloud.Dispose();
            Assert.False(await alert.CheckCustomerLogin("secret"));
            Assert.True(offline);
        }

        /// <summary>
        /// DispatchProxy.Create needs T to be an interface; each call makes a new proxy.
        /// </summary>
        private static T Fake<T>() where T : class => DispatchProxy.Create<T, FakeProxy>();

        public class FakeProxy : DispatchProxy
        {
            /// <summary>
            /// A value-type return gets its default (false, 0). Void and reference returns, Tasks
            /// included, give null.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) =>
                method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }

        internal class Online : IConnectivity
        {
            /// <summary>
            /// The property is writable so tests can simulate losing the network.
            /// </summary>
            public bool NetworkConnectionAvailable { get; set; } = true;
        }

        internal class Dispatcher : IMainThreadDispatcher
        {
            /// <summary>Whether the thread runs an action given to a dispatcher (the main thread's work).</summary>
            internal static readonly System.Threading.ThreadLocal<bool> Running = new System.Threading.ThreadLocal<bool>();

            public void Invoke(Action action)
            {
                // The previous value is restored in finally, so nested calls keep true and an
                // exception still resets the flag.
                var running = Running.Value;
                Running.Value = true;
                try { action(); }
                finally { Running.Value = running; }
            }
        }

        internal class Settings : ISettingsService
        {
            public bool ShowDemoMode { get; set; }
            public bool CookmodeEnabled { get; set; }
            /// <summary>
            /// Nullable, and starts as null until the toggle sets it.
            /// </summary>
            public bool? ShowroomModeEnabled { get; set; }
        }
    }
}
