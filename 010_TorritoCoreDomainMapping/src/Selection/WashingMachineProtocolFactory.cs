/*
 * Reads and writes a washing machine's program selection over one of two cloud protocols, chosen
 * per device by checking IsDOP first and then IsDOP2 on its protocol version. Each public method
 * fetches raw messages through the client for that protocol and hands the bytes to a
 * protocol-specific mapper, which builds either the selection model or the payload to write. DOP2
 * writes first read the current object and let the mapper derive the outgoing message from it. A
 * device that matches neither version ends in NotImplementedException, and so do failed reads,
 * because their exceptions are logged and swallowed.
 */
namespace Torrito.Core.DomainMapping.Selection
{
    using System;
    using System.Threading.Tasks;
    using CloudConnection;
    using Cloud.Interfaces;
    using Dop.Dto.Dop.Dto.WM;
    using Torrito.Logging;
    using Model.Extensions;
    using Model.ProgrammSelection;
    using Newtonsoft.Json;
    using Protocols.Dop2.Dto.WM;
    using Protocols.Utils;

    /// <summary>
    /// Holds no state beyond the two clients; mappers and DTOs are created fresh on every call, so
    /// calls on one instance do not share any data.
    /// </summary>
    public class WashingMachineProtocolFactory
    {
        /// <summary>
        /// Both clients wrap the same rest client given to the constructor, so they share its
        /// configuration.
        /// </summary>
        private IDop1Client Dop1Client { get; }
        private Cloud.Dop2.IDop2Client Dop2Client { get; }

        /// <summary>
        /// The rest client is passed on without a null check; a null here only shows up when a
        /// client is first used.
        /// </summary>
        public WashingMachineProtocolFactory(Cloud.Interfaces.IRestClient restClient)
        {
            this.Dop1Client = new Dop1Client(restClient);
            this.Dop2Client = new Cloud.Dop2.Dop2Client(restClient);
        }

        /// <summary>
        /// Any exception from either protocol path is logged by message only, and then
        /// NotImplementedException is thrown, so callers get the same exception type for a failed
        /// read as for an unsupported protocol.
        /// </summary>
        public async Task<WashingMachineProgrammSelection> GetProgrammSelection(Cloud.DataModels.Device.Device device)
        {
            try
            {
                if (device.DeviceIdentification.ProtocolVersion.IsDOP())
                {
                    return await this.GetDopWashingMachineProgramSelection(device);
                }
                if (device.DeviceIdentification.ProtocolVersion.IsDOP2())
                {
                    return await this.GetDop2WashingMachineProgramSelection(device);
                }
            }
            catch (Exception e)
            {
                LogService.Instance.Error(nameof(WashingMachineProtocolFactory), e.Message);
            }

            // Reached when neither version check returned, or after a caught exception.
            throw new NotImplementedException("Protocol not implemented for WashingMachine");
        }

        private async Task<WashingMachineProgrammSelection> GetDopWashingMachineProgramSelection(Cloud.DataModels.Device.Device device)
        {
            // The two requests run one after the other, and each header selects which DOP object
            // is read; the response body is JSON that wraps the raw DOP bytes.
            var lesenResult = await this.Dop1Client.GetMessageAsync(device, WA_Programmwahl_Lesen.GenerateRequestHeaderBytes());
            var deviceStateResult = await this.Dop1Client.GetMessageAsync(device, DeviceState.GenerateRequestHeaderBytes());
            var programListResponse = JsonConvert.DeserializeObject<DopJsonResponse>(lesenResult.Body);
            var deviceResponse = JsonConvert.DeserializeObject<DopJsonResponse>(deviceStateResult.Body);
            // GetDopBytes pulls the payload out of each JSON wrapper, and the DTO constructors
            // parse those bytes.
            var appDataWAMSelect = new WA_Programmwahl_Lesen(programListResponse.GetDopBytes());
            var deviceState = new DeviceState(deviceResponse.GetDopBytes());
            WashingMachineDopMapper mapper = new WashingMachineDopMapper();
            // The mapper merges the selection data with the device state into one model.
            return mapper.GetProgrammSelectionFromDto(appDataWAMSelect, deviceState);
        }

        private async Task<WashingMachineProgrammSelection> GetDop2WashingMachineProgramSelection(Cloud.DataModels.Device.Device device)
        {
            // Four reads run in sequence, each awaited before the next starts; every result is
            // wrapped from its raw body into a typed Dop2Message.
            var psContext = new Protocols.Utils.Dop2Message<Protocols.Dop2.Dto.WM.GLOBAL_PS_Context>((await this.Dop2Client.GetInstanceAsync(device, GLOBAL_PS_Context.GetUnit(), GLOBAL_PS_Context.GetObjectId(), "0", "1")).RawBody);
            var deviceContext = new Protocols.Utils.Dop2Message<Protocols.Dop2.Dto.WM.GLOBAL_DeviceContext>((await this.Dop2Client.GetInstanceAsync(device, GLOBAL_DeviceContext.GetUnit(), GLOBAL_DeviceContext.GetObjectId(), "0", "1")).RawBody);
            var twindosContainer1Detergent = new Protocols.Utils.Dop2Message<Protocols.Dop2.Dto.WM.GLOBAL_SF_Value>((await this.Dop2Client.GetInstanceAsync(device, GLOBAL_SF_Value.GetUnit(), GLOBAL_SF_Value.GetObjectId(), "12005", "1")).RawBody);
            var twindosContainer2Detergent = new Protocols.Utils.Dop2Message<Protocols.Dop2.Dto.WM.GLOBAL_SF_Value>((await this.Dop2Client.GetInstanceAsync(device, GLOBAL_SF_Value.GetUnit(), GLOBAL_SF_Value.GetObjectId(), "12007", "1")).RawBody);
            var mapper = new WashingMachineDop2Mapper();
            return mapper.GetModelFromDto(psContext, deviceContext, twindosContainer1Detergent, twindosContainer2Detergent);
        }

        /// <summary>
        /// Only Programm.PossibleValues is filled; every other field of the returned selection
        /// keeps the value a new WashingMachineProgrammSelection starts with.
        /// </summary>
        public async Task<BaseProgrammSelection<long>> GetPossibleProgramms(Cloud.DataModels.Device.Device currentDevice)
        {
            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP())
            {
                try
                {
                    var mapper = new WashingMachineDopMapper();
                    var result = await this.Dop1Client.GetMessageAsync(currentDevice, WA_Programmliste.GenerateRequestHeaderBytes());
                    var devices = JsonConvert.DeserializeObject<DopJsonResponse>(result.Body);
                    var appData = new WA_Programmliste(devices.GetDopBytes());

                    var selection = new WashingMachineProgrammSelection();
                    selection.Programm.PossibleValues = mapper.GetProgrammlistFromDto(appData);

                    return selection;
                }
                catch (Exception e)
                {
                    // After logging, execution falls through to the DOP2 check and, unless that
                    // also matches, reaches the throw below.
                    LogService.Instance.Error(nameof(WashingMachineProtocolFactory), e.Message);
                }
            }

            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                try
                {
                    var result = new Protocols.Utils.Dop2Message<Protocols.Dop2.Dto.WM.GLOBAL_ProgramList>((await this.Dop2Client.GetInstanceAsync(currentDevice, GLOBAL_ProgramList.GetUnit(), GLOBAL_ProgramList.GetObjectId(), "0", "1")).RawBody);

                    var mapper = new WashingMachineDop2Mapper();
                    var selection = new WashingMachineProgrammSelection();
                    selection.Programm.PossibleValues = mapper.GetPossibleProgramms(result);

                    return selection;
                }
                catch (Exception e)
                {
                    LogService.Instance.Error(nameof(WashingMachineProtocolFactory), e.Message);
                }
            }
            throw new NotImplementedException("Protocol not implemented for WashingMachine");
        }

        /// <summary>
        /// For DOP the checks run in a fixed order: fill level, then start time, then program. Only
        /// the first match is written, so a selection that sets both fill level and start time only
        /// writes the fill level.
        /// </summary>
        public async Task<bool> SetProgrammAsync(Cloud.DataModels.Device.Device currentDevice, WashingMachineProgrammSelection selection)
        {
            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP())
            {
                WashingMachineDopMapper mapper = new WashingMachineDopMapper();
                if (selection.FillingLevelSet)
                {
                    return await SetDopTwinDosFillLevelAsync(currentDevice, selection, this.Dop1Client, mapper);
                }

                if (selection.StartTime.HasUserValue)
                {
                    return await SetDopStartTimeAsync(currentDevice, selection, this.Dop1Client, mapper);
                }

                return await SetDopProgramAsync(currentDevice, selection, this.Dop1Client, mapper);
            }

            // The DOP2 branches follow the same idea: fill level first, then a user interaction,
            // and otherwise the program selection.
            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                if (selection.FillingLevelSet)
                {
                    // The current request object is read first so the mapper can build each write
                    // from its existing content.
                    var request = await this.Dop2Client.GetInstanceAsync(currentDevice, GLOBAL_USER_REQ_Request.GetUnit(), GLOBAL_USER_REQ_Request.GetObjectId(), "0", "1");
                    var readmessage = new Protocols.Utils.Dop2Message<GLOBAL_USER_REQ_Request>(request.RawBody);
                    var mapper = new WashingMachineDop2Mapper();

                    // The mapper is called with index 0 and then 1 on the same read message,
                    // giving two separate writes. The result variable is overwritten, so the
                    // returned value reflects only the second write's status.
                    var setMessage = mapper.GetTwinDosSetRequest(selection, readmessage, 0);
                    var result = await this.Dop2Client.WriteMessageAsync(currentDevice, GLOBAL_USER_REQ_Request.GetUnit(), GLOBAL_USER_REQ_Request.GetObjectId(), setMessage.GetAsByte());

                    setMessage = mapper.GetTwinDosSetRequest(selection, readmessage, 1);
                    result = await this.Dop2Client.WriteMessageAsync(currentDevice, GLOBAL_USER_REQ_Request.GetUnit(), GLOBAL_USER_REQ_Request.GetObjectId(), setMessage.GetAsByte());
                    // Unlike the other DOP2 branches, this one has no try/catch, so client or
                    // mapper exceptions reach the caller.
                    return (int)result.StatusCode == 200;
                }

                // Any interaction other than NO_USE is sent as a user request instead of a program
                // selection.
                if (selection.Interactions.Value != Model.Devices.UserInteraction.NO_USE)
                {
                    try
                    {
                        var rawRequest = await this.Dop2Client.GetInstanceAsync(currentDevice, GLOBAL_USER_REQ_Request.GetUnit(), GLOBAL_USER_REQ_Request.GetObjectId(), "0", "1");
                        var readMessage = new Protocols.Utils.Dop2Message<GLOBAL_USER_REQ_Request>(rawRequest.RawBody);

                        var selectMessage = new WashingMachineDop2Mapper().GetUserInteractionsSelection(selection, readMessage);

                        var result = await this.Dop2Client.WriteMessageAsync(currentDevice, GLOBAL_USER_REQ_Request.GetUnit(), GLOBAL_USER_REQ_Request.GetObjectId(), selectMessage.GetAsByte());

                        // The null-conditional cast makes a null response yield false. This write
                        // counts as successful on 200, while the program-select write below
                        // expects 204.
                        return (int?)result?.StatusCode == 200;
                    }
                    catch (Exception e)
                    {
                        LogService.Instance.Error(nameof(WashingMachineProtocolFactory), "Could not set programm! " + e.Message);
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        var setData = await this.Dop2Client.GetInstanceAsync(currentDevice, GLOBAL_PS_Select.GetUnit(), GLOBAL_PS_Select.GetObjectId(), "0", "1");
                        var sendMessage = new Protocols.Utils.Dop2Message<GLOBAL_PS_Select>(setData.RawBody);

                        // GetDtoFromModel also receives the device, along with the freshly read
                        // select object and the selection.
                        var selectMessage = new WashingMachineDop2Mapper().GetDtoFromModel(sendMessage, selection, currentDevice);
                        var result = await this.Dop2Client.WriteMessageAsync(currentDevice, GLOBAL_PS_Select.GetUnit(), GLOBAL_PS_Select.GetObjectId(), selectMessage.GetAsByte());
                        // Only status 204 counts as success here; any other status, including 200,
                        // returns false.
                        return (int?)result?.StatusCode == 204;
                    }
                    catch (Exception e)
                    {
                        LogService.Instance.Error(nameof(WashingMachineProtocolFactory), "Could not set programm! " + e.Message);
                        return false;
                    }
                }
            }
            // Reached only when the device matches neither protocol version; the DOP paths return
            // before this line.
            throw new NotImplementedException("Protocol is not Supported!");
        }

        /// <summary>
        /// Writes container 1 and then container 2 to the same header. The second write is sent
        /// even if the first fails, and true is returned only when both return 200.
        /// </summary>
        private static async Task<bool> SetDopTwinDosFillLevelAsync(Cloud.DataModels.Device.Device currentDevice, WashingMachineProgrammSelection selection, IDop1Client client, WashingMachineDopMapper mapper)
        {
            AppDataSetTwin_DosFillLevel.SetTwinDosFillLevelWriteObject container1WriteObject = mapper.GetTwinDosContainer1FillLevelWriteObject(selection);
            var container1Result = await client.WriteMessageAsync(currentDevice, AppDataSetTwin_DosFillLevel.GenerateRequestHeaderBytes(), container1WriteObject.GenerateRequestBytes(), false);
            AppDataSetTwin_DosFillLevel.SetTwinDosFillLevelWriteObject container2WriteObject = mapper.GetTwinDosContainer2FillLevelWriteObject(selection);
            var container2Result = await client.WriteMessageAsync(currentDevice, AppDataSetTwin_DosFillLevel.GenerateRequestHeaderBytes(), container2WriteObject.GenerateRequestBytes(), false);
            return (int)container1Result.StatusCode == 200 && (int)container2Result.StatusCode == 200;
        }

        /// <summary>
        /// A single start-time write; unlike the DOP2 paths, exceptions are not caught here.
        /// </summary>
        private static async Task<bool> SetDopStartTimeAsync(Cloud.DataModels.Device.Device currentDevice, WashingMachineProgrammSelection selection, IDop1Client client, WashingMachineDopMapper mapper)
        {
            StartTime.StartTimeWriteObject startTimeWriteObject = mapper.GetStartTimeWriteObject(selection);
            var startTimeResult = await client.WriteMessageAsync(currentDevice, StartTime.GenerateRequestHeaderBytes(), startTimeWriteObject.GenerateRequestBytes(), false);
            return (int)startTimeResult.StatusCode == 200;
        }

        private static async Task<bool> SetDopProgramAsync(Cloud.DataModels.Device.Device currentDevice, WashingMachineProgrammSelection selection, IDop1Client client, WashingMachineDopMapper mapper)
        {
            // Unlike the fill-level and start-time writes, this write passes true as the last
            // argument to WriteMessageAsync.
            WA_Programmwahl_Setzen.SettingsWriteObject setSelectionWriteObject = mapper.GetSetDTOFromSelectModel(selection);
            var moistSelectionResult = await client.WriteMessageAsync(currentDevice, WA_Programmwahl_Setzen.GenerateRequestHeaderBytes(), setSelectionWriteObject.GenerateRequestBytes(), true);
            return (int)moistSelectionResult.StatusCode == 200;
        }
    }
}
