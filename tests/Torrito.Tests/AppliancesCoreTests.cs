/*
 * Runs AppliancesConnections against the local cloud server with the dishwasher's shipped
 * specification, and checks the visible fields of G7000 dishwasher models. ConnectAsync edits the
 * server's data so one device is a dishwasher (type 7) with program 3. It then writes that
 * device's program phase as a DOP2 object and clears the server's action log. ObserveAsync waits
 * until the service has evaluated the model. Each write the service sends lands in _cloud.Actions
 * as "PUT uri content", and the tests compare those strings; phase 0 lets the start run, phase 2
 * does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Appliances.Model.Appliances.T7DishWasher.G7000;
using Torrito.Core.Appliances.Model.T7DishWasher.G7000;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Core.Protocols.Utils;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 007: the appliance service over the cloud stand-in (stubs/Cloud), with the shipped
    /// dishwasher specification: start needs a program (programIdVar > 0) and program phase 0.
    /// </summary>
    public class AppliancesCoreTests : IDisposable
    {
        /// <summary>
        /// The device ConnectAsync turns into a dishwasher. Its number appears in every State and
        /// DOP2 URI asserted below.
        /// </summary>
        private const string Dishwasher = "000200000002";
        /// <summary>
        /// Made by ConnectAsync, so a test that never connects leaves it null. Dispose allows for
        /// that with its null-conditional call.
        /// </summary>
        private global::Cloud.CloudServer _cloud;
        /// <summary>
        /// The session is shared by the environment service, the REST client and the login of each
        /// test.
        /// </summary>
        private readonly CloudTests.Session _session = new CloudTests.Session();

        /// <summary>
        /// Stops the server started by ConnectAsync, if there is one.
        /// </summary>
        public void Dispose() => _cloud?.Dispose();

        /// <summary>The stand-in's data with the dishwasher's type and program set, its phase in DOP2 1586.</summary>
        private async Task<IAppliancesConnections> ConnectAsync(ushort programPhase)
        {
            // The server's default data as JSON, edited before the server is started with it.
            var data = CloudTests.StandInData();
            var dishwasher = data["devices"][Dishwasher];
            // DeviceType 7 is the dishwasher type, whose specification by the T{type}_P0 naming is
            // T7_P0.
            dishwasher["DeviceIdentification"]["DeviceType"] = 7;
            // ProgramId 3 makes programIdVar greater than 0, the first half of the start
            // condition.
            dishwasher["DeviceState"]["ProgramId"] = 3;
            // The server starts only now, with the edited data.
            _cloud = new global::Cloud.CloudServer(0, data.ToString());

            // The REST client is built on the session and the server's URL. The sign-in below
            // fills the session the client sends with.
            var client = new RestClient(new EnvironmentService(_session, _cloud.BaseUrl), _session);
            await new LoginService(client, _session).LoginAsync("user@example.com", "secret");
            // Attribute 2 carries the phase passed in. The start condition needs it to be 0, so 0
            // allows the start and 2 does not.
            var phase = new Dop2Object(new List<Dop2Attribute> { new Dop2_U16(1, 9), new Dop2_U16(2, programPhase) });
            // The phase is written through the same DOP2 client type the app uses, under unit 2,
            // object 1586, from where the specification reads it.
            await new Torrito.Core.Cloud.Dop2.Dop2Client(client).WriteMessageAsync(new Torrito.Core.Cloud.DataModels.Device.Device { FabricationNumber = Dishwasher }, "2", "1586",
                new Dop2Message<Dop2Object>(new List<Dop2Instance<Dop2Object>> { new Dop2Instance<Dop2Object>(1, 1, phase) }, 2, 1586).GetAsByte());
            // The setup write is logged like any action the app sends. Clearing the log leaves
            // only the actions the tests themselves cause.
            _cloud.Actions.Clear();

            // The repository is filled with the edited devices before the connections are made
            // over it.
            var repository = new DeviceRepository(client);
            await repository.ForceDeviceUpdateAsync();
            // CloudDeviceConnectionFactoryProxy makes the device connections, so reads and writes
            // go through the signed-in client.
            return new AppliancesConnections(repository, client, new CloudDeviceConnectionFactoryProxy());
        }

        /// <summary>Observes the dishwasher's model and waits until the service has evaluated it (actions, then properties).</summary>
        private static async Task<G7000ApplianceModel> ObserveAsync(IAppliancesConnections connections)
        {
            // The semaphore starts at 0, so the wait below blocks until the handler releases it
            // once.
            var evaluated = new SemaphoreSlim(0);
            // Observing the device is what makes the service evaluate its model and raise property
            // changes.
            connections.Observe<G7000ApplianceModel>(Dishwasher, (s, e) =>
            {
                // Per the summary, actions are evaluated before properties. So once ProgramId
                // changes, the start and stop visibility is already set.
                if (e.PropertyName == nameof(AppliancePropertyType.ProgramId)) evaluated.Release();
            });
            // Waits at most 20 seconds. A false result fails the test instead of letting it hang.
            Assert.True(await evaluated.WaitAsync(TimeSpan.FromSeconds(20)));
            // The model is fetched after the wait, so it already carries the evaluated values.
            return connections.GetApplianceModel<G7000ApplianceModel>(Dishwasher);
        }

        [Fact]
        public async Task ObservedAppliance_IsCachedWithItsProperties_AndStartsAndChangesProgramThroughTheCloud()
        {
            var connections = await ConnectAsync(programPhase: 0);
            var model = await ObserveAsync(connections);

            // 3 is the ProgramId written into the server's data, read back as a long.
            Assert.Equal(3L, model.ProgramId.Value);
            // With program 3 and phase 0 the start condition holds, so the start is visible.
            Assert.True(model.StartAction.IsVisible);
            // Single fails the test unless the start is the only active action.
            var start = connections.GetActiveActions(Dishwasher).Single();
            Assert.Equal(ApplianceActionType.Start, start.ApplianceActionType);

            // As the detail screens send it (BaseDeviceDetailsViewModel.SendWriteRequest).
            await connections.ExecuteActionAsync(Dishwasher, start, new Dictionary<ParameterName, object>());
            // A program change with ProgId 5. It is not taken from GetActiveActions; it is built
            // as the detail screens build it.
            await connections.ExecuteActionAsync(Dishwasher, new ApplianceAction { ApplianceActionType = ApplianceActionType.ChangeProgramm },
                new Dictionary<ParameterName, object> { { ParameterName.ProgId, 5 } });
            // The start is logged first because the two calls are awaited in that order.
            Assert.Equal("PUT Devices/" + Dishwasher + "/State {\"ProcessAction\":1}", _cloud.Actions[0]);
            Assert.StartsWith("PUT Devices/" + Dishwasher + "/DOP2/2/1589 ", _cloud.Actions[1]);
            // ProgId 5 appears as 0005 after 0001 in the DOP2 payload, as ProgId 18 appears as
            // 0012 in the specification test.
            Assert.Contains("00010005", _cloud.Actions[1]);

            // One handler observing both dishwashers is registered for each, and removed from each alone.
            var evaluated = new Dictionary<string, SemaphoreSlim> { { Dishwasher, new SemaphoreSlim(0) }, { "000700000007", new SemaphoreSlim(0) } };
            // One handler instance serves both devices. The sender is the Appliance whose property
            // changed, and its Identifier picks which semaphore to release.
            PropertyChangedEventHandler handler = (s, e) =>
            {
                if (e.PropertyName == nameof(AppliancePropertyType.ProgramId)) evaluated[((Torrito.Core.Appliances.Appliance)s).Identifier].Release();
            };
            // The devices are observed one at a time, and each is waited on before the next is
            // observed.
            foreach (var identifier in evaluated.Keys)
            {
                // 000700000007 is the other dishwasher in the server's data. Its release arrives
                // through the same handler instance.
                connections.Observe<G7000ApplianceModel>(identifier, handler);
                Assert.True(await evaluated[identifier].WaitAsync(TimeSpan.FromSeconds(20)), identifier);
            }
            // RemoveObserver takes the identifier, so the handler stays registered for the other
            // device.
            connections.RemoveObserver(Dishwasher, handler);
            Assert.False(connections.IsObserved(Dishwasher, handler));
            // The handler must still be registered for 000700000007.
            Assert.True(connections.IsObserved("000700000007", handler));
        }

        [Fact]
        public async Task StartIsRefused_WhileTheProgramRuns_AndStopIsSent()
        {
            // Phase 2 means the program is running, so the second half of the start condition
            // fails.
            var connections = await ConnectAsync(programPhase: 2);
            var model = await ObserveAsync(connections);

            // The start condition fails, so the start is hidden.
            Assert.False(model.StartAction.IsVisible);
            // Even called directly, without looking at the visibility, the Start sends nothing,
            // and the log stays empty.
            await connections.ExecuteActionAsync(Dishwasher, new ApplianceAction { ApplianceActionType = ApplianceActionType.Start }, new Dictionary<ParameterName, object>());
            Assert.Empty(_cloud.Actions);

            // While the program runs, the stop is the only active action.
            var stop = connections.GetActiveActions(Dishwasher).Single();
            Assert.Equal(ApplianceActionType.Stop, stop.ApplianceActionType);
            await connections.ExecuteActionAsync(Dishwasher, stop, new Dictionary<ParameterName, object>());
            // The stop goes out as a State PUT with ProcessAction 2, and it is the only action
            // logged.
            Assert.Equal("PUT Devices/" + Dishwasher + "/State {\"ProcessAction\":2}", _cloud.Actions.Single());
        }

        [Fact]
        public void DishwasherModels_ShowTheFieldsOfTheirState_WithMobileControlOffOrOn()
        {
            // The model is built directly, with no connection, so only the properties set here
            // feed IsMobileControllable and GetVisibleFields.
            var model = new G7000AutostartNewRinsePlanModel
            {
                State = new ApplianceProperty<StatusEnum> { Value = StatusEnum.PROGRAMMED_WAITING_TO_START },
                MobileControlActive = new ApplianceProperty<bool> { IsVisible = true, Value = false }
            };

            // MobileControlActive is visible but false, so the model is not mobile controllable.
            Assert.False(model.IsMobileControllable());
            // While waiting to start with mobile control off, the fields shown are the actual
            // phase and the remaining time.
            Assert.Equal(new[] { Field.ActualPhase, Field.RemainingTime }, model.GetVisibleFields());

            // Once the program has ended, the start and end time and the duration are shown.
            var finished = new G7000ApplianceModel { State = new ApplianceProperty<StatusEnum> { Value = StatusEnum.END_PROGRAMMED } };
            Assert.Equal(new[] { Field.StartEndTime, Field.Duration }, finished.GetVisibleFields());

            // Mobile control on, with eco start visible: the start options are listed once.
            var mobile = new G7000ApplianceModel
            {
                State = new ApplianceProperty<StatusEnum> { Value = StatusEnum.IDLE },
                MobileControlActive = new ApplianceProperty<bool> { IsVisible = true, Value = true },
                EcoStartAvailable = new ApplianceProperty<bool> { IsVisible = true }
            };
            // With mobile control on and eco start visible, StartOptions comes first and is listed
            // once, ahead of the time fields.
            Assert.Equal(new[] { Field.StartOptions, Field.StartEndTime, Field.Duration }, mobile.GetVisibleFields());
        }
    }
}
