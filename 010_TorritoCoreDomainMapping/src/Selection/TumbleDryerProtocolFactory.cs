/*
 * Reads and writes tumble dryer program data over one of two device protocols, chosen on each call
 * from the device's protocol version, with DOP2 checked before DOP. DOP2 paths fetch an instance
 * of a global object through the DOP2 client, wrap its raw body in a typed Dop2Message and hand it
 * to TumbleDryerDop2Mapper. DOP paths send generated request header bytes through the DOP1 client,
 * deserialize the JSON body, extract the DOP bytes into a DTO and map it with
 * TumbleDryerDopMapper. Both clients are built once in the constructor and reused for every call.
 * A device matching neither protocol gets a NotImplementedException.
 */
using System.Threading.Tasks;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;
using Torrito.Core.Model.Exceptions;
using Torrito.Core.DomainMapping;
using Torrito.Core.DomainMapping.Mapper.Dop;
using Newtonsoft.Json;
using Dop.Dto.Dop.Dto.TD;
using Torrito.Logging;
using Torrito.Core.Protocols.Dop.Dto.Dop;
using System;
using Torrito.Core.Protocols.Dop2.Dto.TD;
using System.Diagnostics;
using Torrito.Core.Cloud.Dop2;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.DomainMapping.Selection
{
    /// <summary>
    /// TumbleDryerProtocolFactory
    /// </summary>
    public class TumbleDryerProtocolFactory
    {
        /// <summary>
        /// Gets the dop1 client.
        /// </summary>
        /// <value>
        /// The dop1 client.
        /// </value>
        private IDop1Client Dop1Client { get; }

        /// <summary>
        /// Gets the dop2 client.
        /// </summary>
        /// <value>
        /// The dop2 client.
        /// </value>
        private IDop2Client Dop2Client { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TumbleDryerProtocolFactory"/> class.
        /// </summary>
        /// <param name="restClient">The rest client.</param>
        public TumbleDryerProtocolFactory(IRestClient restClient)
        {
            // Both clients wrap the same REST client instance.
            this.Dop1Client = new Dop1Client(restClient);
            this.Dop2Client = new Dop2Client(restClient);
        }

        /// <summary>
        /// Gets the possible programms.
        /// </summary>
        /// <param name="currentDevice">The current device.</param>
        /// <exception cref="System.NotImplementedException">Protocol not implemented for Tumbledryer</exception>
        public async Task<BaseProgrammSelection<long>> GetPossibleProgramms(Device currentDevice)
        {
            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                var programSelection = new TumbleDryerProgrammSelection();
                var mapper = new TumbleDryerDop2Mapper();

                // The device's current program list instance is fetched and its possible values
                // are copied into a fresh selection. Only Programm.PossibleValues is filled in.
                var instanceResource = await Dop2Client.GetInstanceAsync(currentDevice, GLOBAL_ProgramList.GetUnit(), GLOBAL_ProgramList.GetObjectId(), "0", "1");
                var dop2Message = new Dop2Message<GLOBAL_ProgramList>(instanceResource.RawBody);
                programSelection.Programm.PossibleValues = mapper.GetPossibleProgramms(dop2Message);

                return programSelection;
            }

            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP())
            {
                try
                {
                    // Building and Execute Request
                    var bytes = AppDataProgrammliste_LE_.GenerateRequestHeaderBytes();
                    // The reply body is JSON, and GetDopBytes extracts the byte payload that the
                    // DTO constructor parses.
                    var restResponse = await Dop1Client.GetMessageAsync(currentDevice, bytes);

                    // Handling Response
                    var response = JsonConvert.DeserializeObject<DopJsonResponse>(restResponse.Body);
                    var result = response.GetDopBytes();

                    // Construct Dto
                    var dto = new AppDataProgrammliste_LE_(result);

                    // Map Dto To Domain
                    var mapper = new TumbleDryerDopMapper();
                    return mapper.GetProgrammList(dto, null);
                }
                catch (Exception e)
                {
                    // A failure anywhere in this block is logged by its message only. Control then
                    // falls through to the NotImplementedException below, so callers receive that
                    // exception rather than the original one.
                    LogService.Instance.Error(nameof(TumbleDryerProtocolFactory), e.Message);
                }
            }

            throw new System.NotImplementedException("Protocol not implemented for Tumbledryer");
        }

        /// <summary>
        /// Gets the programm selection.
        /// </summary>
        /// <param name="currentDevice">The current device.</param>
        /// <exception cref="System.NotImplementedException">Protocol not implemented for Tumbledryer</exception>
        public async Task<TumbleDryerProgrammSelection> GetProgrammSelection(Device currentDevice)
        {
            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                var result = await Dop2Client.GetInstanceAsync(currentDevice, GLOBAL_PS_Context.GetUnit().ToString(), GLOBAL_PS_Context.GetObjectId(), "0", "1");
                var dop2Message = new Dop2Message<GLOBAL_PS_Context>(result.RawBody);
                // An error flag on the message or on its first instance triggers Debugger.Break,
                // and the mapping runs afterwards either way. Indexing Instances[0] requires the
                // reply to hold at least one instance.
                if (dop2Message.Haserror || dop2Message.Instances[0].Object.HasErrors)
                {
                    Debugger.Break();
                }
                var mapper = new TumbleDryerDop2Mapper();
                return mapper.GetModelFromDto(dop2Message);
            }

            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP())
            {
                // Building and Execute Request
                var bytes = AppDataProgrammwahlLesen_LE_.GenerateRequestHeaderBytes();
                // This DOP path has no catch, unlike the one in GetPossibleProgramms, so request
                // and parsing errors reach the caller.
                var restResponse = await Dop1Client.GetMessageAsync(currentDevice, bytes);

                // Handling Response
                var response = JsonConvert.DeserializeObject<DopJsonResponse>(restResponse.Body);
                var result = response.GetDopBytes();

                // Construct Dto
                var dto = new AppDataProgrammwahlLesen_LE_(result);

                // Map Dto To Domain
                var mapper = new TumbleDryerDopMapper();
                return mapper.GetProgrammFromDto(dto);
            }

            throw new System.NotImplementedException("Protocol not implemented for Tumbledryer");
        }

        /// <summary>
        /// Sets the programm.
        /// </summary>
        /// <param name="currentDevice">The current device.</param>
        /// <param name="dryerSettings">The dryer settings.</param>
        public async Task<bool> SetProgrammAsync(Device currentDevice, TumbleDryerProgrammSelection dryerSettings)
        {
            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                // The current select instance is read first and used as a template. The mapper
                // writes the new settings into a message of the device's own shape, which is then
                // sent back to the same unit and object.
                var instanceResource = await Dop2Client.GetInstanceAsync(currentDevice, GLOBAL_PS_Select.GetUnit(), GLOBAL_PS_Select.GetObjectId(), "0", "1");
                var template = new Dop2Message<GLOBAL_PS_Select>(instanceResource.RawBody);
                var mapper = new TumbleDryerDop2Mapper();
                var dto = mapper.GetDtoFromModel(template, dryerSettings);

                var payload = dto.GetAsByte();
                var restResponse = await Dop2Client.WriteMessageAsync(currentDevice, GLOBAL_PS_Select.GetUnit(), GLOBAL_PS_Select.GetObjectId(), payload);

                // Only status 200 counts as success; any other code, including other 2xx values,
                // returns false.
                return 200 == (int)restResponse.StatusCode;
            }

            if (currentDevice.DeviceIdentification.ProtocolVersion.IsDOP())
            {
                var mapper = new TumbleDryerDopMapper();

                // There are two DOP writes. When the start time has no user value, Value is set
                // from UserValue and the full program selection is written, with the device passed
                // to the mapper and the flag set to true. Otherwise only the start time message is
                // built and written, with the flag set to false.
                if (!dryerSettings.StartTime.HasUserValue)
                {
                    dryerSettings.StartTime.Value = dryerSettings.StartTime.UserValue;

                    var set = mapper.GetSetDTOFromSelectModel(dryerSettings, currentDevice).GenerateRequestBytes();
                    var restResonse = await Dop1Client.WriteMessageAsync(currentDevice, AppDataProgrammwahlSetzen_LE_.GenerateRequestHeaderBytes(), set, true);

                    return 200 == (int)restResonse.StatusCode;
                }

                var startTime = mapper.GetSetDTOFromSelectModel(dryerSettings).GenerateRequestBytes();
                var restResponse2 = await Dop1Client.WriteMessageAsync(currentDevice, StartTime.GenerateRequestHeaderBytes(), startTime, false);

                return 200 == (int)restResponse2.StatusCode;
            }

            throw new System.NotImplementedException("Protocol not implemented for Tumbledryer");
        }

        /// <summary>
        /// Processes the request.
        /// </summary>
        /// <param name="dryer">The dryer.</param>
        /// <param name="interaction">The interaction.</param>
        /// <exception cref="System.NotImplementedException">Dop Cancel Operation is not implemented yet!</exception>
        private async Task<TumbleDryerProgrammSelection> ProcessRequest(Device dryer, UserInteraction interaction)
        {
            if (dryer.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                var instanceResource = await Dop2Client.GetInstanceAsync(dryer, GLOBAL_USER_REQ_Request.GetUnit(), GLOBAL_USER_REQ_Request.GetObjectId(), "0", "1");
                var template = new Dop2Message<GLOBAL_USER_REQ_Request>(instanceResource.RawBody);

                // The mapped user interaction replaces the request field of the first instance,
                // and the rest of the fetched template is sent back unchanged.
                var mapper = new TumbleDryerDop2Mapper();
                (template.Instances[0].Object as GLOBAL_USER_REQ_Request).RequestField = mapper.GetUserInteraction(interaction);

                var payload = template.GetAsByte();
                await Dop2Client.WriteMessageAsync(dryer, GLOBAL_USER_REQ_Request.GetUnit().ToString(), GLOBAL_USER_REQ_Request.GetObjectId(), payload);
            }
            else
            {
                // DOP and every other non-DOP2 protocol are rejected here.
                throw new NotImplementedException("Dop Cancel Operation is not implemented yet!");
            }

            // The result is a new, empty selection whatever the write did; the device state is not
            // read back.
            return new TumbleDryerProgrammSelection();
        }
    }
}
