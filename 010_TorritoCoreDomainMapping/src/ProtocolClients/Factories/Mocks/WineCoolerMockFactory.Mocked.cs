/*
 * Returns a three-zone WineCooler with fixed temperatures, stored in a static dictionary keyed by
 * fabrication number so each number is built once. GenerateWineCooler checks for a DemoDevice, but
 * GenerateMockedWineCooler calls the demo builder, so every device type gets the same values.
 */
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Devices.AppSpec;
using Torrito.Core.Cloud.DataModels.Device;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Extensions;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.Services.Mocks;

namespace Torrito.Core.DomainMapping.ProtocolClients.Factories.Mocks
{
    public class WineCoolerMockFactory
    {
        /// <summary>
        /// Static and shared by all instances; entries are never removed.
        /// </summary>
        private static Dictionary<string, WineCooler> _mockWineCooler = new Dictionary<string, WineCooler>();

        public WineCoolerMockFactory()
        {
        }

        /// <summary>
        /// Both branches end in GenerateDemoWineCooler, so the device type does not change the
        /// result.
        /// </summary>
        private WineCooler GenerateWineCooler(Device device)
        {
            /* DemoMode - 
             * Only set values, no actions */
            if (device is Torrito.Core.CloudConnection.Services.Mocks.DemoDevice)
            {
                return GenerateDemoWineCooler(device);
            }

            return GenerateMockedWineCooler(device);
        }

        /// <summary>
        /// Lower, middle and upper zones read and target 10, 13 and 18, within a 5 to 20 range;
        /// three zones, light on.
        /// </summary>
        private WineCooler GenerateDemoWineCooler(Device device)
        {
            return new WineCooler
            {
                CurrentTemperatureLowerZone = { Value = 10 },
                CurrentTemperatureMiddleZone = { Value = 13 },
                CurrentTemperatureUpperZone = { Value = 18 },
                TargetTemperatureLowerZone = { Value = 10 },
                TargetTemperatureMiddleZone = { Value = 13 },
                TargetTemperatureUpperZone = { Value = 18 },
                NumberOfZones = { Value = 3 },
                MinTemperature = { Value = 5 },
                MaxTemperature = { Value = 20 },
                IsLightOn = { Value = true }
            };
        }

        private WineCooler GenerateMockedWineCooler(Device device)
        {
            return GenerateDemoWineCooler(device);
        }

        /// <summary>
        /// On a hit the device argument is not read.
        /// </summary>
        internal async Task<WineCooler> GetWineCoolerDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockWineCooler.ContainsKey(fabricationNumber))
                {
                    _mockWineCooler.Add(fabricationNumber, this.GenerateWineCooler(device));
                }

                return _mockWineCooler[fabricationNumber];
            });
        }
    }
}
