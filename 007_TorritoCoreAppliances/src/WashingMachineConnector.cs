/*
 * Drives a washing machine through its cloud connection. Starting sends the REST actions held by
 * the start action. Setting a program is a sequence of reads and writes against the machine's
 * program selection.
 */
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;

namespace Torrito.Core.Appliances
{
    public class WashingMachineConnector : BaseApplianceConnector<BaseWashingMachine>
    {
        public WashingMachineConnector(Device device, BaseWashingMachine deviceDetails, CloudDeviceConnection cloudDeviceConnection)
            : base(device, deviceDetails, cloudDeviceConnection)
        {
        }

        /// <summary>
        /// What is sent depends entirely on the REST actions in DeviceDetails.StartAction.
        /// </summary>
        public override async Task StartDevice()
        {
            await CloudDeviceConnection.WriteAppSpecRequestAsync(DeviceDetails.StartAction.RestActions, false);
        }

        /// <summary>
        /// The order matters: the program is written and then the selection is re-read, so that
        /// temperature, spin speed and detergent are applied to the selection belonging to the new
        /// program.
        /// </summary>
        public async Task SetProgramAsync(long programId, ProtocolWashingMachine.SpinningSpeed spinningSpeed, ProtocolWashingMachine.Temperature temperature, long detergentRecommendation)
        {
            //First request
            var washingMachineProgrammSelection = await CloudDeviceConnection.GetProgrammAsync<WashingMachineProgrammSelection>();
            // Replaces the whole Programm property with a new value carrying only the id.
            washingMachineProgrammSelection.Programm = new DomainPropertyEnum<long> { Value = programId };
            await CloudDeviceConnection.SetProgrammAsync<WashingMachineProgrammSelection>(washingMachineProgrammSelection);

            // The local device state is updated only after the first write completes without
            // throwing.
            CloudDeviceConnection.Device.DeviceState.ProgramId = programId;

            // Second request: the dop2 may have changed because a new program has been set.
            washingMachineProgrammSelection = await CloudDeviceConnection.GetProgrammAsync<WashingMachineProgrammSelection>();
            washingMachineProgrammSelection.Temperature.Value = temperature;
            washingMachineProgrammSelection.SpinningSpeed.Value = spinningSpeed;

            // A container is selected only when the recommendation is positive and equals its
            // detergent. Example: recommendation 3, container one 3, container two 5 selects only
            // container one, and 0 clears both.
            if (detergentRecommendation > 0 && washingMachineProgrammSelection.ContainerOne.Detergent.Value == detergentRecommendation)
            {
                washingMachineProgrammSelection.ContainerOne.IsDetergentSelected.Value = true;
            }
            else
            {
                washingMachineProgrammSelection.ContainerOne.IsDetergentSelected.Value = false;
            }

            if (detergentRecommendation > 0 && washingMachineProgrammSelection.ContainerTwo.Detergent.Value == detergentRecommendation)
            {
                washingMachineProgrammSelection.ContainerTwo.IsDetergentSelected.Value = true;
            }
            else
            {
                washingMachineProgrammSelection.ContainerTwo.IsDetergentSelected.Value = false;
            }

            // Third request: send program selection with additional settings
            await CloudDeviceConnection.SetProgrammAsync<WashingMachineProgrammSelection>(washingMachineProgrammSelection);
        }
    }
}
