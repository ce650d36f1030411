using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model.Devices;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torrito.Core.Appliances
{
    /// <summary>
    /// Basic properties for an appliance.
    /// </summary>
    public abstract class BaseApplianceConnector<TDeviceDetails>
        : IApplianceConnector where TDeviceDetails : DeviceDetails
    {
        /// <summary>
        /// Comstructor
        /// </summary>
        /// <param name="device">Appliance info from the cloud.</param>
        /// <param name="deviceDetails">Light Appliance info from the scan.</param>
        /// <param name="cloudDeviceConnection">Connection to communicate with the device.</param>
        public BaseApplianceConnector(Device device, TDeviceDetails deviceDetails, CloudDeviceConnection cloudDeviceConnection)
        {
            // Stores the arguments as given; nothing is checked for null here.
            Device = device;
            DeviceDetails = deviceDetails;
            CloudDeviceConnection = cloudDeviceConnection;
        }

        /// <summary>
        /// Connection to the cloud.
        /// </summary>
        protected CloudDeviceConnection CloudDeviceConnection { get; }

        /// <summary>
        /// An information which iot that device is.
        /// </summary>
        protected TDeviceDetails DeviceDetails { get; }

        /// <summary>
        /// Global device information.
        /// </summary>
        public Device Device { get; }

        /// <summary>
        /// This device number.
        /// </summary>
        public string FabricationNumber
        {
            // Yields null rather than throwing when no cloud device info was supplied.
            get { return Device?.FabricationNumber; }
        }

        /// <summary>
        /// Retrieves the ids of the programs the device offers.
        /// </summary>
        /// <returns>The program ids</returns>
        public async Task<List<long>> GetPossibleProgramIds() => await CloudDeviceConnection.GetProgrammIdList();

        /// <summary>
        /// Starts the Device.
        /// </summary>
        public abstract Task StartDevice();
    }
}
