/*
 * Creates DeviceDetails for a device from its program id and phase and stores them in a static
 * dictionary keyed by fabrication number, so only the first request for a number builds anything.
 * The nested builder changes the instance it was given and hands back that same object, with
 * mobile control switched on and the state set to waiting to start. GetProductList returns an
 * empty list.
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
    public class DeviceDetailsMockFactory
    {
        /// <summary>
        /// Static and shared by all instances; entries stay for the lifetime of the type.
        /// </summary>
        private static Dictionary<string, DeviceDetails> _mockDeviceDetails = new Dictionary<string, DeviceDetails>();

        /// <summary>
        /// The returned list is always empty.
        /// </summary>
        public Task<List<ProductListItem>> GetProductList()
        {
            // The task is started on the thread pool, so awaiting it completes once the list is built.
            return Task.Run(() =>
            {
                List<ProductListItem> result = new List<ProductListItem>();
                return result;
            });
        }

        /// <summary>
        /// Visibility and writability are each set by a separate coin flip on rand; Value copies
        /// visibility, so a hidden property always holds false.
        /// </summary>
        private DomainProperty<bool> GenerateRandomExtra()
        {
            var result = new DomainProperty<bool>
            {
                IsVisible = rand.NextDouble() > 0.5,
                IsWritable = rand.NextDouble() > 0.5
            };
            result.Value = result.IsVisible;

            return result;
        }

        /// <summary>
        /// Copies program id and phase from the device state, then the builder turns on mobile
        /// control, which also sets State.
        /// </summary>
        private DeviceDetails GenerateDeviceDetails(Device device)
        {
            DeviceDetails result = new DeviceDetails
            {
                ProgramId = { Value = device.DeviceState.ProgramId },
                ProgramPhase = { Value = device.DeviceState.ProgramPhase }
            };
            DeviceDetailsBuilder builder = new DeviceDetailsBuilder(result);

            return builder.WithMobileControlEnabled().Build();
        }

        /// <summary>
        /// A hit returns the stored object without reading the device passed in.
        /// </summary>
        internal async Task<DeviceDetails> GetDeviceDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockDeviceDetails.ContainsKey(fabricationNumber))
                {
                    _mockDeviceDetails.Add(fabricationNumber, this.GenerateDeviceDetails(device));
                }

                return _mockDeviceDetails[fabricationNumber];
            });
        }

        /// <summary>
        /// Works on the instance passed in rather than a copy, so each With call is visible on the
        /// object Build returns.
        /// </summary>
        private class DeviceDetailsBuilder
        {
            public DeviceDetailsBuilder(DeviceDetails instance)
            {
                this._instance = instance;
            }

            /// <summary>
            /// With enabled false, mobile control becomes false and State keeps whatever value it
            /// already had.
            /// </summary>
            public DeviceDetailsBuilder WithMobileControlEnabled(bool enabled = true)
            {
                this._instance.IsMobileControlOn = new DomainProperty<bool>(enabled, enabled) { Value = enabled };
                // Wenn das MobileControl an ist dann auf DelayIsRunning setzen
                if (enabled)
                {
                    this._instance.State = new DomainPropertyEnum<StatusEnum>(true, true) { Value = StatusEnum.PROGRAMMED_WAITING_TO_START };
                }

                return this;
            }

            public DeviceDetails Build()
            {
                return _instance;
            }

            private readonly DeviceDetails _instance;
            private readonly Random _rand = new Random();
        }

        private Random rand = new Random();        
    }
}
