/*
 * Runs the app's cloud client against an in-process CloudServer. Each test builds a RestClient
 * whose environment points at the server's BaseUrl and whose session is the in-memory Session
 * below. It logs in through LoginService, so the token lands in that session, then calls the
 * account, device, DOP and gateway services and checks the answers. xUnit creates a new class
 * instance per test, so every test gets its own server and session, and Dispose stops that server.
 * The last test runs the gateway service on the gateway-update mock clients instead of the server.
 * StandInData hands the server's embedded data to other test classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.Mocks.Mocks;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Exceptions;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.GatewayUpdate;
using Torrito.Core.PlatformDependent.Interfaces;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// The cloud client against the cloud stand-in (stubs/Cloud), started on a free loopback port.
    /// </summary>
    public class CloudTests : IDisposable
    {
        /// <summary>
        /// A new server per test instance, so a program stopped or a message written in one test
        /// never reaches the next.
        /// </summary>
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer();
        private readonly Session _session = new Session();
        private readonly RestClient _client;

        public CloudTests()
        {
            // The client and the login share one Session: LoginService saves the token into it,
            // and later calls go out with it, so calls made before LoginAsync carry no token.
            _client = new RestClient(new EnvironmentService(_session, _cloud.BaseUrl), _session);
        }

        public void Dispose() => _cloud.Dispose();

        /// <summary>
        /// Credentials the server accepts; the same email with "wrong" as password is refused in
        /// the error test.
        /// </summary>
        private async Task LoginAsync() => await new LoginService(_client, _session).LoginAsync("user@example.com", "secret");

        [Fact]
        public async Task Login_SavesTheSessionAndOpensTheAccount()
        {
            // Before any login the profile request is answered with an error status, which
            // surfaces as RestResponseException.
            await Assert.ThrowsAsync<RestResponseException>(() => new UserAccountDataService(_client).GetCustomerProfileAsync());
            await LoginAsync();
            Assert.True(_session.SessionExists);
            Assert.Equal("Alex", (await new UserAccountDataService(_client).GetCustomerProfileAsync()).FirstName);
        }

        [Fact]
        public async Task Errors_ReachTheCallerAsTheExceptionsItCatches()
        {
            // A refused login is a RestResponseException, which is also a CloudException, and it
            // leaves no session saved.
            var refused = await Assert.ThrowsAsync<RestResponseException>(() => new LoginService(_client, _session).LoginAsync("user@example.com", "wrong"));
            Assert.IsAssignableFrom<CloudException>(refused);
            Assert.False(_session.SessionExists);
            await LoginAsync();
            // A logged-in rename of an unknown device fails with a response error; once the server
            // is disposed, a call fails with NetworkCommunicationException instead, so a caller
            // can tell a refused request from an unreachable cloud.
            await Assert.ThrowsAsync<RestResponseException>(() => new DeviceCloudService(_client).ChangeDeviceNameAsync("x", "unknown"));
            _cloud.Dispose();
            await Assert.ThrowsAsync<NetworkCommunicationException>(() => new DeviceCloudService(_client).GetHostsAsync());
        }

        [Fact]
        public async Task DeviceList_IsReadIntoTheRepositoryAndObserved()
        {
            await LoginAsync();
            var repository = new DeviceRepository(_client);
            var added = new List<ManagedDevice>();
            // A notification without ChangedItems adds nothing; the 23 items collected afterwards
            // show that each device arrived as one addition.
            repository.AddObserver((s, e) => added.AddRange(e.ChangedItems ?? new List<ManagedDevice>()));
            await repository.ForceDeviceUpdateAsync();
            // Identifiers are sorted before the comparison, so the order in which the repository
            // keeps its devices does not matter.
            Assert.Equal(new[] { "000100000001", "000200000002", "000300000003", "000700000007", "001200000012", "001300000013", "001400000014", "001500000015", "001700000017", "001800000018", "001900000019", "002000000020", "002100000021", "002400000024", "002500000025", "002700000027", "003100000031", "003200000032", "003300000033", "003400000034", "0044A0000008", "0044A0000012", "004500000045" }, repository.ManagedDevices.Select(m => m.Identifier).OrderBy(i => i));
            Assert.Equal(23, added.Count);
        }

        [Fact]
        public async Task DeviceState_IsReadAndAStopActionEndsTheProgram()
        {
            await LoginAsync();
            var dto = await new DeviceCloudService(_client).GetDeviceAsync("002400000024");
            var device = dto.ToModel();
            // The DTO keeps the raw status number 5; ToModel turns it into StatusEnum.RUNNING and
            // exposes the remaining time as a 45-minute TimeSpan.
            Assert.Equal(5, dto.DeviceState.Status);
            Assert.Equal(StatusEnum.RUNNING, device.DeviceState.Status);
            Assert.Equal(TimeSpan.FromMinutes(45), device.DeviceState.RemainingTime);
            // Unlike the rename in the error test, reading an unknown device gives null rather
            // than an exception.
            Assert.Null(await new DeviceCloudService(_client).GetDeviceAsync("unknown"));

            var repository = new DeviceRepository(_client);
            await repository.ForceDeviceUpdateAsync();
            var changed = new List<string>();
            // The per-device observer is registered after the first forced update, so what it
            // records comes from the stop action; the second update reports the Device property
            // and the status END_PROGRAMMED.
            repository.AddObserver(device.FabricationNumber, (s, e) => changed.Add(e.PropertyName));
            await new DeviceActionService(_client).ExecuteDeviceAction(device, DeviceActionService.DeviceAction.Stop);
            await repository.ForceDeviceUpdateAsync();
            Assert.Contains("Device", changed);
            Assert.Equal(StatusEnum.END_PROGRAMMED, repository.GetManagedDevice(device.FabricationNumber).Device.DeviceState.Status);
        }

        [Fact]
        public async Task DopMessages_WrittenToADeviceAreReadBack()
        {
            await LoginAsync();
            var device = new Torrito.Core.Cloud.DataModels.Device.Device { FabricationNumber = "000100000001" };
            var dop2 = new Torrito.Core.Cloud.Dop2.Dop2Client(_client);
            // A DOP2 message is addressed by the ids "2" and "1586"; reading it back with "0" and
            // "1" added returns exactly the four bytes written.
            Assert.Equal(200, (int)(await dop2.WriteMessageAsync(device, "2", "1586", new byte[] { 0, 4, 0, 2 })).StatusCode);
            Assert.Equal(new byte[] { 0, 4, 0, 2 }, (await dop2.GetInstanceAsync(device, "2", "1586", "0", "1")).RawBody);
            var dop1 = new Torrito.Core.CloudConnection.Dop1Client(_client);
            // DOP1 addresses a message by a single id. The read-back Response holds the written
            // hex after leading zeros, and an id never written ("8600") is answered with an error.
            await dop1.WriteMessageAsync(device, "8601", "0a0b", true);
            Assert.Contains("\"Response\":\"000000000a0b\"", (await dop1.GetMessageAsync(device, "8601")).Body);
            await Assert.ThrowsAsync<RestResponseException>(() => dop1.GetMessageAsync(device, "8600"));
        }

        [Fact]
        public async Task Gateways_AreListedWithFirmwareAndUpdated()
        {
            await LoginAsync();
            var service = new GatewayService(new DeviceCloudService(_client), _client);
            // Two gateways are listed; the one named gateway-0001 is an XGW3000 with an update
            // available and one device attached.
            var gateways = await service.GetGatewaysAsync();
            var gateway = gateways.Single(g => g.HostName == "gateway-0001");
            Assert.Equal(2, gateways.Count);
            Assert.True(gateway.IsUpdateAvailable);
            Assert.Equal(GatewayType.XGW3000, gateway.Type);
            Assert.Single(gateway.Devices);
            // After UpdateGateways, gateway-0001 is marked InProgress in service.Gateways while
            // wifi-0002 stays NotStarted.
            await service.UpdateGateways();
            Assert.Equal(GatewayUpdateStatus.InProgress, service.Gateways.Single(g => g.HostName == "gateway-0001").UpdateInProgress);
            Assert.Equal(GatewayUpdateStatus.NotStarted, service.Gateways.Single(g => g.HostName == "wifi-0002").UpdateInProgress);
        }

        [Fact]
        public async Task GatewayUpdateMocks_ServeTheGatewayUpdateFromTheirData()
        {
            // No login is needed here. The gateway returned by GetGatewaysAsync is the same object
            // whose UpdateInProgress changes, so the service updates its entries in place.
            var mockClient = new GatewayUpdateRestClientMock();
            var service = new GatewayService(new GatewayUpdateDeviceCloudServiceMock(mockClient), mockClient);
            var gateway = (await service.GetGatewaysAsync()).Single();
            Assert.Equal("1.0.0", gateway.FirmwareVersion);
            Assert.True(gateway.IsUpdateAvailable);
            await service.UpdateGateways(false);
            Assert.Equal(GatewayUpdateStatus.InProgress, gateway.UpdateInProgress);
        }

        /// <summary>The session the app keeps, in memory; the test classes share it.</summary>
        /// <summary>The cloud stand-in's data, for a test to change before it starts a stand-in with it.</summary>
        internal static JObject StandInData()
        {
            // Each call parses the embedded Cloud.data.json afresh, so every caller gets its own
            // JObject and may change it without affecting others.
            using (var stream = typeof(global::Cloud.CloudServer).Assembly.GetManifestResourceStream("Cloud.data.json"))
                return JObject.Parse(new StreamReader(stream).ReadToEnd());
        }

        /// <summary>
        /// A session exists exactly while AppToken is non-null. DeleteSession clears only the
        /// token, SaveSession ignores the language code, RefreshAppToken replaces only the token,
        /// and LastAppTokenRefresh is always 0.
        /// </summary>
        internal class Session : ISessionStore
        {
            public void SaveSession(string email, string appToken, string appTokenValidity, string languageCode)
            {
                Email = email;
                AppToken = appToken;
                AppTokenValidity = appTokenValidity;
            }

            public void RefreshAppToken(string appToken, string appTokenValidity) => AppToken = appToken;
            public void DeleteSession() => AppToken = null;
            public bool SessionExists => AppToken != null;
            public string Email { get; private set; }
            public string AppToken { get; private set; }
            public string AppTokenValidity { get; private set; }
            public long LastAppTokenRefresh => 0;
            public string Locale { get; set; }
            public string UserCloudStage { get; set; }
            public string ForeignOrderContactData { get; set; }
            public string PushToken { get; set; }
            public bool PushTokenIsSynchronized { get; set; }
        }
    }
}
