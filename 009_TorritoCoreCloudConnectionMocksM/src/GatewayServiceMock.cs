/*
 * Simulates the gateway service with one hard-coded gateway held in memory, adding three-second
 * delays to mimic network calls. GetGatewaysAsync fills Gateways lazily, while InitGateways and
 * ReloadGateways always rebuild it. Every rebuilt list holds the same _gateway object, so
 * UpdateGateways changes what all earlier lists show. Cloud status is always Connected and any
 * host is reported reachable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.GatewayUpdate;

namespace Torrito.Core.CloudConnection.Mocks.Mocks
{
    public class GatewayServiceMock : IGatewayService
    {
        /// <summary>
        /// One shared instance; each list built below references it rather than a copy.
        /// </summary>
        private readonly Gateway _gateway = new Gateway()
            {
                HostName = "hello ui test",
                HostType = "uitest",
                IsUpdateAvailable = true,
                FirmwareVersion = "1.0.0",
                UpdateInProgress = GatewayUpdateStatus.NotStarted,
                Devices = new List<Cloud.DataModels.Device.Device>(),
                Type = GatewayType.WifiXKM
            };

        public IList<Gateway> Gateways { get; private set; }

        public event EventHandler GatewaysUpdated;

        public Task<CloudStatusEnum> GetCloudStatus(string hostName)
        {
            return Task.FromResult(CloudStatusEnum.Connected);
        }

        public async Task<IList<Gateway>> GetGatewaysAsync(bool forceReload = false)
        {
            // Without forceReload, a second call returns the stored list at once and skips the
            // delay.
            if (forceReload || Gateways == null)
            {
                await Task.Delay(3000);
                var list = new List<Gateway>();
                list.Add(_gateway);
                Gateways = list;
            }
            return Gateways;
        }

        public async Task InitGateways()
        {
            await Task.Delay(3000);
            var list = new List<Gateway>();
            list.Add(_gateway);
            Gateways = list;
        }

        public async Task<bool> IsGatewayReachable(string hostname)
        {
            await Task.Delay(3000);
            return true;
        }

        public async Task UpdateGateways(bool forceReload = true)
        {
            await Task.Delay(3000);
            // Only the status flips; IsUpdateAvailable stays true.
            _gateway.UpdateInProgress = GatewayUpdateStatus.InProgress;
        }

        public async Task ReloadGateways()
        {
            await InitGateways();
        }
    }
}
