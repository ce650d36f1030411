/*
 * Builds a CoffeeMaker detail object for a device and keeps it in a static dictionary keyed by
 * fabrication number, so the first request for a number decides its content and every later
 * request returns that same object. GenerateCoffeeMaker chooses a builder by the device's runtime
 * type: a DemoDevice gets fixed values and no actions, and any other device gets values plus a
 * REST action for the light. The demo builder writes the program id into the device state, while
 * the other builder reads the program id from the device state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Devices.AppSpec;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.DomainMapping.ProtocolClients.Factories.Mocks
{
    public class CoffeeMakerMockFactory
    {
        /// <summary>
        /// Static, so the cache is shared by all factory instances and lives as long as the type;
        /// entries are never removed.
        /// </summary>
        private static Dictionary<string, CoffeeMaker> _mockCoffeeMaker = new Dictionary<string, CoffeeMaker>();

        /// <summary>
        /// On a miss it builds and stores an object; on a hit the passed device is not read.
        /// Example: a call with "A" and device X, then a call with "A" and device Y, both return
        /// the object built from X.
        /// </summary>
        internal async Task<CoffeeMaker> GetCoffeeMakerDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockCoffeeMaker.ContainsKey(fabricationNumber))
                {
                    _mockCoffeeMaker.Add(fabricationNumber, this.GenerateCoffeeMaker(device));
                }
                return _mockCoffeeMaker[fabricationNumber];
            });
        }

        /// <summary>
        /// Fixed values: program 1, 35 cups until descale, 13 cups until degrease, light on, stop
        /// action visible.
        /// </summary>
        private CoffeeMaker GenerateDemoDeviceDetails(Device device)
        {
            CoffeeMaker result = new CoffeeMaker();
            result.ProgramId.Value = 1;
            // Writes into the caller's device, so the device state and the returned object agree
            // on program 1.
            device.DeviceState.ProgramId = result.ProgramId.Value;
            result.ProgramId.IsVisible = true;
            result.ProgramId.LocalizationKey = "17__DeviceState_Programm_ID__1";
            result.Consumables.CupsUntilDescale.Value = 35;
            result.Consumables.CupsUntilDescale.LocalizationKey = "APP__COFFEE_MACHINE_DETAILS_VIEW_CUPS_LEFT_PLURAL__INFO";
            result.Consumables.CupsUntilDescale.IsVisible = true;
            result.Consumables.CupsUntilDegrease.Value = 13;
            result.Consumables.CupsUntilDegrease.LocalizationKey = "APP__COFFEE_MACHINE_DETAILS_VIEW_CUPS_LEFT_PLURAL__INFO";
            result.Consumables.CupsUntilDegrease.IsVisible = true;
            result.Light.Value = true;
            result.Light.IsVisible = true;
            result.StopAction.IsVisible = true;
            return result;
        }

        /// <summary>
        /// Takes the program id from the device's current state instead of a fixed value, leaves
        /// both cup counts unset, and turns the light off.
        /// </summary>
        private CoffeeMaker GenerateMockedDeviceDetails(Device device)
        {
            CoffeeMaker result = new CoffeeMaker
            {
                ProgramId = { Value = device.DeviceState.ProgramId, IsVisible = true },
                Consumables =
                {
                    CupsUntilDescale = { LocalizationKey = "Mock Info", IsVisible = true },
                    CupsUntilDegrease = { LocalizationKey = "Mock Info", IsVisible = true }
                },
                Light = { Value = false, IsVisible = true }
            };
            // A PUT to "/State" with a payload template holding the placeholder $1, described by
            // the single parameter below.
            result.Light.RestActions = new List<Torrito.Core.Model.Devices.Rest>()
            {
                new Torrito.Core.Model.Devices.Rest()
                {
                    Resource = "/State",
                    Method = System.Net.Http.HttpMethod.Put,
                    Payload = "{ \"Light\":$1 }",
                    PayloadParameters = new List<PayloadParameter>()
                    {
                        new PayloadParameter()
                        {
                            // The parameter is a byte written in decimal; its enum maps ordinal 1
                            // to true and ordinal 2 to false.
                            DataType = typeof(byte),
                            Enums = new Model.Devices.Enums() { Items = new List<EnumItem>() { new EnumItem(){ Ordinal = 1, BoolValue = true, LocalizationKey = ""}, new EnumItem(){ Ordinal = 2, BoolValue = false, LocalizationKey = ""}}},
                            Format = new Format() { NumeralSystem = "DECIMAL" }
                        }
                    }
                }
            };
            result.StopAction.IsVisible = true;

            return result;
        }

        /// <summary>
        /// Both branches build a new object; the caller caches whichever one is returned.
        /// </summary>
        private CoffeeMaker GenerateCoffeeMaker(Device device)
        {
            /* DemoMode - 
             * Only set values, no actions */
            if (device is Torrito.Core.CloudConnection.Services.Mocks.DemoDevice)
            {
                return GenerateDemoDeviceDetails(device);
            }

            return GenerateMockedDeviceDetails(device);
        }
    }
}
