/*
 * Supplies mocked oven details cached per fabrication number in a static dictionary, so each oven
 * is generated once and returned unchanged afterwards. GetOvenDetails is the entry point. Demo
 * devices go through a fixed-value path that separates a steam oven with the DialogOven subtype, a
 * plain steam oven, and everything else, while non-demo devices get randomized readings. Both
 * fixed steam-oven branches also write their program id back into the device's state. Product
 * lists are always empty.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.ProgrammSelection;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torrito.Core.DomainMapping.Mocks
{
    public class OvenMockFactory
    {
        private Random rand = new Random();

        public Task<List<ProductListItem>> GetProductList()
        {
            // Always completes with an empty list, whatever the device.
            return Task.Run(() => { return new List<ProductListItem>(); });
        }

        /// <summary>
        /// Copies a program id into the cached oven for the device's fabrication number; the entry
        /// must already exist, since the indexer throws otherwise.
        /// </summary>
        private void SetDetails(Oven selection, Device device)
        {
            _mockOven[device.FabricationNumber].ProgramId.Value = selection.ProgramId.Value;
        }

        private Oven GenerateDemoDeviceDetails(Device device)
        {
            Oven result = new Oven();

            // This check must come before the plain steam-oven test below. A DialogOven steam oven
            // also passes that test and would otherwise get program 453.
            if (device.IsDeviceType(DeviceTypeEnum.SteamOven) && device.DeviceIdentification.DeviceSubType == DeviceSubTypeEnum.DialogOven)
            {
                result.ProgramId.Value = 31;
                device.DeviceState.ProgramId = result.ProgramId.Value;
                result.ProgramId.LocalizationKey = "67__DeviceState_Programm_ID__31";
                result.ProgramId.IsVisible = true;
                result.ProgramId.IsWritable = false;

                result.TemperatureOven.Value = 198;
                result.TemperatureOven.IsVisible = true;
                result.TemperatureOven.IsWritable = false;

                result.TargetTemperatureOven.Value = 240;
                result.TargetTemperatureOven.IsVisible = true;
                result.TargetTemperatureOven.IsWritable = false;

                result.RfIntensity.Value = 3;
                result.RfIntensity.LocalizationKey = "67__RFMODE__3";
                result.RfIntensity.IsVisible = true;
                result.RfIntensity.IsWritable = false;

                result.RfUnitTarget.Value = 140;
                result.RfUnitTarget.IsVisible = true;
                result.RfUnitTarget.IsWritable = false;

                result.RfUnitAbsorbed.Value = 130;
                result.RfUnitAbsorbed.IsVisible = true;
                result.RfUnitAbsorbed.IsWritable = false;

                // Remaining time and state are taken from the device rather than fixed, unlike the
                // other values in this branch.
                result.RemainingTime.Value = device.DeviceState.RemainingTime;
                result.RemainingTime.IsVisible = true;

                result.State.Value = device.DeviceState.Status;
            }
            else if (device.IsDeviceType(DeviceTypeEnum.SteamOven))
            {
                result.ProgramId.Value = 453;
                result.ProgramId.IsVisible = true;
                result.ProgramId.IsWritable = false;

                device.DeviceState.ProgramId = result.ProgramId.Value;
                result.ProgramId.LocalizationKey = "12__DeviceState_Programm_ID__453";

                result.TemperatureOven.Value = 100;
                result.TemperatureOven.IsVisible = true;
                result.TemperatureOven.IsWritable = false;

                result.RemainingTime.Value = device.DeviceState.RemainingTime;
                result.RemainingTime.IsVisible = true;

                result.State.Value = device.DeviceState.Status;
            }
            else
            {
                // Any non-steam demo device falls back to the same random values that non-demo
                // devices get.
                result = this.GenerateMockedDeviceDetails(device);
            }

            // Applies after every branch, so a running device always shows the stop action.
            if (device.DeviceState.Status == StatusEnum.RUNNING)
            {
                result.StopAction.IsVisible = true;
            }

            return result;
        }

        private Oven GenerateMockedDeviceDetails(Device device)
        {
            Oven result = new Oven();
            // Grill step is 10 to 140 in steps of 10, since rand.Next(1, 15) yields 1 to 14.
            result.GrillStep.Value = rand.Next(1, 15) * 10;
            result.GrillStep.IsVisible = true;
            // Only DialogOven subtypes get RF values: target 10 to 140 and absorbed 10 to 130,
            // both multiples of 10. The short cast applies to the drawn number before the
            // multiplication.
            if (device.DeviceIdentification.DeviceSubType == DeviceSubTypeEnum.DialogOven)
            {
                result.RfUnitTarget.Value = (short)rand.Next(1, 15) * 10;
                result.RfUnitAbsorbed.Value = (short)rand.Next(1, 14) * 10;
                result.RfUnitTarget.IsVisible = true;
                result.RfUnitAbsorbed.IsVisible = true;
            }

            // Current temperature is 50 to 119 and target 110 to 209, so the ranges overlap
            // between 110 and 119; for example, current 115 with target 112.
            result.TemperatureOven.Value = (short)rand.Next(50, 120);
            result.TemperatureOven.IsVisible = true;

            result.TargetTemperatureOven.Value = (short)rand.Next(110, 210);
            result.TargetTemperatureOven.IsVisible = true;

            // Remaining time is a whole number of minutes from 0 to 199.
            result.RemainingTime.Value = TimeSpan.FromMinutes(rand.Next(0, 200));
            result.RemainingTime.IsVisible = true;

            result.ProgramId.Value = device.DeviceState.ProgramId;
            result.ProgramId.IsVisible = true;

            return result;
        }

        private Oven GenerateOven(Device device)
        {
            if (device is DemoDevice)
            {
                return this.GenerateDemoDeviceDetails(device);
            }
            else
            {
                return this.GenerateMockedDeviceDetails(device);
            }
        }

        internal async Task<Oven> GetOvenDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                // The first request per fabrication number fixes the oven, so its random values do
                // not change on later calls.
                if (!_mockOven.ContainsKey(fabricationNumber))
                {
                    _mockOven.Add(fabricationNumber, GenerateOven(device));
                }

                return _mockOven[fabricationNumber];
            });
        }

        /// <summary>
        /// Shared by all factory instances for the life of the process, keyed by fabrication
        /// number.
        /// </summary>
        private static Dictionary<string, Oven> _mockOven = new Dictionary<string, Oven>();
    }
}
