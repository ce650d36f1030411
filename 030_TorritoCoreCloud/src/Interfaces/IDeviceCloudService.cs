using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;

namespace Torrito.Core.Cloud.Interfaces
{
    /// <summary>
    /// The user's hosts and devices as the cloud keeps them.
    /// </summary>
    public interface IDeviceCloudService
    {
        Task<List<Host>> GetHostsAsync();

        /// <summary>
        /// The device as the cloud reports it now, or null when the cloud does not know it.
        /// </summary>
        Task<DeviceDto> GetDeviceAsync(string fabricationNumber);

        Task ChangeDeviceNameAsync(string name, string fabricationNumber);

        Task DeleteDeviceAsync(string fabricationNumber);

        /// <summary>
        /// Removes a host and its devices from the account; false when the cloud refused.
        /// </summary>
        Task<bool> DeleteHostAsync(string hostName);

        Task<byte[]> GetPictureAsync(string href);
    }
}
