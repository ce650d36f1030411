/*
 * Builds Hood details for a device and stores them in a static dictionary keyed by fabrication
 * number, so the values chosen for a number stay fixed after the first request. A DemoDevice gets
 * fixed values with no actions; any other device gets randomly drawn values from the instance's
 * Random through GenerateRandomExtra and the two GenerateRandom overloads, with some properties
 * forced visible. Random draws happen only when an entry is first built.
 */
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Core.Model.Devices.AppSpec;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Extensions;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.Services.Mocks;

namespace Torrito.Core.DomainMapping.ProtocolClients.Factories.Mocks
{
    public class HoodMockFactory
    {
        /// <summary>
        /// Static and shared by all instances; random values drawn for a number are kept for the
        /// lifetime of the type.
        /// </summary>
        private static Dictionary<string, Model.Model.Devices.AppSpec.Hood> _mockReadInstances = new Dictionary<string, Model.Model.Devices.AppSpec.Hood>();
        /// <summary>
        /// Each factory instance has its own Random, so separate instances draw separate sequences.
        /// </summary>
        private readonly Random rand = new Random();

        /// <summary>
        /// Fixed values: ventilation step 0, follow-up time choices without a chosen value, grease
        /// filter at 90 and visible, light value 1 and visible.
        /// </summary>
        private Model.Model.Devices.AppSpec.Hood GenerateDemoDeviceDetails(Device device)
        {
            Model.Model.Devices.AppSpec.Hood result = new Model.Model.Devices.AppSpec.Hood()
            {
                VentilationStep = { Value = 0 },
                // Nachlaufzeit
                FollowUpTime =
                {
                    IsVisible = true,
                    IsWritable = true,
                    PossibleValues = new List<int>() { 0, 5, 15, 60 },
                    PossibleLocalizedValues = new List<string>() { "APP___STATUS_TEXT_OFF__INFO", "APP_5_MINUTES", "APP_15_MINUTES", "APP_60_MINUTES" }
                },
                GreaseFilterFillLevel = { Value = 90, IsVisible = true },
                IsLightOn = { Value = 1, IsVisible = true }
            };
            return result;
        }

        private Model.Model.Devices.AppSpec.Hood GenerateMockedDeviceDetails(Device device)
        {
            Model.Model.Devices.AppSpec.Hood result = new Model.Model.Devices.AppSpec.Hood()
            {
                // Tasten
                HeightAdjustmentActionUp = GenerateRandomExtra(true, true),
                HeightAdjustmentActionDown = GenerateRandomExtra(true, true),
                HeightAdjustmentActionStop = GenerateRandomExtra(true, true),

                VentilationStep = { Value = 0 },

                // Nachlaufzeit
                FollowUpTime = GenerateRandom<int>(new List<int>() { 0, 5, 15, 60 }, new List<string>() { "APP___STATUS_TEXT_OFF__INFO", "APP_5_MINUTES", "APP_15_MINUTES", "APP_60_MINUTES" }, true),
                CoalFilterFillLevel = { Value = rand.Next(0, 10) * 10 },
                GreaseFilterFillLevel = { Value = rand.Next(0, 10) * 10 },
                StopAction = GenerateRandomExtra(true),

                DimmingLight1 = GenerateRandom<int>(0, 100, true),
                DimmingLight2 = GenerateRandom<int>(0, 100, true),
                IsLightOn = GenerateRandom<long>(1, 2, true)
            };
            return result;
        }

        private Model.Model.Devices.AppSpec.Hood GenerateReadInstance(Device device)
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
        /// Each flag is true when forced or when a coin flip lands above 0.5; because of
        /// short-circuiting, a forced flag draws no number, which changes the random sequence seen
        /// by later draws. Value copies visibility.
        /// </summary>
        private DomainProperty<bool> GenerateRandomExtra(bool enabled = false, bool writeable = false)
        {
            var result = new DomainProperty<bool>
            {
                IsVisible = enabled || rand.NextDouble() > 0.5,
                IsWritable = writeable || rand.NextDouble() > 0.5
            };
            result.Value = result.IsVisible;

            return result;
        }

        /// <summary>
        /// Draws an int in the half-open range from min to max and converts it to T with ToType;
        /// writability stays random even when visibility is forced.
        /// </summary>
        private DomainProperty<T> GenerateRandom<T>(int min, int max, bool forcedEnable = false)
        {
            var result = new DomainProperty<T>
            {
                IsVisible = forcedEnable || rand.NextDouble() > 0.5,
                IsWritable = rand.NextDouble() > 0.5,
                Value = rand.Next(min, max).ToType<T>()
            };

            return result;
        }

        /// <summary>
        /// Picks a uniform index into possibleValues; with an empty list rand.Next(0, 0) returns 0
        /// and the indexing throws.
        /// </summary>
        private DomainProperty<T> GenerateRandom<T>(List<T> possibleValues, List<string> possibleLocalizationKeys, bool forcedEnabled = false)
        {
            var result = new DomainProperty<T>
            {
                IsVisible = forcedEnabled || rand.NextDouble() > 0.5,
                IsWritable = rand.NextDouble() > 0.5,
                PossibleValues = possibleValues,
                PossibleLocalizedValues = possibleLocalizationKeys
            };
            int index = rand.Next(0, possibleValues.Count);
            result.Value = possibleValues[index];

            return result;
        }

        /// <summary>
        /// On a hit the device argument is not read and no random numbers are drawn.
        /// </summary>
        public async Task<Model.Model.Devices.AppSpec.Hood> GetDeviceDetails(string fabnumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockReadInstances.ContainsKey(fabnumber))
                {
                    _mockReadInstances.Add(fabnumber, this.GenerateReadInstance(device));
                }

                return _mockReadInstances[fabnumber];
            });
        }
    }
}
