using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Jint;
using NJsonSchema;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.IO.SpecificationWriter;
using Torrito.Core.ApplianceSpecification.Reader;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST.Mocks;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Protocols.Utils;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// The shipped dishwasher specification (Resources/T7_P0.json): loaded, read and written
    /// through the cloud and DOP2 strategies, its conditions run in Jint.
    /// </summary>
    public class ApplianceSpecificationTests
    {
        private readonly Device _device = new Device
        {
            FabricationNumber = "000200000002",
            DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.Dishwasher, ProtocolVersion = ProtocolVersionEnum.DOP2_HDR },
            DeviceState = new DeviceState { Status = StatusEnum.PROGRAMMED, ProgramId = 5 }
        };

        private readonly ApplianceRestClient _rest = new ApplianceRestClient();

        [Fact]
        public async Task Specification_IsFoundForTheDeviceAndValidAgainstItsSchema()
        {
            var spec = new AppSpecRepository().GetFor(_device);
            Assert.Equal(2, spec.DeviceFunctions.Variables.Count);
            Assert.Equal("/DOP2/2/1589", spec.DeviceFunctions.Actions[ActionName.changeProgrammAction].Write[0].RestActions[0].Resource);

            var schema = await JsonSchema.FromJsonAsync(new ApplianceSpecificationSchema().ToString());
            using (var reader = new StreamReader(typeof(AppSpecRepository).Assembly.GetManifestResourceStream("T7_P0")))
                Assert.Empty(schema.Validate(reader.ReadToEnd()));
            Assert.NotEmpty(schema.Validate("{\"deviceFunctions\":{\"variables\":[{\"variableName\":\"noSuchVar\"}]}}"));

            var hob = new Device { FabricationNumber = "x", DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.Hobs } };
            Assert.Throws<InvalidOperationException>(() => new AppSpecRepository().GetFor(hob));
        }

        [Fact]
        public async Task Values_AreReadThroughBothStrategies_AndFeedTheScripts()
        {
            var phase = new Dop2Object(new List<Dop2Attribute> { new Dop2_U16(1, 9), new Dop2_U16(2, 0) });
            _rest.Dop2["Devices/000200000002/DOP2/2/1586"] = new Dop2Message<Dop2Object>(
                new List<Dop2Instance<Dop2Object>> { new Dop2Instance<Dop2Object>(1, 1, phase) }, 2, 1586).GetAsByte();
            var spec = new AppSpecRepository().GetFor(_device);

            var values = await new SpecificationResourceReader(spec, _rest).ReadData(_device);

            Assert.Equal((ushort)5, ((DomainProperty<ushort>)values[VariableName.programIdVar]).Value);
            Assert.Equal((ushort)0, ((DomainProperty<ushort>)values[VariableName.programPhaseVar]).Value);
            var engine = new Engine();
            engine.SetAppSpecVars(values);
            Assert.True(engine.Execute(spec.DeviceFunctions.Actions[ActionName.processStartAction].Write[0].Condition).GetCompletionValue().AsBoolean());
        }

        [Fact]
        public async Task Actions_AreWrittenThroughBothStrategies()
        {
            var actions = new AppSpecRepository().GetFor(_device).DeviceFunctions.Actions;
            var start = new DomainProperty<bool> { RestActions = actions[ActionName.processStartAction].Write[0].RestActions };
            var change = new DomainProperty<ushort> { RestActions = actions[ActionName.changeProgrammAction].Write[0].RestActions };

            await new ApplianceSpecificationWriter(_rest).WriteAsync(_device, new Dictionary<IDomainProperty, Dictionary<ParameterName, object>>
            {
                { start, new Dictionary<ParameterName, object>() },
                { change, new Dictionary<ParameterName, object> { { ParameterName.ProgId, 18 } } }
            });

            Assert.Equal(new[]
            {
                "Devices/000200000002/State/ {\"ProcessAction\":1}",
                "Devices/000200000002/DOP2/2/1589 {\"Payload\":\"00010012\"}"
            }, _rest.Puts);
            await Assert.ThrowsAsync<ArgumentException>(() => new ApplianceSpecificationWriter(_rest).WriteAsync(_device,
                new Dictionary<IDomainProperty, Dictionary<ParameterName, object>> { { change, new Dictionary<ParameterName, object>() } }));
        }

        /// <summary>The appliance behind the cloud: DOP2 objects it holds, and the writes it got.</summary>
        private class ApplianceRestClient : BaseRestClientMock
        {
            public Dictionary<string, byte[]> Dop2 { get; } = new Dictionary<string, byte[]>();
            public List<string> Puts { get; } = new List<string>();

            public override Task<RestResponse> GetAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
                bool callerHandlesUnauthorized = false, CancellationToken ct = default) =>
                Task.FromResult(new RestResponse(200, Dop2[resourceURI]));

            public override Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
                bool callerHandlesUnauthorized = false, CancellationToken ct = default)
            {
                Puts.Add(resourceURI + " " + content);
                return Task.FromResult(new RestResponse(204, string.Empty));
            }
        }
    }
}
