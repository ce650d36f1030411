/*
 * Builds the list of the user's gateways from the hosts the device cloud service returns and
 * caches it in Gateways. For each host, ReadGatewayAsync reads the firmware state with a GET on
 * Update/, with a Host header naming the gateway. UpdateGateways starts firmware updates with a
 * PUT on the same resource and then raises GatewaysUpdated. The file also holds small clients for
 * autostart rinse plans and device process actions, each one call on a device resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.CloudConnection.dto.Gateway;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.Core.Model.Model.GatewayUpdate;
using Torrito.Logging;

namespace Torrito.Core.CloudConnection.Services
{
    /// <summary>
    /// The user's hosts as gateways with their firmware state. The firmware state is asked from
    /// each gateway itself through the cloud (resource "Update/" with the gateway named in a Host header).
    /// </summary>
    public class GatewayService : IGatewayService
    {
        private readonly IDeviceCloudService _deviceCloudService;
        private readonly IRestClient _restClient;

        public GatewayService(IDeviceCloudService deviceCloudService, IRestClient restClient)
        {
            _deviceCloudService = deviceCloudService ?? throw new ArgumentNullException(nameof(deviceCloudService));
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public IList<Gateway> Gateways { get; private set; }

        public event EventHandler GatewaysUpdated;

        public async Task<IList<Gateway>> GetGatewaysAsync(bool forceReload = false)
        {
            // The cached list is reused unless a reload is forced. Gateways are read one after
            // another, and Gateways is replaced only after all are read, so an exception from
            // GetHostsAsync leaves the old cache.
            if (forceReload || Gateways == null)
            {
                var gateways = new List<Gateway>();
                foreach (var host in await _deviceCloudService.GetHostsAsync())
                {
                    gateways.Add(await ReadGatewayAsync(host));
                }
                Gateways = gateways;
            }
            return Gateways;
        }

        /// <summary>
        /// Starts the update on each gateway that has a newer firmware; a gateway that refuses is
        /// marked as failed.
        /// </summary>
        public async Task UpdateGateways(bool forceReload = true)
        {
            // Only gateways whose last read showed a newer firmware are touched; by default the
            // list is reloaded first, so that flag is current.
            foreach (var gateway in (await GetGatewaysAsync(forceReload)).Where(g => g.IsUpdateAvailable))
            {
                var response = await _restClient.PutAsync(CloudResources.GatewayUpdate, "{}", null, HostHeader(gateway.HostName));
                // A failed status marks the gateway Failed. Otherwise only the first entry of the
                // answer list decides, and only a Success.UpdateInProgress of true gives
                // InProgress.
                var answers = response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<List<GatewayUpdateInformationDto>>(response.Body) : null;
                gateway.UpdateInProgress = answers?.FirstOrDefault()?.Success?.UpdateInProgress == true
                    ? GatewayUpdateStatus.InProgress
                    : GatewayUpdateStatus.Failed;
            }
            // Raised once after the loop, also when no gateway had an update.
            GatewaysUpdated?.Invoke(this, EventArgs.Empty);
        }

        public Task ReloadGateways() => GetGatewaysAsync(true);

        public async Task<CloudStatusEnum> GetCloudStatus(string hostName)
        {
            var resource = CloudResources.Host(hostName) + "RemoteAccess/";
            // Reads Hosts/{host name}/RemoteAccess/ and casts its numeric CloudStatus to
            // CloudStatusEnum.
            return (CloudStatusEnum)(await _restClient.GetAsync(resource)).ReadAs<RemoteAccess>(resource).CloudStatus;
        }

        public async Task<bool> IsGatewayReachable(string hostname)
        {
            // Any success status counts as reachable; the body is not read.
            var response = await _restClient.GetAsync(CloudResources.GatewayUpdate, null, HostHeader(hostname));
            return response.IsSuccessStatusCode;
        }

        private async Task<Gateway> ReadGatewayAsync(Host host)
        {
            // These defaults stand if the firmware read fails. A host type number outside
            // GatewayType becomes Unrecognized, a null device list becomes empty, and the update
            // status is NotStarted.
            var gateway = new Gateway
            {
                HostName = host.Hostname,
                Type = Enum.IsDefined(typeof(GatewayType), host.Type) ? (GatewayType)host.Type : GatewayType.Unrecognized,
                Devices = host.Devices ?? new List<Device>(),
                UpdateInProgress = GatewayUpdateStatus.NotStarted
            };
            // Any failure here, network or parse, is logged and the gateway is still returned with
            // its defaults, so one unreachable gateway does not stop the list.
            try
            {
                var response = await _restClient.GetAsync(CloudResources.GatewayUpdate, null, HostHeader(host.Hostname));
                var information = response.ReadAs<GatewayInformationDto>(CloudResources.GatewayUpdate);
                gateway.HostType = information.Type;
                gateway.IsUpdateAvailable = information.NewerAvailable;
                gateway.FirmwareVersion = information.CurrentVersion;
                gateway.AvailableVersion = information.AvailableVersion;
                // Here the state maps only to InProgress or NotStarted; Failed is set only by
                // UpdateGateways.
                gateway.UpdateInProgress = information.UpdateInProgress ? GatewayUpdateStatus.InProgress : GatewayUpdateStatus.NotStarted;
            }
            catch (Exception e)
            {
                LogService.Instance.Error(nameof(GatewayService), $"No firmware state from {host.Hostname}: {e.Message}");
            }
            return gateway;
        }

        /// <summary>
        /// A new dictionary per call; RestClient removes any Host header before adding this one.
        /// </summary>
        private static Dictionary<string, string> HostHeader(string hostName) => new Dictionary<string, string> { { "Host", hostName } };
    }

    /// <summary>
    /// Reads and saves the autostart rinse plans of one device at Autostart/{fabrication number}/;
    /// a null result from ReadAs reads as an empty list.
    /// </summary>
    public class DeviceAutostartService : IDeviceAutostartService
    {
        private readonly IRestClient _restClient;

        public DeviceAutostartService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public async Task<List<RinsePlan>> GetAutostartRinsePlansAsync(string fabricationNumber)
        {
            var resource = CloudResources.Autostart + fabricationNumber + "/";
            return (await _restClient.GetAsync(resource)).ReadAs<List<RinsePlan>>(resource) ?? new List<RinsePlan>();
        }

        public async Task SaveAutostartRinsePlansAsync(string fabricationNumber, List<RinsePlan> editedRinsePlans)
        {
            var resource = CloudResources.Autostart + fabricationNumber + "/";
            (await _restClient.PutAsync(resource, JsonConvert.SerializeObject(editedRinsePlans))).EnsureSuccess(resource);
        }
    }

    /// <summary>
    /// Sends a process action (stop, finish) to a device's state.
    /// </summary>
    public class DeviceActionService
    {
        /// <summary>
        /// The numbers are the ProcessAction codes; they are cast to int, so the values, not the
        /// names, reach the cloud.
        /// </summary>
        public enum DeviceAction
        {
            Stop = 2,
            FinishModeActive = 7
        }

        private readonly IRestClient _restClient;

        public DeviceActionService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public async Task ExecuteDeviceAction(Device device, DeviceAction action)
        {
            // Device 000000000001 with Stop sends {"ProcessAction":2} to
            // Devices/000000000001/State/.
            var resource = CloudResources.Device(device.FabricationNumber) + "State/";
            var body = JsonConvert.SerializeObject(new { ProcessAction = (int)action });
            (await _restClient.PutAsync(resource, body, device)).EnsureSuccess(resource);
        }
    }
}
