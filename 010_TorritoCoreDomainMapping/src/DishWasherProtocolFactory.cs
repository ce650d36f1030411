/*
 * Reads and writes dishwasher state over the cloud's DOP message channel. Each method sends a DOP
 * request header through the Dop1Client built from the injected IRestClient. It deserializes the
 * JSON response body into a DopJsonResponse, wraps its DOP bytes in the matching DTO and hands
 * that to a DishWasherDopMapper. Write methods serialize a DTO into a request body and report
 * success only for HTTP status 200, except OpenDoor, which throws instead.
 */
using System;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.ProgrammSelection;
using Dop.Dto.DW;
using Newtonsoft.Json;

namespace Torrito.Core.DomainMapping
{
    public class DishWasherProtocolFactory
    {
        /// <summary>
        /// Created once in the constructor and shared by every call on this instance.
        /// </summary>
        private IDop1Client Dop1Client { get; }

        public DishWasherProtocolFactory(IRestClient restClient)
        {
            Dop1Client = new Dop1Client(restClient);
        }

        internal async Task<ProtocolDishWasher> GetDeviceDetails(Device device)
        {
            // First round trip: reads the device state message, whose DTO layout depends on the
            // device type checked below.
            DopJsonResponse DopDispatcherReturnValue = JsonConvert.DeserializeObject<DopJsonResponse>((await Dop1Client.GetMessageAsync(device, DeviceState_ProfiLine_.GenerateRequestHeaderBytes())).Body);
            ProtocolDishWasher returnState = null;
            var dishWasherMapper = new Mapper.Dop.DishWasherDopMapper();
            // Only semi-professional and regular dishwashers are decoded; for any other type
            // returnState stays null when it is passed to GetReadFromDto.
            if (device.DeviceIdentification.DeviceType == DeviceTypeEnum.Semi_Professional_Dishwasher)
            {
                var deviceState = new DeviceState_ProfiLine_(DopDispatcherReturnValue.GetDopBytes());
                returnState = dishWasherMapper.GetStateDetails(deviceState);
            }
            if (device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher)
            {
                var deviceState = new DeviceState_Redesign_(DopDispatcherReturnValue.GetDopBytes());
                returnState = dishWasherMapper.GetStateDetails(deviceState);
            }
            // Second round trip: the current program selection is read and merged into the state
            // built above, so the result depends on both requests.
            var programSelectionReturnValue = (await Dop1Client.GetMessageAsync(device, SmartControl_GSD_Programmwahl_Lesen.GenerateRequestHeaderBytes()));
            var programSelectionDopDispatcherReturnValue = JsonConvert.DeserializeObject<DopJsonResponse>(programSelectionReturnValue.Body);
            var programSelectionResponse = new SmartControl_GSD_Programmwahl_Lesen(programSelectionDopDispatcherReturnValue.GetDopBytes());
            returnState = dishWasherMapper.GetReadFromDto(programSelectionResponse, returnState);
            return returnState;
        }

        internal async Task<DishWasherProgrammSelection> GetProgramSelection(Device device)
        {
            var programSelectionReturnValue = (await Dop1Client.GetMessageAsync(device, SmartControl_GSD_Programmwahl_Lesen.GenerateRequestHeaderBytes()));
            var programSelectionDopDispatcherReturnValue = JsonConvert.DeserializeObject<DopJsonResponse>(programSelectionReturnValue.Body);
            var programSelectionResponse = new SmartControl_GSD_Programmwahl_Lesen(programSelectionDopDispatcherReturnValue.GetDopBytes());
            
            var dishWasherMapper = new Mapper.Dop.DishWasherDopMapper();
            // Unlike GetDeviceDetails, this reads only the program selection and maps it without
            // any device state.
            return dishWasherMapper.GetDetailsFromDto(programSelectionResponse);
        }
        internal async Task<BaseProgrammSelection<long>> GetPossibleProgramms(Device device)
        {

            // Reads the list of programs the device offers.
            var possibleProgrammsReturnValue = (await Dop1Client.GetMessageAsync(device, SmartControl_GSD_Programmliste.GenerateRequestHeaderBytes()));
            var possibleProgrammsDopDispatcherReturnValue = JsonConvert.DeserializeObject<DopJsonResponse>(possibleProgrammsReturnValue.Body);
            var possibleProgrammsResponse = new SmartControl_GSD_Programmliste(possibleProgrammsDopDispatcherReturnValue.GetDopBytes());
            var dishWasherMapper = new Mapper.Dop.DishWasherDopMapper();
            return dishWasherMapper.GetProgrammList(possibleProgrammsResponse, null);
        }

        internal async Task<bool> SetProgrammAsync(Device device, DishWasherProgrammSelection dishWasherProgrammSelection)
        {
            var dishWasherMapper = new Mapper.Dop.DishWasherDopMapper();
            string requestbody;
            // A user-set start time takes a separate path. When the device is already PROGRAMMED
            // or start was clicked, only the start time message is written and the program
            // selection is not sent.
            if (dishWasherProgrammSelection.StartTime.HasUserValue)
            {
                if (device.DeviceState.Status == StatusEnum.PROGRAMMED || dishWasherProgrammSelection.StartClicked)
                {
                    requestbody = dishWasherMapper.GetTimeSetDTOFromSelectModel(dishWasherProgrammSelection).GenerateRequestBytes();
                    var response = await Dop1Client.WriteMessageAsync(device, SmartControl_GSD_StartTime.GenerateRequestHeaderBytes(), requestbody, false);
                    // StartClicked is cleared after the write whatever the status code. A later
                    // call with the same selection then takes this path only while the device
                    // state is PROGRAMMED.
                    dishWasherProgrammSelection.StartClicked = false;
                    if (200 == (int)response.StatusCode)
                    {
                        return true;
                    }
                    return false;
                }
            }
            // In every other case the whole selection is mapped to a write DTO, with its version
            // forced to Initial before serialization.
            var programSelectionWriteObject = dishWasherMapper.GetSetDTOFromSelectModel(dishWasherProgrammSelection, device);
            programSelectionWriteObject.Version = Dop.Dto.DW.Enumerations.SmartControl_GSD_VersionEnum.Initial;
            requestbody = programSelectionWriteObject.GenerateRequestBytes();
            var programSelectionReturnValue = (await Dop1Client.WriteMessageAsync(device, SmartControl_GSD_Programmwahl_Setzen.GenerateRequestHeaderBytes(), requestbody, true));
            if (200 == (int)programSelectionReturnValue.StatusCode)
            {
                return true;
            }
            return false;
        }

        internal async Task<bool> OpenDoor(Device device)
        {
            var doorActionRequest = new Dop.Dto.Dop.Dto.DW.DoorAction.DoorActionWriteObject()
            {
                StrukturVersion = Dop.Dto.DW.Enumerations.VersionEnum.Initial,
                Action = Dop.Dto.DW.Enumerations.DoorActionEnum.Open
            };
            var response = await Dop1Client.WriteMessageAsync(device, Dop.Dto.Dop.Dto.DW.DoorAction.GenerateRequestHeaderBytes(), doorActionRequest.GenerateRequestBytes(), false);
            // Any status other than 200 raises CloudException, so this method either returns true
            // or throws.
            if(200!=(int)response.StatusCode)
            {
                throw new Cloud.Exceptions.CloudException("Door Open command was not accepted");
            }

            return true;
        }
    }
}
