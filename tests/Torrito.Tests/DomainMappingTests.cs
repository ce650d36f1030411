/*
 * Checks how appliance state moves between raw DOP and DOP2 bytes and the app's domain model. The
 * private DopCloud implements IRestClient: it answers every read with preset hex or DOP2 bytes and
 * records each PUT. A test hands it to a protocol factory or to a CloudDeviceConnectionFactory
 * connection, then asserts on the decoded selection or on the exact payload written. Helpers build
 * dryer, dishwasher and washer devices, as well as hex byte images with values set at given
 * offsets. The last two tests call AppSpecReadPropertyUtil.ReadValue directly, with a Jint Engine
 * holding the app-spec variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jint;
using Newtonsoft.Json.Linq;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.DomainMapping;
using Torrito.Core.DomainMapping.Selection;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.Protocols.Utils;
using Xunit;
using WM = Torrito.Core.Protocols.Dop2.Dto.WM;

namespace Torrito.Tests
{
    public class DomainMappingTests
    {
        /// <summary>Answers every DOP read with the given message and records every write.</summary>
        private class DopCloud : IRestClient
        {
            /// <summary>
            /// The hex payload every DOP read answers with while ReadHexByHeader is null.
            /// </summary>
            public string ReadHex;
            public Dictionary<string, string> ReadHexByHeader; // when set, each DOP read is answered by its request header
            /// <summary>
            /// The bytes every DOP2 read answers with while Dop2ByObject is null.
            /// </summary>
            public byte[] Dop2;
            public Dictionary<string, byte[]> Dop2ByObject; // when set, each DOP2 read is answered by its object id
            /// <summary>
            /// Each PUT in call order, with its resource and parsed JSON body; tests read Payload
            /// and WaitForResponse from it.
            /// </summary>
            public readonly List<(string Resource, JObject Body)> Writes = new List<(string, JObject)>();

            /// <summary>
            /// A resource containing /DOP2/ gets raw bytes keyed by the last path segment before
            /// any query, so ".../DOP2/2/1574?x" gives "1574". Any other resource gets a JSON
            /// Response of eight zero hex chars followed by the payload, keyed by the text after
            /// the last '/', so ".../DOP/8202" gives "8202". When a dictionary is set, every
            /// requested key must be in it; the single value is used only while the dictionary is
            /// null.
            /// </summary>
            public Task<RestResponse> GetAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
                => Task.FromResult(resourceURI.Contains("/DOP2/") ? new RestResponse(200, Dop2ByObject?[resourceURI.Split('?')[0].Split('/').Last()] ?? Dop2)
                    : new RestResponse(200, new JObject { ["Response"] = "00000000" + (ReadHexByHeader?[resourceURI.Substring(resourceURI.LastIndexOf('/') + 1)] ?? ReadHex) }.ToString()));

            /// <summary>
            /// Every PUT succeeds with status 200 and an empty body, so writes in these tests don't
            /// fail on the transport side.
            /// </summary>
            public Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
            {
                Writes.Add((resourceURI, JObject.Parse(content)));
                return Task.FromResult(new RestResponse(200, ""));
            }

            /// <summary>
            /// Only GET and PUT are answered; any other verb throws NotSupportedException.
            /// </summary>
            public Task<RestResponse> GetInsecureAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null, CancellationToken ct = default(CancellationToken)) => throw new NotSupportedException();
            public Task<RestResponse> PostAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken)) => throw new NotSupportedException();
            public Task<RestResponse> DeleteAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken)) => throw new NotSupportedException();
        }

        /// <summary>
        /// A DOP tumble dryer with a fixed fabrication number; programId is the program the cloud
        /// state reports as running, 0 when not given.
        /// </summary>
        private static Device Dryer(long programId = 0) => new Device
        {
            FabricationNumber = "000123456789",
            DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.TumbleDryer, ProtocolVersion = ProtocolVersionEnum.DOP },
            DeviceState = new DeviceState { ProgramId = programId }
        };

        /// <summary>The 56-byte TD program-selection status: program, residual moisture, extras and the offered levels.</summary>
        private static string DryerStatus(byte moisture, params byte[] offered)
        {
            // Bytes not set here stay 0, which is why, for example, ExtraShort reads as off.
            var bytes = new byte[56];
            bytes[2] = 9;                      // Programm_ID (big-endian): Baumwolle
            bytes[9] = moisture;               // RestfeuchteStufe
            bytes[17] = 1;                     // ExtraEco: Ein
            bytes[39] = (byte)offered.Length;  // number of offered levels
            // Offered levels follow from byte 40 in the given order, so DryerStatus(2, 0, 2) puts
            // 0 and 2 at bytes 40 and 41.
            Array.Copy(offered, 0, bytes, 40, offered.Length);
            // BitConverter.ToString gives "00-00-09-…"; removing the dashes leaves 112 uppercase
            // hex chars for the 56 bytes.
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        [Fact]
        public async Task TumbleDryerStateReadFromDopBytesBecomesDomainValues()
        {
            // Moisture 2 with levels 0 and 2 offered; the assertions read these as ClosetDry, and
            // as ExtraDry and ClosetDry.
            var cloud = new DopCloud { ReadHex = DryerStatus(2, 0, 2) };

            var selection = await new TumbleDryerProtocolFactory(cloud).GetProgrammSelection(Dryer());

            Assert.Equal((long)TumbleDryerProgrammId.Baumwolle, selection.Programm.Value);
            Assert.Equal(ResidualMoistureLevel.ClosetDry, selection.ResidualMoisture.Value);
            Assert.Equal(new[] { ResidualMoistureLevel.ExtraDry, ResidualMoistureLevel.ClosetDry }, selection.ResidualMoisture.PossibleValues);
            Assert.True(selection.ExtraEco.Value);
            Assert.False(selection.ExtraShort.Value);
        }

        [Fact]
        public async Task TumbleDryerUnknownMoistureLevelReadsAsNone()
        {
            // 200 matches no moisture level, and no levels are offered at all.
            var cloud = new DopCloud { ReadHex = DryerStatus(200) };

            var selection = await new TumbleDryerProtocolFactory(cloud).GetProgrammSelection(Dryer());

            Assert.Equal(ResidualMoistureLevel.None, selection.ResidualMoisture.Value);
        }

        [Fact]
        public async Task TumbleDryerProgramSelectionIsWrittenAsDopBytes()
        {
            var cloud = new DopCloud();
            var selection = new TumbleDryerProgrammSelection();
            selection.Programm.Value = (long)TumbleDryerProgrammId.Oberhemden;

            Assert.True(await new TumbleDryerProtocolFactory(cloud).SetProgrammAsync(Dryer(), selection));

            var write = Assert.Single(cloud.Writes);
            // The program selection goes to DOP 8602 and asks to wait for the device's response.
            Assert.EndsWith("/DOP/8602", write.Resource);
            // A program other than the running one goes out alone: version 1, then program 14.
            Assert.StartsWith("01000E", (string)write.Body["Payload"], StringComparison.OrdinalIgnoreCase);
            Assert.True((bool)write.Body["WaitForResponse"]);
        }

        [Fact]
        public async Task TumbleDryerProgramListKeepsEveryReportedProgramAndWritesItBackUnchanged()
        {
            var reported = new[] { TumbleDryerProgrammId.Automatik, TumbleDryerProgrammId.Kochbunt, TumbleDryerProgrammId.ZeitWarm,
                TumbleDryerProgrammId.Glaetten, TumbleDryerProgrammId.Betreiberprogramm1, TumbleDryerProgrammId.Multiartikel };
            // 81 bytes are 1 version byte plus 40 two-byte ids; the six reported ids fill slots 0
            // to 5, and the 34 zero slots are dropped from the list.
            var list = new byte[81]; // version, then 40 program ids, low byte first; 0 is "no program" and is left out
            // Id i goes to bytes 1+2i (low byte) and 2+2i (high byte).
            for (var i = 0; i < reported.Length; i++) { list[1 + 2 * i] = (byte)reported[i]; list[2 + 2 * i] = (byte)((int)reported[i] >> 8); }
            var cloud = new DopCloud { ReadHex = BitConverter.ToString(list).Replace("-", "") };
            // Here list reading and program writing go through a connection from
            // CloudDeviceConnectionFactory rather than through the protocol factory.
            var connection = CloudDeviceConnectionFactory.GetNewConnection(cloud, Dryer());

            var offered = await connection.GetProgrammIdList();
            foreach (var program in offered)
            {
                var selection = new TumbleDryerProgrammSelection();
                selection.Programm.Value = program;
                // One write per program in list order, so Writes lines up with the reported ids.
                await connection.SetProgrammAsync(selection);
            }

            Assert.Equal(reported.Select(p => (long)p), offered);
            // Payload chars 2 to 5 hold the program id high byte first: an id 0x0102, read as
            // bytes 02 01, goes out as "0102".
            Assert.Equal(reported.Select(p => ((int)p).ToString("X4")), cloud.Writes.Select(w => ((string)w.Body["Payload"]).Substring(2, 4).ToUpperInvariant()));
        }

        [Fact]
        public async Task TumbleDryerEveryMoistureLevelIsReadAndWrittenBackAsItsDeviceValue()
        {
            // Levels 0 to 6; each is read with all seven offered and then written back through a
            // second connection.
            for (byte level = 0; level <= 6; level++)
            {
                var cloud = new DopCloud { ReadHex = DryerStatus(level, 0, 1, 2, 3, 4, 5, 6) };
                var selection = await CloudDeviceConnectionFactory.GetNewConnection(cloud, Dryer()).GetProgrammAsync<TumbleDryerProgrammSelection>();
                // the running program, so the options go out with it
                await CloudDeviceConnectionFactory.GetNewConnection(cloud, Dryer(programId: 90)).SetProgrammAsync(selection);

                Assert.Equal(Enumerable.Range(0, 7).Select(l => (ResidualMoistureLevel)l), selection.ResidualMoisture.PossibleValues);
                Assert.Equal((ResidualMoistureLevel)level, selection.ResidualMoisture.Value);
                // Chars 18 and 19 are payload byte 9, the offset the level also has in the status
                // read, so a level read is written back unchanged.
                Assert.Equal(level.ToString("X2"), ((string)Assert.Single(cloud.Writes).Body["Payload"]).Substring(18, 2));
            }
        }

        [Fact]
        public async Task TumbleDryerStartTimeIsWrittenAsDopBytes()
        {
            var cloud = new DopCloud();
            var selection = new TumbleDryerProgrammSelection();
            selection.StartTime.Value = new TimeSpan(2, 30, 0);
            selection.StartTime.UserValue = selection.StartTime.Value;

            Assert.True(await new TumbleDryerProtocolFactory(cloud).SetProgrammAsync(Dryer(), selection));

            var write = Assert.Single(cloud.Writes);
            Assert.EndsWith("/DOP/1105", write.Resource);
            // Version 01, then 1E (30 minutes), then 02 (2 hours): for 2:30 the minutes byte comes
            // before the hours byte.
            Assert.Equal("011E02", ((string)write.Body["Payload"]).ToUpperInvariant());
        }

        /// <summary>
        /// A DOP2 dishwasher reported as PROGRAMMED, running the given program id.
        /// </summary>
        private static Device DishWasher(long programId) => new Device
        {
            FabricationNumber = "000200000002",
            DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.Dishwasher, ProtocolVersion = ProtocolVersionEnum.DOP2_HDR },
            DeviceState = new DeviceState { Status = StatusEnum.PROGRAMMED, ProgramId = programId }
        };

        [Fact]
        public async Task DishWasherSpecificationValuesBecomeDomainValuesThroughTheConnection()
        {
            // Program phase 0 comes from the appliance's DOP2 object; the program id from the cloud state.
            var phase = new Dop2Object(new List<Dop2Attribute> { new Dop2_U16(1, 9), new Dop2_U16(2, 0) });
            // Every DOP2 read returns this one message, a single instance (1, 1) holding the phase
            // object under the ids 2 and 1586, serialised with GetAsByte.
            var cloud = new DopCloud { Dop2 = new Dop2Message<Dop2Object>(new List<Dop2Instance<Dop2Object>> { new Dop2Instance<Dop2Object>(1, 1, phase) }, 2, 1586).GetAsByte() };

            // ProgramId 5 comes from the device state built by DishWasher(5); both start and
            // program change are reported writable in this PROGRAMMED state.
            var details = await CloudDeviceConnectionFactory.GetNewConnection(cloud, DishWasher(5)).GetExtendedDetailsAsync<Torrito.Core.Model.Devices.DishWasher>();

            Assert.Equal(5, details.ProgramId.Value);
            Assert.Equal(0, details.ProgramPhase.Value);
            Assert.True(details.StartAction.IsWritable);
            Assert.True(details.ChangeProgrammAction.IsWritable);
        }

        [Fact]
        public async Task DishWasherProgramSelectionIsWrittenAsDopBytes()
        {
            var cloud = new DopCloud();
            var selection = new DishWasherProgrammSelection();
            selection.Programm.Value = 3;

            Assert.True(await CloudDeviceConnectionFactory.GetNewConnection(cloud, DishWasher(0)).SetProgrammAsync(selection));

            var write = Assert.Single(cloud.Writes);
            // The dishwasher's selection goes to DOP 8906.
            Assert.EndsWith("/DOP/8906", write.Resource);
            // Another program than the running one goes out alone: version 1, program 3 (Eco), no extras set.
            Assert.Equal("01030000", ((string)write.Body["Payload"]).ToUpperInvariant());
        }
    
        private static Device Washer() => new Device
        {
            FabricationNumber = "000300000003",
            DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.WashingMachine, ProtocolVersion = ProtocolVersionEnum.DOP }
        };

        /// <summary>
        /// Builds a zeroed byte image of the given length, sets each (offset, value) pair, and
        /// returns it as uppercase hex without separators; a later pair at the same offset
        /// overwrites an earlier one.
        /// </summary>
        private static string Hex(int length, params (int At, byte Value)[] set)
        {
            var bytes = new byte[length];
            foreach (var (at, value) in set) bytes[at] = value;
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        [Fact]
        public async Task WashingMachineStateReadFromDopBytesBecomesDomainValues()
        {
            // DOP reads are told apart by the header after the last '/': 8202 answers with the
            // program selection and 1000 with the device state.
            var cloud = new DopCloud { ReadHexByHeader = new Dictionary<string, string>
            {
                // WA program selection (136 bytes, big-endian): program 4, 40 °C, 1200 rpm, container 1 Universal,
                // ECO (bit 12) and rinse plus (bit 6) extras, container 1, ECO and rinse plus writable, 40 °C and 1200 rpm offered.
                ["8202"] = Hex(136, (2, 4), (4, 40), (5, 0x04), (6, 0xB0), (8, 7), (17, 0x40), (18, 0x10), (28, 0x10), (33, 0x10), (36, 0x10), (56, 0x40), (61, 0x02)),
                // Device state (89 bytes): detergents set in the machine, Universal and Fein.
                ["1000"] = Hex(89, (30, 7), (31, 9))
            } };

            var selection = await new WashingMachineProtocolFactory(cloud).GetProgrammSelection(Washer());

            Assert.Equal((long)WashingMachineProgrammId.DELICATES, selection.Programm.Value);
            Assert.Equal(ProtocolWashingMachine.Temperature._40_DEG, selection.Temperature.Value);
            Assert.Equal(new[] { ProtocolWashingMachine.Temperature._40_DEG }, selection.Temperature.PossibleValues);
            Assert.Equal(ProtocolWashingMachine.SpinningSpeed._1200U_MIN, selection.SpinningSpeed.Value);
            Assert.Equal(new[] { ProtocolWashingMachine.SpinningSpeed._1200U_MIN }, selection.SpinningSpeed.PossibleValues);
            Assert.True(selection.Eco.Value && selection.Eco.IsWritable);
            Assert.True(selection.RinsingPlus.Value && selection.RinsingPlus.IsWritable);
            Assert.False(selection.Soaking.Value || selection.Soaking.IsWritable);
            Assert.Equal((long)ProtocolWashingMachine.DetergentTypes.UNIVERSAL, selection.ContainerOne.Detergent.Value);
            Assert.True(selection.ContainerOne.IsDetergentSelected.Value);
            // Container two still reports its detergent from the machine although it is not
            // selected.
            Assert.Equal((long)ProtocolWashingMachine.DetergentTypes.DELICATES, selection.ContainerTwo.Detergent.Value);
            Assert.False(selection.ContainerTwo.IsDetergentSelected.Value);
        }

        [Fact]
        public async Task WashingMachineStainsAndTemperatureReadFromDop2BecomeDomainValues()
        {
            // The cloud stand-in's DOP2 washing machine, its program context given the stains field: tea offered and chosen;
            // and its current temperature: ECO 40 °C, then a cold wash, each with its info class.
            var dop = CloudTests.StandInData()["dop"];
            // Looks up one object's hex in the server data under the fabrication number, DOP2, 2
            // and the object id, and turns it into bytes.
            byte[] Object(string id) => Convert.FromHexString((string)dop["000100000001/DOP2/2/" + id]);
            // Two passes: 40 °C with ECOWash info must read as ECO_40_39_DEG, and 0 °C with
            // ColdWash as Cold, so the temperature shown depends on both the degrees and the info
            // class.
            foreach (var (degrees, info, temperature) in new[] { ((byte)40, ProtocolWashingMachine.TemperatureInfo.ECOWash, ProtocolWashingMachine.Temperature.ECO_40_39_DEG),
                ((byte)0, ProtocolWashingMachine.TemperatureInfo.ColdWash, ProtocolWashingMachine.Temperature.Cold) })
            {
                // The context is parsed anew on each pass, because the pass changes it before
                // serialising it again.
                var context = new Dop2Message<WM.GLOBAL_PS_Context>(Object("1574")).Instances[0].Object;
                // Attribute 9 of the WM context parameters is replaced by a bitmask parameter
                // built from these bytes; the assertions below read it as tea offered and chosen,
                // and sweat as neither.
                context.ContextParaWMField.Attributes[9] = new Dop2_Struct(9, new WM.GLOBAL_GenericParameterBitmaskU32(
                    new byte[] { 0, 4, 0, 1, 2, 1, 0, 2, 8, 0, 0x10, 0, 0, 0, 3, 8, 0, 0x10, 0, 0, 0, 4, 4, 0 }));
                context.ContextParaWMField.TemperaturesField.CurrentValueField = degrees;
                context.ContextParaWMField.TemperaturesField.CurrentValueInfoField = (byte)info;
                // The changed context is wrapped as instance (1, 1) under the ids 2 and 1574, so
                // it replaces the server's own 1574.
                var contextBytes = new Dop2Message<WM.GLOBAL_PS_Context>(new List<Dop2Instance<WM.GLOBAL_PS_Context>> { new Dop2Instance<WM.GLOBAL_PS_Context>(1, 1, context) }, 2, 1574).GetAsByte();
                // Only objects 1574, 1585 and 105 are listed; a DOP2 read of any other id finds no
                // key.
                var cloud = new DopCloud { Dop2ByObject = new Dictionary<string, byte[]> { ["1574"] = contextBytes, ["1585"] = Object("1585"), ["105"] = Object("105") } };
                var washer = new Device
                {
                    FabricationNumber = "000100000001",
                    DeviceIdentification = new DeviceIdentification { DeviceType = DeviceTypeEnum.WashingMachine, ProtocolVersion = ProtocolVersionEnum.DOP2_HDR }
                };

                var selection = await CloudDeviceConnectionFactory.GetNewConnection(cloud, washer).GetProgrammAsync<WashingMachineProgrammSelection>();

                Assert.True(selection.StainsTea.Value && selection.StainsTea.IsWritable);
                Assert.False(selection.StainsSweat.Value || selection.StainsSweat.IsWritable);
                Assert.Equal(temperature, selection.Temperature.Value);
                Assert.Equal(info, selection.TemperatureInfo.Value);
            }
        }

        [Fact]
        public async Task DemoWashingMachineTakesItsFirstProgramSelection()
        {
            var washer = new DemoDevice("000300000068", DeviceTypeEnum.WashingMachine, "Washing machine");
            // A DemoDevice connection built on a MockedRestClient whose four constructor arguments
            // are all null.
            var connection = CloudDeviceConnectionFactory.GetNewConnection(new MockedRestClient(null, null, null, null), washer);
            var selection = new WashingMachineProgrammSelection();
            selection.Programm.Value = (long)WashingMachineProgrammId.DELICATES;
            selection.Soiling.Value = 2;

            Assert.True(await connection.SetProgrammAsync(selection));
            // The program just set is the program id the extended details then report.
            Assert.Equal((long)WashingMachineProgrammId.DELICATES, (await connection.GetExtendedDetailsAsync<WashingMachine>()).ProgramId.Value);
        }

        [Fact]
        public async Task WashingMachineProgramSelectionIsWrittenAsDopBytes()
        {
            var cloud = new DopCloud();
            var selection = new WashingMachineProgrammSelection();
            selection.Programm.Value = (long)WashingMachineProgrammId.DELICATES;
            selection.Temperature.Value = ProtocolWashingMachine.Temperature._40_DEG;
            selection.SpinningSpeed.Value = ProtocolWashingMachine.SpinningSpeed._1200U_MIN;
            selection.Eco.Value = true;

            Assert.True(await new WashingMachineProtocolFactory(cloud).SetProgrammAsync(Washer(), selection));

            var write = Assert.Single(cloud.Writes);
            // The washer's selection goes to DOP 8201, while its state is read from 8202.
            Assert.EndsWith("/DOP/8201", write.Resource);
            // Version 1, program 4, type, 40 °C, 1200 rpm, soiling, detergents, cap, MasterCare, favourite, multi-article,
            // then the two extras masks with ECO (bit 12) set.
            Assert.Equal("01" + "0004" + "00" + "28" + "04b0" + "00" + "0000" + "00" + "00" + "00" + "00000000" + "00100000" + "00000000",
                ((string)write.Body["Payload"]).ToLowerInvariant());
            Assert.True((bool)write.Body["WaitForResponse"]);
        }

        [Fact]
        public void AppSpecReadOfAnEnumTransformerObjectWithoutValueSectionGivesAnEmptyProperty()
        {
            // A Jint Engine holds the app-spec transformer variables that a Read refers to by
            // name.
            var engine = new Engine();
            engine.SetAppSpecTransVars(new Dictionary<TransformerName, IDomainProperty>
            {
                [TransformerName.twindosContainer1DetergentClassTransVar] = new DomainProperty<List<int>> { Value = new List<int> { 1, 2 } }
            });
            // The Read names the transformer only through Enums.TransformerRef and has no Value
            // section.
            var read = new Read { Enums = new EnumsDefinition { TransformerRef = TransformerName.twindosContainer1DetergentClassTransVar } };

            // The transformer holds a list of ints rather than one value; ReadValue still returns
            // a DomainProperty<object> marked visible.
            var property = AppSpecReadPropertyUtil.ReadValue(PropertyName.programIdProp, read, "label", "000300000003", engine, new SimpleApplianceLogger());

            Assert.IsType<DomainProperty<object>>(property);
            Assert.True(property.IsVisible);
        }

        [Fact]
        public void AppSpecReadOfANumberKeepsItsLabelAsAnEnumEpochOrDuration()
        {
            var engine = new Engine();
            // durationMinVar holds 95 and is read three ways below: as an enum, as a Unix
            // timestamp and as minutes.
            engine.SetAppSpecVars(new Dictionary<VariableName, IDomainProperty> { [VariableName.durationMinVar] = new DomainProperty<int> { Value = 95 } });

            foreach (var read in new[] { new Read { Enums = new EnumsDefinition { Ref = VariableName.durationMinVar } },
                new Read { Value = new ValueDefinition { Ref = VariableName.durationMinVar, DataType = DataType.unixTimestamp_type } },
                new Read { Value = new ValueDefinition { Ref = VariableName.durationMinVar, DataType = DataType.timeSpanMinutes_type } } })
            {
                // Whichever way the number is read, the property keeps the label passed in as its
                // LabelLocalizationKey.
                Assert.Equal("label", AppSpecReadPropertyUtil.ReadValue(PropertyName.programIdProp, read, "label", "000300000003", engine, new SimpleApplianceLogger()).LabelLocalizationKey);
            }
        }
    }
}
