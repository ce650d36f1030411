/*
 * Returns a FridgeFreezer with fixed fridge and freezer temperatures, stored in a static
 * dictionary keyed by fabrication number so each number is built once. The demo check in
 * GenerateFridgeFreezer leads to two methods, but GenerateMockedDeviceDetails calls the demo
 * builder, so every device type gets the same values.
 */
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Cloud.DataModels.Device;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Extensions;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.Services.Mocks;

namespace Torrito.Core.DomainMapping.ProtocolClients.Factories.Mocks
{
    public class FridgeFreezerMockFactory
    {
        /// <summary>
        /// Static and shared by all instances; entries are never removed.
        /// </summary>
        private static Dictionary<string, FridgeFreezer> _mockFridgeFreezer = new Dictionary<string, FridgeFreezer>();

        public FridgeFreezerMockFactory()
        {
        }

        /// <summary>
        /// Both branches end in GenerateDemoDeviceDetails, so the device type does not change the
        /// result.
        /// </summary>
        private FridgeFreezer GenerateFridgeFreezer(Device device)
        {
            /* DemoMode - 
             * Only set values, no actions */
            if (device is Torrito.Core.CloudConnection.Services.Mocks.DemoDevice)
            {
                return GenerateDemoDeviceDetails(device);
            }

            return GenerateMockedDeviceDetails(device);
        }

        /// <summary>
        /// Freezer reads -19 against a target of -18 within a -20 to -5 range; the fridge reads and
        /// targets 5 within a 5 to 12 range; super freezing is on and super cooling is off.
        /// </summary>
        private FridgeFreezer GenerateDemoDeviceDetails(Device device)
        {
            return new FridgeFreezer
            {
                CurrentTemperatureFreezerZone = { Value = -19 },
                TargetTemperatureFreezerZone = { Value = -18 },
                CurrentTemperatureFridgeZone = { Value = 5 },
                TargetTemperatureFridgeZone = { Value = 5 },
                MinTemperatureFridge = { Value = 5 },
                MaxTemperatureFridge = { Value = 12 },
                MinTemperatureFreezer = { Value = -20 },
                MaxTemperatureFreezer = { Value = -5 },
                IsSuperCoolingActive = { Value = false },
                IsSuperFreezingActive = { Value = true }
            };
        }

        private FridgeFreezer GenerateMockedDeviceDetails(Device device)
        {
            return GenerateDemoDeviceDetails(device);
        }

        /// <summary>
        /// On a hit the device argument is not read.
        /// </summary>
        internal async Task<FridgeFreezer> GetFridgeFreezerDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockFridgeFreezer.ContainsKey(fabricationNumber))
                {
                    _mockFridgeFreezer.Add(fabricationNumber, this.GenerateFridgeFreezer(device));
                }

                return _mockFridgeFreezer[fabricationNumber];
            });
        }
    }
}
