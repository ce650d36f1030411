/*
 * Drives the appliance screens' view models end to end, against an in-process cloud server built
 * from seeded test data and against a local HTTP listener that answers like a paired appliance.
 * StartAsync builds what most tests share. It seeds and starts the server, signs in, writes a
 * dishwasher program phase, clears the recorded requests, loads the device repository and
 * publishes these objects on the global app context. Each test then builds view models on those
 * objects and asserts what they show or which requests the server recorded in Actions. The pairing
 * test needs no cloud and talks only to the listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Appliances.Services;
using Torrito.Appliances.Services.Pairing;
using Torrito.Appliances.Services.Pairing.Cryptography;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances;
using Torrito.Application.Base.Enums;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart;
using Torrito.Core.Appliances;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Model;
using Torrito.Core.Model.Enums;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Core.Protocols.Utils;
using Torrito.Telemetry;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 001: the appliance screens' view models as the app builds them, on the cloud
    /// stand-in (stubs/Cloud).
    /// </summary>
    public class AppliancesTests : IDisposable
    {
        /// <summary>
        /// Keys into the seeded devices. StartAsync edits their entries, and the tests use them to
        /// address devices and to build the expected request paths.
        /// </summary>
        private const string Washer = "000100000001";
        private const string Dishwasher = "000200000002";
        /// <summary>
        /// Set only in StartAsync, so it stays null in the pairing test; Dispose uses ?. for that
        /// case.
        /// </summary>
        private global::Cloud.CloudServer _cloud;
        /// <summary>
        /// One session object shared by the environment service, the REST client and the login
        /// service, and published on the app context as the session store.
        /// </summary>
        private readonly CloudTests.Session _session = new CloudTests.Session();
        /// <summary>
        /// Runs main-thread work inline on the caller, so view model updates are visible to
        /// assertions without a UI loop.
        /// </summary>
        private readonly Dispatcher _dispatcher = new Dispatcher();
        /// <summary>
        /// Records each toast text, so tests can assert which messages appeared and in what order.
        /// </summary>
        private readonly Toasts _toasts = new Toasts();
        private RestClient _client;
        private DeviceRepository _repository;
        private AppliancesConnections _connections;

        public void Dispose() => _cloud?.Dispose();

        /// <summary>The stand-in's data with the appliances' types set, signed in, as the app's context holds it.</summary>
        private async Task StartAsync()
        {
            // The seed is edited before the server exists, because the server takes the whole data
            // as one JSON string when it is constructed.
            var data = CloudTests.StandInData();
            data["devices"][Washer]["DeviceIdentification"]["DeviceType"] = 1;
            data["devices"][Washer]["DeviceIdentification"]["ProtocolVersion"] = 2;
            data["devices"][Dishwasher]["DeviceIdentification"]["DeviceType"] = 7;
            data["devices"][Dishwasher]["DeviceState"]["ProgramId"] = 3;
            _cloud = new global::Cloud.CloudServer(0, data.ToString());

            _client = new RestClient(new EnvironmentService(_session, _cloud.BaseUrl), _session);
            // Signs in before any device request; the DOP write, the repository and the view
            // models all go through this client and session.
            await new LoginService(_client, _session).LoginAsync("user@example.com", "secret");
            // The dishwasher's program phase (DOP2 1586) is 0: a selected program may start.
            var phase = new Dop2Object(new List<Dop2Attribute> { new Dop2_U16(1, 9), new Dop2_U16(2, 0) });
            // The message holds one instance, (1, 1), carrying the object, and is addressed with
            // the same 2 and 1586 that appear in the request.
            await new Torrito.Core.Cloud.Dop2.Dop2Client(_client).WriteMessageAsync(new Torrito.Core.Cloud.DataModels.Device.Device { FabricationNumber = Dishwasher }, "2", "1586",
                new Dop2Message<Dop2Object>(new List<Dop2Instance<Dop2Object>> { new Dop2Instance<Dop2Object>(1, 1, phase) }, 2, 1586).GetAsByte());
            // Drops the setup write from the log, so assertions on Actions see only requests the
            // test's own view models send.
            _cloud.Actions.Clear();
            _repository = new DeviceRepository(_client);
            // Loads the device list once, so the view models built afterwards find both appliances
            // already in the repository.
            await _repository.ForceDeviceUpdateAsync();
            _connections = new AppliancesConnections(_repository, _client, new CloudDeviceConnectionFactoryProxy());

            // View models also reach services through this singleton, which outlives each test
            // instance, so every start replaces all of them.
            var context = GlobalAppContext.Instance;
            (context.MainThreadDispatcher, context.DeviceRepository, context.RestClient, context.SessionStore) = (_dispatcher, _repository, _client, _session);
            (context.AppliancesConnections, context.ToastService, context.TelemetryService) = (_connections, _toasts, new TelemetryService());
            context.SettingsService = new Settings();
        }

        private static async Task Eventually(Func<bool> condition)
        {
            // Checks every 50 ms, up to 200 times (about 10 s), then asserts once more so a
            // timeout fails on the condition's final value.
            for (var i = 0; i < 200 && !condition(); i++) await Task.Delay(50);
            Assert.True(condition());
        }

        [Fact]
        public async Task DeviceList_ShowsTheUsersAppliances_AndTheDemoAppliancesInDemoMode()
        {
            await StartAsync();
            var crypto = new CryptographyService(new CryptoProvider());
            var groups = new GroupRegisterService(crypto, new PairingRestService(_client, new PairingJsonService(), crypto, new DeviceCloudService(_client)));
            var list = new DeviceListViewModel(_dispatcher, _repository, _connections, _session, new TelemetryService(), new DeviceCloudService(_client), groups);
            list.ActivatePolling();
            // Names are sorted before comparing, so the check ignores the list's own order; the
            // assertion runs directly after ActivatePolling with no waiting.
            Assert.Equal(new[] { "Coffee maker", "Dishwasher", "Dishwasher with autostart", "Freezer", "Fridge-freezer", "Hob", "Hood", "Induction hob", "Oven", "Oven with microwave", "Refrigerator", "Semi-professional dishwasher", "Steam combination oven", "Steam oven", "Steam oven with microwave", "Tumble dryer", "Wall oven", "Warming drawer", "Washer-dryer", "Washing machine", "Wine cabinet", "Wine storage cabinet", "Wine temperature cabinet" }, list.Items.Select(item => item.DeviceNameText).OrderBy(name => name));
            // An appliance removed in the middle of the list takes only its own row.
            var listed = list.Items.Select(item => item.FabricationNumber).ToList();
            // listed.Count / 2 picks the middle row; with the 23 rows expected above, that is
            // index 11.
            await new DeviceCloudService(_client).DeleteDeviceAsync(listed[listed.Count / 2]);
            // The forced update carries the deletion to the list while it still polls; the
            // comparison keeps listed's order, so the remaining rows must keep their positions.
            await _repository.ForceDeviceUpdateAsync();
            Assert.Equal(listed.Where(n => n != listed[listed.Count / 2]), list.Items.Select(item => item.FabricationNumber));
            list.DeactivatePolling();

            // Signed out, the list stays empty unless demo mode is on; then it shows the demo appliances.
            var demo = new DeviceListViewModel(_dispatcher, new MockedDeviceRepository(), _connections, new CloudTests.Session(), new TelemetryService(), new DeviceCloudService(_client), groups);
            demo.ActivatePolling();
            Assert.Empty(demo.Items);
            // Demo mode is switched on in the shared Settings, and polling is activated again so
            // the list reads it.
            GlobalAppContext.Instance.SettingsService.ShowDemoMode = true;
            demo.ActivatePolling();
            demo.DeactivatePolling();
            // The demo items remain after DeactivatePolling, which is why they are asserted
            // afterwards.
            Assert.Equal(new[] { "Hood", "Tumble dryer", "Washing machine" }, demo.Items.Select(item => item.DeviceNameText).OrderBy(name => name));
        }

        [Fact]
        public async Task Dishwasher_DetailsLoad_AndStartGoesToTheCloud()
        {
            await StartAsync();
            // As the app opens the dishwasher: the module's locator builds the tabbed screen and its tabs.
            var context = GlobalAppContext.Instance;
            (context.DeviceAutostartService, context.Connectivity) = (new DeviceAutostartService(_client), new Online());
            // ??= keeps a helper that is already set; otherwise every call on the proxy returns a
            // default value.
            context.PlatformHelper ??= System.Reflection.DispatchProxy.Create<IPlatformHelper, NullProxy>();
            ModuleRegistry.Instance.Register(new AppliancesModule(ApplicationGestalt.Application_Pro, new List<DeviceTypeEnum>(), null, null, null));
            var screen = ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService.CreateViewModelInstance<G7000DishwasherTabViewModel>();
            // IsType fails the test unless the first tab is the appliance view model, and it
            // returns that tab typed.
            var dishwasher = Assert.IsType<G7000ApplianceViewModel>(screen.TabViewModels[0]);
            dishwasher.LoadDevice(Dishwasher);
            dishwasher.ActivatePolling();
            // ProgramId 3 comes from the DeviceState seeded in StartAsync, so reaching it shows
            // the details were read from the cloud.
            await Eventually(() => dishwasher.ProgramId == 3);

            dishwasher.StartProgramm();
            await Eventually(() => _cloud.Actions.Any());
            // Index 0 is the start request because StartAsync cleared the setup write; its body
            // must be exactly ProcessAction 1.
            Assert.Equal("PUT Devices/" + Dishwasher + "/State {\"ProcessAction\":1}", _cloud.Actions[0]);
        }

        [Fact]
        public async Task RinsePlan_IsSavedWithTheDishwashersProgram_AndDeleted()
        {
            await StartAsync();
            var autostart = new DeviceAutostartService(_client);
            var plan = new G7000RinsePlanViewModel(autostart, _dispatcher, _repository, _client, _connections, new TelemetryService(), _toasts);
            plan.LoadDevice(Dishwasher); // as the screen opens: load, observe, then the plans
            plan.ActivatePolling();
            // With null the plan is loaded or created; the second view model later passes 0 to
            // open the first stored plan.
            await plan.LoadOrCreateRinsePlan(Dishwasher, null);
            // The saved plan takes this ProgramId, so the save waits until the seeded program has
            // been read.
            await Eventually(() => plan.ProgramId == 3);
            var repetition = new G7000RepetitionViewModel { SelectedDaysOfWeek = new List<DayOfWeek> { DayOfWeek.Friday, DayOfWeek.Monday } };
            plan.RepetitionDays = repetition.SelectedDaysOfWeek;
            plan.NotificationSelectedValue = 30;
            plan.WasDelayTimePickerDragged = true; // as the screen sets it before a picked time
            // 22:00 becomes the stored start's time of day, checked below.
            plan.SelectStartTime(new TimeSpan(22, 0, 0));
            var saved = false;
            plan.RinsePlanSavedSuccessfully += (s, e) => saved = true;
            // The handler is attached before saving, so the saved flag proves the event was raised
            // during this call.
            await plan.SaveRinsePlan();

            Assert.True(saved);
            var stored = Assert.Single(await autostart.GetAutostartRinsePlansAsync(Dishwasher));
            Assert.Equal((3, new TimeSpan(22, 0, 0), 30), (stored.ProgramId, stored.Start.TimeOfDay, stored.StartDelay));
            // Selected as Friday, Monday but stored as Monday, Friday, so the save path, not the
            // selection, decides the order.
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, stored.Days);

            // A second view model with no polling, as a reopened screen, reads the plan back by
            // index and deletes it.
            var opened = new G7000RinsePlanViewModel(autostart, _dispatcher, _repository, _client, _connections, new TelemetryService(), _toasts);
            await opened.LoadOrCreateRinsePlan(Dishwasher, 0);
            Assert.Equal(30, opened.SelectedRinsePlan.StartDelay);
            await opened.DeleteRinsePlan(0);
            Assert.Empty(await autostart.GetAutostartRinsePlansAsync(Dishwasher));
        }

        [Fact]
        public async Task TwinDos_FillLevelsAreWrittenToTheWasher()
        {
            await StartAsync();
            var written = false;
            // 50 and 80 are the two fill levels; the callback only records that it ran.
            var fillLevels = new TwinDosFillLevelViewModel(_dispatcher, _client, Washer, 50, 80, true, true, "Phase 1", "Phase 2", () => written = true);
            await fillLevels.SetFillLevel();

            // One DOP write a container: 50 % (0x32) into the first, 80 % (0x50) into the second.
            Assert.Equal(new[] { "010032", "010150" }, _cloud.Actions.Select(action => (string)JObject.Parse(action.Substring(action.IndexOf('{')))["Payload"]));
            Assert.All(_cloud.Actions, action => Assert.StartsWith("PUT Devices/" + Washer + "/DOP/", action));
            Assert.True(written);
            // Exactly one toast, the view model's success text, and no other message.
            Assert.Equal(new[] { fillLevels.FillLevelSuccessText }, _toasts.Shown);
        }

        [Fact]
        public async Task DishwasherExtra_TappedBeforeTheProgrammeSelectionIsRead_SendsNothing()
        {
            await StartAsync();
            var dishwasher = new T8DishWasherViewModel(_dispatcher, _repository, _client, new TelemetryService());
            // The options popup's tap on an extra while the screen holds no programme selection yet.
            dishwasher.OptionsSelectionViewModel.SelectExtra(T8DishWasherExtrasType.DryPlus);
            // Empty because StartAsync cleared the log, and the tap, with no programme selection
            // read yet, sends no request.
            Assert.Empty(_cloud.Actions);
        }

        [Fact]
        public async Task Pairing_UpdateInformation_IsDecryptedAndItsSignatureChecked()
        {
            // 128 hex characters; the appliance encrypts with the first 64 and signs with the
            // whole string.
            var groupKey = string.Concat(Enumerable.Repeat("0123456789ABCDEF", 8));
            var crypto = new CryptographyService(new CryptoProvider());
            // using closes the listener at the end, which also ends its serving loop.
            using (var appliance = new Appliance(crypto, groupKey))
            {
                var service = new PairingRestService(null, new PairingJsonService(), crypto, null);
                // Its id matches the one the appliance writes before the signature in X-Signature.
                var group = new Torrito.Appliances.Models.Pairing.ApplianceGroup("0011223344556677", groupKey);

                var (success, update) = await service.GetUpdateInformation(appliance.Address, group);
                Assert.True(success);
                Assert.True(update.NewerVersionAvailable);

                // With Tamper set, the encrypted text no longer matches what was signed, and the
                // call must throw UnauthorizedAccessException.
                appliance.Tamper = true;
                await Assert.ThrowsAsync<UnauthorizedAccessException>(() => service.GetUpdateInformation(appliance.Address, group));
            }
        }

        /// <summary>
        /// An appliance's local REST as pairing reaches it: answers GET Update/ encrypted with the group key and signed.
        /// </summary>
        private sealed class Appliance : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();

            public Appliance(CryptographyService crypto, string groupKey)
            {
                // Binding to port 0 lets the OS pick a free loopback port; it is released at once
                // so HttpListener can take it.
                var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                port.Start();
                Address = "127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port;
                port.Stop();
                _listener.Prefixes.Add("http://" + Address + "/");
                _listener.Start();
                // Answers every request the same way, whatever the path. The loop ends when
                // Dispose closes the listener and GetContextAsync throws.
                Task.Run(async () =>
                {
                    while (true)
                    {
                    var context = await _listener.GetContextAsync();
                    var body = crypto.AddPaddingIfNeccessary("{\"NewerAvailable\":true}");
                    var date = DateTime.UtcNow.ToString("R");
                    // The signed text is status, content type, date and padded body, joined by
                    // newlines, keyed with the full group key.
                    var signature = crypto.ComputeSignature("200\napplication/vnd.torrito.v1+json\n" + date + "\n" + body, groupKey);
                    // The first 32 characters of the signature are the second argument and the
                    // first 64 of the key the first; Tamper alters only the encrypted text.
                    var encrypted = crypto.AESEncrypt(groupKey.Substring(0, 64), signature.Substring(0, 32), Tamper ? body.Replace("true", "nope") : body);
                    context.Response.ContentType = "application/vnd.torrito.v1+json";
                    // Must be the same date string that went into the signature.
                    context.Response.Headers["Date"] = date;
                    context.Response.Headers["X-Signature"] = "0011223344556677:" + signature;
                    await context.Response.OutputStream.WriteAsync(encrypted);
                    context.Response.Close();
                    }
                });
            }

            public string Address { get; }
            public bool Tamper { get; set; }

            public void Dispose() => _listener.Close();
        }

        private class Dispatcher : IMainThreadDispatcher
        {
            /// <summary>
            /// Runs the action synchronously on the calling thread.
            /// </summary>
            public void Invoke(Action action) => action();
        }

        private class Online : Torrito.Core.CloudConnection.REST.Interfaces.IConnectivity
        {
            public bool NetworkConnectionAvailable => true;
        }

        public class NullProxy : System.Reflection.DispatchProxy
        {
            /// <summary>
            /// Value types get their default, for example false for bool or 0 for int; void and
            /// reference types get null.
            /// </summary>
            protected override object Invoke(System.Reflection.MethodInfo method, object[] args) =>
                method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }

        private class Toasts : IToastService
        {
            public List<string> Shown { get; } = new List<string>();
            public void Toast(string message) => Shown.Add(message);
            /// <summary>
            /// Records demo-mode toasts as the fixed text "demo", next to ordinary messages.
            /// </summary>
            public void ShowDemoModeToast() => Shown.Add("demo");
        }

        private class Settings : ISettingsService
        {
            /// <summary>
            /// False until a test sets it; the demo-mode test flips it on the instance StartAsync
            /// placed in the context.
            /// </summary>
            public bool ShowDemoMode { get; set; }
            public bool CookmodeEnabled { get; set; }
            public bool? ShowroomModeEnabled { get; set; }
        }
    }
}
