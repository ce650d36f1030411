/*
 * Checks the appliance specifications shipped as manifest resources of the Core assembly, and the
 * code that reads, writes and evaluates them. The first test validates every shipped resource
 * against the specification schema and reads values for each device the local cloud server lists.
 * The other tests use the dishwasher's specification against ApplianceRestClient, which serves
 * DOP2 bytes from a dictionary and records each PUT as "uri content". Values are read through
 * SpecificationResourceReader, actions are written through ApplianceSpecificationWriter, and a
 * start condition runs in a Jint engine fed with the read values. The last test edits the T14_P0
 * text before mapping it, to check how a transformer's variables are collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jint;
using Newtonsoft.Json;
using NJsonSchema;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.IO.SpecificationWriter;
using Torrito.Core.ApplianceSpecification.Reader;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Mocks;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Core.Protocols.Utils;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// The shipped specifications (Resources/T*_P0.json): each valid against the schema and read
    /// for a device of its type from the cloud stand-in; the dishwasher's read and written through
    /// the cloud and DOP2 strategies, its conditions run in Jint.
    /// </summary>
    public class ApplianceSpecificationTests
    {
        /// <summary>
        /// The dishwasher used by the DOP2 and write tests. Its fabrication number forms every URI
        /// asserted below ("Devices/000200000002/..."), and ProgramId 5 is the value programIdVar
        /// must read back.
        /// </summary>
        private readonly Device _device = new Device
        {
            FabricationNumber = "000200000002",
            DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.Dishwasher, ProtocolVersion = ProtocolVersionEnum.DOP2_HDR },
            DeviceState = new DeviceState { Status = StatusEnum.PROGRAMMED, ProgramId = 5 }
        };

        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own client. The
        /// Dop2 entries stored and the Puts recorded by one test never reach another.
        /// </summary>
        private readonly ApplianceRestClient _rest = new ApplianceRestClient();

        [Fact]
        public async Task EverySpecification_IsValid_AndReadsTheValuesOfADeviceOfItsType()
        {
            // The schema is built from the text of ApplianceSpecificationSchema. The shipped files
            // are therefore checked against the schema the library itself carries.
            var schema = await JsonSchema.FromJsonAsync(new ApplianceSpecificationSchema().ToString());
            var assembly = typeof(AppSpecRepository).Assembly;
            // Resource names starting with "T" are taken as the shipped specifications, named
            // T{type}_P0. The list is kept for the device-type comparison made later against the
            // cloud's devices.
            var shipped = assembly.GetManifestResourceNames().Where(n => n.StartsWith("T")).ToList();
            foreach (var name in shipped)
            {
                // Validate returns the errors it found, so an empty result means the file is
                // valid. The resource name is passed as the failure message, so a broken file is
                // named in the failure.
                using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                    Assert.True(!schema.Validate(reader.ReadToEnd()).Any(), name);
            }
            // A negative case, so a schema that accepted anything would fail here. A variable
            // whose name is not one the schema allows must produce at least one error.
            Assert.NotEmpty(schema.Validate("{\"deviceFunctions\":{\"variables\":[{\"variableName\":\"noSuchVar\"}]}}"));

            // The cloud server lives only for this block and stops when it is disposed. The robot
            // check after the block needs no cloud.
            using (var cloud = new global::Cloud.CloudServer())
            {
                var session = new CloudTests.Session();
                var client = new RestClient(new EnvironmentService(session, cloud.BaseUrl), session);
                // Signing in fills the session that RestClient uses for its requests, including
                // the device update below.
                await new LoginService(client, session).LoginAsync("user@example.com", "secret");
                var repository = new DeviceRepository(client);
                // ForceDeviceUpdateAsync fills ManagedDevices from the cloud. Without it the
                // device list would be empty, and the comparison below would fail against the
                // shipped names.
                await repository.ForceDeviceUpdateAsync();
                var devices = repository.ManagedDevices.Select(m => m.Device).ToList();

                // Each device type is turned into a resource name: DeviceType 7 gives "T7_P0".
                // After Distinct and sorting, the names must equal the sorted shipped list. So
                // every shipped specification has a device to read it with, and every listed type
                // has a specification.
                Assert.Equal(shipped.OrderBy(n => n), devices.Select(d => $"T{(int)d.DeviceIdentification.DeviceType}_P0").Distinct().OrderBy(n => n));
                foreach (var device in devices)
                {
                    // Each device is read over the signed-in client, so the values come from the
                    // server's data through that device type's specification.
                    var values = await AppSpecService.Instance.ReadDeviceValuesAsync(new CloudDeviceConnection(client, device));
                    // The stateVar of every specification must hold the device's Status as a
                    // ushort. This ties each file's state variable to DeviceState.Status.
                    Assert.Equal((ushort)device.DeviceState.Status, ((DomainProperty<ushort>)values[VariableName.stateVar]).Value);
                }
                var coffee = devices.Single(d => d.DeviceIdentification.DeviceType == DeviceTypeEnum.CoffeeMaker);
                var coffeeValues = await AppSpecService.Instance.ReadDeviceValuesAsync(new CloudDeviceConnection(client, coffee));
                // GetDomainValue returns an object, so Convert.ToInt32 compares it whatever
                // numeric type the property holds. 42 is the count of cups until descaling in the
                // server's data for the coffee maker.
                Assert.Equal(42, Convert.ToInt32(coffeeValues[VariableName.cupsUntilDescaleVar].GetDomainValue()));
                // GetProgramNames maps program ids to the names in the specification. Id 24002
                // must name the espresso program.
                Assert.Equal("APP__PROGRAM_ESPRESSO", coffee.GetProgramNames()[24002]);
            }

            // The robot vacuum cleaner's type has no shipped specification, so GetFor throws
            // NoSpecificationForApplianceException for it.
            var robot = new Device { FabricationNumber = "x", DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.Robot_Vacuum_Cleaner } };
            Assert.Throws<NoSpecificationForApplianceException>(() => new AppSpecRepository().GetFor(robot));
        }

        [Fact]
        public async Task Values_AreReadThroughBothStrategies_AndFeedTheScripts()
        {
            // A DOP2 object with attribute 1 set to 9 and attribute 2 set to 0. The test expects
            // programPhaseVar to read 0 below, the phase at which the start condition holds.
            var phase = new Dop2Object(new List<Dop2Attribute> { new Dop2_U16(1, 9), new Dop2_U16(2, 0) });
            // The object is stored as encoded message bytes under the URI for unit 2, object 1586.
            // GetAsync looks the URI up directly, so a read of any other URI throws
            // KeyNotFoundException.
            _rest.Dop2["Devices/000200000002/DOP2/2/1586"] = new Dop2Message<Dop2Object>(
                new List<Dop2Instance<Dop2Object>> { new Dop2Instance<Dop2Object>(1, 1, phase) }, 2, 1586).GetAsByte();
            // GetFor picks the specification by the device's type, Dishwasher here. It is the same
            // lookup that fails for the robot above.
            var spec = new AppSpecRepository().GetFor(_device);

            // ReadData returns the values keyed by variable name. The program id expected below is
            // _device's own ProgramId, and the phase is expected from the stored DOP2 bytes.
            var values = await new SpecificationResourceReader(spec, _rest).ReadData(_device);

            Assert.Equal((ushort)5, ((DomainProperty<ushort>)values[VariableName.programIdVar]).Value);
            Assert.Equal((ushort)0, ((DomainProperty<ushort>)values[VariableName.programPhaseVar]).Value);
            // Each evaluation uses a fresh Jint engine. SetAppSpecVars defines the read values as
            // script variables, so the condition's text can refer to them by name.
            var engine = new Engine();
            engine.SetAppSpecVars(values);
            // The start action's first write entry carries a script condition. With program 5 and
            // phase 0 the condition completes as true. GetCompletionValue is the value of the last
            // statement the script ran.
            Assert.True(engine.Execute(spec.DeviceFunctions.Actions[ActionName.processStartAction].Write[0].Condition).GetCompletionValue().AsBoolean());
        }

        [Fact]
        public async Task Actions_AreWrittenThroughBothStrategies_AndTheStartAsTheDeviceListFillsIt()
        {
            // The two actions come from the dishwasher's specification. They are wrapped in bare
            // DomainProperty instances below, so the writer sees only the RestActions the
            // specification gives.
            var actions = new AppSpecRepository().GetFor(_device).DeviceFunctions.Actions;
            // The start's write takes no parameters. The program change below needs a ProgId.
            var start = new DomainProperty<bool> { RestActions = actions[ActionName.processStartAction].Write[0].RestActions };
            var change = new DomainProperty<ushort> { RestActions = actions[ActionName.changeProgrammAction].Write[0].RestActions };

            // Both properties are written in one call. The start gets an empty parameter set, and
            // the program change gets ProgId 18.
            await new ApplianceSpecificationWriter(_rest).WriteAsync(_device, new Dictionary<IDomainProperty, Dictionary<ParameterName, object>>
            {
                { start, new Dictionary<ParameterName, object>() },
                { change, new Dictionary<ParameterName, object> { { ParameterName.ProgId, 18 } } }
            });

            // The start goes out as a State PUT with ProcessAction 1. The program change goes out
            // as a DOP2 PUT to 2/1589 whose payload ends in 0012, which is 18 in hexadecimal.
            Assert.Equal(new[]
            {
                "Devices/000200000002/State/ {\"ProcessAction\":1}",
                "Devices/000200000002/DOP2/2/1589 {\"Payload\":\"00010012\"}"
            }, _rest.Puts);
            // A program change without its ProgId parameter must make WriteAsync throw
            // ArgumentException.
            await Assert.ThrowsAsync<ArgumentException>(() => new ApplianceSpecificationWriter(_rest).WriteAsync(_device,
                new Dictionary<IDomainProperty, Dictionary<ParameterName, object>> { { change, new Dictionary<ParameterName, object>() } }));

            // The device list's one-tap start and stop send true and false (AppSpecWriteFormatter).
            var stop = actions[ActionName.processStopAction].Write[0].RestActions[0];
            // WriteRequest fills the action's payload parameters from the value passed in. True
            // with the start's payload gives ProcessAction 1.
            Assert.Equal("{\"ProcessAction\":1}", AppSpecWriteFormatter.WriteRequest(start.RestActions[0].Payload, start.RestActions[0].PayloadParameters, true));
            // False with the stop's payload gives ProcessAction 2. These are the values the device
            // list's one-tap stop sends.
            Assert.Equal("{\"ProcessAction\":2}", AppSpecWriteFormatter.WriteRequest(stop.Payload, stop.PayloadParameters, false));
        }

        [Fact]
        public void VariablesOfAProperty_IncludeThoseOfTheTransformerItsEnumsReferTo()
        {
            // The T14_P0 text is read and edited before it is parsed, so the repository's own copy
            // is not used.
            string json;
            // Every occurrence of the exact text "ref": "stateVar" gains a transRef to
            // numPlatesTransVar. If the resource were spaced differently, nothing would be
            // replaced and plateStepVar would be missing from the result.
            using (var reader = new StreamReader(typeof(AppSpecRepository).Assembly.GetManifestResourceStream("T14_P0")))
                json = reader.ReadToEnd().Replace("\"ref\": \"stateVar\"", "\"ref\": \"stateVar\", \"transRef\": \"numPlatesTransVar\"");
            // The edited text is deserialized into the DTO and mapped with ToModel, without going
            // through AppSpecRepository.
            var spec = JsonConvert.DeserializeObject<AppSpecDto>(json).ToModel();

            // Only stateProp is asked for. Any variable beyond stateVar can only come in through
            // the transformer the edit referred to.
            var variables = spec.GetVariableNamesForProperties(new HashSet<PropertyName> { PropertyName.stateProp });

            // The expected result is stateVar followed by plateStepVar. plateStepVar comes from
            // the transformer, and the order is asserted as well.
            Assert.Equal(new[] { VariableName.stateVar, VariableName.plateStepVar }, variables);
        }

        /// <summary>The appliance behind the cloud: DOP2 objects it holds, and the writes it got.</summary>
        private class ApplianceRestClient : BaseRestClientMock
        {
            /// <summary>
            /// DOP2 responses keyed by resource URI, as encoded bytes. A test fills this before it
            /// reads.
            /// </summary>
            public Dictionary<string, byte[]> Dop2 { get; } = new Dictionary<string, byte[]>();
            /// <summary>
            /// Each PUT as the URI, a space and the content, in call order.
            /// </summary>
            public List<string> Puts { get; } = new List<string>();

            /// <summary>
            /// Every GET answers 200 with the stored bytes. The indexer throws KeyNotFoundException
            /// for a URI that was never stored.
            /// </summary>
            public override Task<RestResponse> GetAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
                bool callerHandlesUnauthorized = false, CancellationToken ct = default) =>
                Task.FromResult(new RestResponse(200, Dop2[resourceURI]));

            public override Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
                bool callerHandlesUnauthorized = false, CancellationToken ct = default)
            {
                // The write is recorded before the answer, so the writer's calls can be compared
                // in order.
                Puts.Add(resourceURI + " " + content);
                // Answers 204 with an empty body, so the writer sees success for every PUT.
                return Task.FromResult(new RestResponse(204, string.Empty));
            }
        }
    }
}
