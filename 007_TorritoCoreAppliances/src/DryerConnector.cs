/*
 * Sets a tumble dryer's program through the cloud connection in two read-modify-write rounds, then
 * starts the dryer with its start action. The first round writes only the program id and pushes
 * it. The second round reads the selection again, sets the residual moisture and any chosen
 * options, and pushes it once more.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;
using System.Threading.Tasks;

namespace Torrito.Core.Appliances
{
    /// <summary>
    /// Connector to controll a tumble dryer.
    /// </summary>
    public class DryerConnector
        : BaseApplianceConnector<BaseTumbleDryer>
    {
        /// <summary />
        public DryerConnector(
            Device device,
            BaseTumbleDryer deviceDetails,
            CloudDeviceConnection cloudDeviceConnection)
            : base(device, deviceDetails, cloudDeviceConnection)
        {
        }

        /// <summary />
        public async Task SetDryerProgram(
            long programId,
            ResidualMoistureLevel dryingLevel,
            bool optionBasket,
            bool optionExtraEconomical,
            bool optionExtraShort,
            bool optionGentle,
            bool optionRefresh)
        {

            var tumbleDryerProgramm = await CloudDeviceConnection.GetProgrammAsync<TumbleDryerProgrammSelection>();

            // Only the program is changed here; the rest of the fetched selection is written back
            // unchanged.
            tumbleDryerProgramm.Programm = new DomainPropertyEnum<long> { Value = programId };

            await CloudDeviceConnection.SetProgrammAsync<TumbleDryerProgrammSelection>(tumbleDryerProgramm);


            // Keeps the connection's device state in step with the program just sent.
            CloudDeviceConnection.Device.DeviceState.ProgramId = programId;


            // Read again so moisture and options are applied to the selection as it stands after
            // the program change.
            tumbleDryerProgramm = await CloudDeviceConnection.GetProgrammAsync<TumbleDryerProgrammSelection>();

            tumbleDryerProgramm.ResidualMoisture.Value = dryingLevel;

            // An option is written only when true, so passing false keeps whatever value the
            // fetched selection holds.
            if (optionExtraEconomical)
                tumbleDryerProgramm.ExtraEco.Value = optionExtraEconomical;

            if (optionExtraShort)
                tumbleDryerProgramm.ExtraShort.Value = optionExtraShort;

            if (optionGentle)
                tumbleDryerProgramm.ExtraGentle.Value = optionGentle;

            if (optionRefresh)
                tumbleDryerProgramm.ExtraRefresh.Value = optionRefresh;

            await CloudDeviceConnection.SetProgrammAsync<TumbleDryerProgrammSelection>(tumbleDryerProgramm);
        }

        /// <summary />
        public override async Task StartDevice()
        {
            await CloudDeviceConnection.WriteAppSpecRequestAsync(DeviceDetails.StartAction.RestActions, false);
        }
    }
}
