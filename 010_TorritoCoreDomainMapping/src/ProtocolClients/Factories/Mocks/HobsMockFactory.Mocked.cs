/*
 * Builds a four-plate Hob with fixed settings and stores it in a static dictionary keyed by
 * fabrication number. GetHobDetails and GetDeviceDetails run the same lookup on the same
 * dictionary, so whichever is called first for a number creates the entry and both return it
 * afterwards. GetProductList returns an empty list.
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
using Torrito.Core.Model.Enums;

namespace Torrito.Core.DomainMapping.ProtocolClients.Factories.Mocks
{
    public class HobsMockFactory
    {
        /// <summary>
        /// Static and shared by all instances, and by both lookup methods.
        /// </summary>
        private static Dictionary<string, Hob> _mockHobs = new Dictionary<string, Hob>();

        public Task<List<ProductListItem>> GetProductList()
        {
            // Started task; callers can await it directly.
            return Task.Run(() =>
            {
                List<ProductListItem> result = new List<ProductListItem>();
                return result;
            });
        }

        /// <summary>
        /// Builds the hob only on the first call for a number; later calls ignore the device.
        /// </summary>
        internal async Task<Hob> GetHobDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockHobs.ContainsKey(fabricationNumber))
                {
                    _mockHobs.Add(fabricationNumber, this.GenerateHob(device));
                }

                return _mockHobs[fabricationNumber];
            });
        }

        /// <summary>
        /// Each of the four plates gets a different feature: plate 0 a temperature setting of 2,
        /// plate 1 a visible power level, plate 2 a visible keep-warm, plate 3 booster level 2 and
        /// temperature control on.
        /// </summary>
        private Hob GenerateHob(Device device)
        {
            Hob result = new Hob();
            // Indexes 0 to 3 require CookPlates to hold at least four entries once Hob is
            // constructed, otherwise the access throws.
            result.CookPlates[0].TempControlSetting.IsVisible = true;
            result.CookPlates[0].TempControlSetting.Value = 2;
            result.CookPlates[1].PowerLevel.IsVisible = true;
            result.CookPlates[2].KeepWarm.IsVisible = true;
            result.CookPlates[3].BoosterLevel.IsVisible = true;
            result.CookPlates[3].BoosterLevel.Value = 2;
            result.CookPlates[3].HasTempControl.IsVisible = true;
            result.CookPlates[3].HasTempControl.Value = true;
            result.HobTimer.Value = TimeSpan.FromMinutes(10);
            result.HobTimer.IsVisible = true;
            // Set to 4, matching the four plates configured above.
            result.NumberofPlates.Value = 4;

            return result;
        }

        /// <summary>
        /// Same lookup as GetHobDetails on the same dictionary, under the name fabnumber.
        /// </summary>
        public async Task<Hob> GetDeviceDetails(string fabnumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockHobs.ContainsKey(fabnumber))
                {
                    _mockHobs.Add(fabnumber, this.GenerateHob(device));
                }

                return _mockHobs[fabnumber];
            });
        }

        private Random _rand = new Random();
    }
}
