/*
 * Reads the user's hosts and single devices and changes or deletes them through the cloud, turning
 * transfer objects into models for host lists. Results are checked in different ways: some answers
 * must succeed, a missing device gives null and a host deletion reports success as a bool.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;

namespace Torrito.Core.Cloud.Services
{
    /// <summary>
    /// The user's hosts and devices, read and changed through the cloud.
    /// </summary>
    public class DeviceCloudService : IDeviceCloudService
    {
        /// <summary>
        /// Open to subclasses, which can override GetHostsAsync with the same client.
        /// </summary>
        protected IRestClient RestClient { get; }

        public DeviceCloudService(IRestClient restClient)
        {
            RestClient = restClient;
        }

        public virtual async Task<List<Host>> GetHostsAsync()
        {
            var response = await RestClient.GetAsync(CloudResources.Hosts);
            return response.ReadAs<List<HostDto>>(CloudResources.Hosts)?.Select(h => h.ToModel()).ToList() ?? new List<Host>();
        }

        public async Task<DeviceDto> GetDeviceAsync(string fabricationNumber)
        {
            var resource = CloudResources.Device(fabricationNumber);
            var response = await RestClient.GetAsync(resource);
            // A 404 is the only status mapped to null; every other answer goes on to ReadAs.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            return response.ReadAs<DeviceDto>(resource);
        }

        public async Task ChangeDeviceNameAsync(string name, string fabricationNumber)
        {
            var resource = CloudResources.Device(fabricationNumber) + "Name/";
            (await RestClient.PutAsync(resource, JsonConvert.SerializeObject(new { DeviceName = name }))).EnsureSuccess(resource);
        }

        public async Task DeleteDeviceAsync(string fabricationNumber)
        {
            var resource = CloudResources.Device(fabricationNumber);
            (await RestClient.DeleteAsync(resource)).EnsureSuccess(resource);
        }

        public async Task<bool> DeleteHostAsync(string hostName)
        {
            var response = await RestClient.DeleteAsync(CloudResources.Host(hostName));
            // Any 2xx counts as deleted and anything else gives false, while a request with no
            // answer still throws.
            return response.IsSuccessStatusCode;
        }

        public async Task<byte[]> GetPictureAsync(string href)
        {
            // href may be an absolute address; the bytes are taken as they came, without text
            // decoding.
            return (await RestClient.GetAsync(href)).EnsureSuccess(href).RawBody;
        }
    }
}
