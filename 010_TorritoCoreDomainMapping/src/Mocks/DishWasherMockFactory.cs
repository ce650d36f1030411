/*
 * Simulates a dishwasher backend in memory. It builds program selections, device readings and
 * device details, and caches each per fabrication-number string in three static dictionaries, so
 * every factory instance sees the same objects. The Get methods create an entry on first request
 * and return the cached one afterwards, with random values for readings, tab count and some
 * extras. SetProgrammAsync replaces the stored selection, makes sure the read and detail entries
 * exist, then copies the program and ExtraDryPlus value into the cached dishwasher. The demo
 * branch of GetProgrammList reads that cached dishwasher, so GetDishwasherDetails must have run
 * for the device first.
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
using System.Linq;
using System.Threading.Tasks;

namespace Torrito.Core.DomainMapping.Mocks
{
    /// <summary>
    /// Mocks the DishWasher for local testing purpose
    /// </summary>
    public class DishWasherMockFactory
    {
        /// <summary>
        /// Per-instance generator for mocked values; the caches it fills are static, so values
        /// drawn by one factory persist for all others.
        /// </summary>
        private Random rand = new Random();

        public DishWasherMockFactory()
        { }

        /// <summary>
        /// Provides an instance of the selection object for a certain device
        /// </summary>
        public async Task<DishWasherProgrammSelection> GetProgrammSelection(string fabnumber, Device device)
        {
            // Runs the lookup on a thread-pool thread. The first call for a fabrication number
            // generates and stores a selection. Later calls return the stored one as it stands,
            // including any selection written by SetProgrammAsync.
            return await Task.Run(() =>
            {
                if (!_mockwriteinstances.ContainsKey(fabnumber))
                {
                    _mockwriteinstances.Add(fabnumber, GenerateProgrammSelection(fabnumber, device));
                }
                return _mockwriteinstances[fabnumber];
            });
        }

        /// <summary>
        /// Builds a new selection whose program mirrors the device's current state. The three fixed
        /// fabrication-number strings get hand-set extras that differ only in ExtraDryPlus: the
        /// first and second build it with (false, true), the second also sets its value to true,
        /// and the third builds it with (false, false). Any other number gets visible, writable,
        /// false extras from GenerateRandomExtra, and ExtraDryPlus is left as the new selection
        /// provides it.
        /// </summary>
        private DishWasherProgrammSelection GenerateProgrammSelection(string fabnumber, Device device)
        {
            DishWasherProgrammSelection result = new DishWasherProgrammSelection();

            result.Programm.Value = device.DeviceState.ProgramId;

            if (fabnumber == "Geschirrspüler 1")
            {
                result.ExtraDry = new DomainProperty<bool>(false, false);
                result.ExtraEco = new DomainProperty<bool>(false, false);
                result.ExtraSoak = new DomainProperty<bool>(false, false);
                result.ExtraQuick = new DomainProperty<bool>(false, false);
                result.ExtraPrewash = new DomainProperty<bool>(false, false);
                result.ExtraIntensiveLowerRack = new DomainProperty<bool>(false, false);
                result.ExtraDryPlus = new DomainProperty<bool>(false, true);
            }
            else if (fabnumber == "Geschirrspüler 2")
            {
                result.ExtraDry = new DomainProperty<bool>(false, false);
                result.ExtraEco = new DomainProperty<bool>(false, false);
                result.ExtraSoak = new DomainProperty<bool>(false, false);
                result.ExtraQuick = new DomainProperty<bool>(false, false);
                result.ExtraPrewash = new DomainProperty<bool>(false, false);
                result.ExtraIntensiveLowerRack = new DomainProperty<bool>(false, false);
                result.ExtraDryPlus = new DomainProperty<bool>(false, true) { Value = true };
            }
            else if (fabnumber == "Geschirrspüler 3")
            {
                result.ExtraDry = new DomainProperty<bool>(false, false);
                result.ExtraEco = new DomainProperty<bool>(false, false);
                result.ExtraSoak = new DomainProperty<bool>(false, false);
                result.ExtraQuick = new DomainProperty<bool>(false, false);
                result.ExtraPrewash = new DomainProperty<bool>(false, false);
                result.ExtraIntensiveLowerRack = new DomainProperty<bool>(false, false);
                result.ExtraDryPlus = new DomainProperty<bool>(false, false);
            }
            else
            {
                result.ExtraDry = GenerateRandomExtra();
                result.ExtraEco = GenerateRandomExtra();
                result.ExtraSoak = GenerateRandomExtra();
                result.ExtraQuick = GenerateRandomExtra();
                result.ExtraPrewash = GenerateRandomExtra();
                result.ExtraIntensiveLowerRack = GenerateRandomExtra();
            }

            // Tab count is drawn from 0 to 255, since the upper bound of Random.Next is exclusive.
            result.TabCount = new DomainProperty<int>(false, true);
            result.TabCount.Value = rand.Next(0, 256);

            return result;
        }

        public async Task<List<ProductListItem>> GetProductList(Device device)
        {
            return await Task.Run(() =>
            {
                // Demo devices get an empty list; any other device gets a single fixed tabs item
                // at level 50.
                if (device is DemoDevice)
                {
                    return new List<ProductListItem>();
                }
                else
                {
                    List<ProductListItem> resultList = new List<ProductListItem>();
                    resultList.Add(new ProductListItem()
                    {
                        AccessType = ShopProductAccessTypeEnum.DishwasherTabsHome,
                        Level = 50.0f,
                        ProductId = "1",
                        ProductIdPackage = "1234",
                    });
                    return resultList;
                }
            });
        }

        /// <summary>
        /// Stores the given selection under fabnumber, replacing any earlier one. It then creates
        /// the read-instance and dishwasher entries if absent, because SetDetails indexes the
        /// dishwasher cache without checking. SetDetails keys by device.FabricationNumber, so
        /// fabnumber must match it or that lookup can throw KeyNotFoundException. The returned
        /// selection is the same object that was passed in.
        /// </summary>
        public async Task<DishWasherProgrammSelection> SetProgrammAsync(DishWasherProgrammSelection selection, string fabnumber, Device device)
        {
            if (!_mockwriteinstances.ContainsKey(fabnumber))
            {
                _mockwriteinstances.Add(fabnumber, selection);
            }
            else
            {
                _mockwriteinstances[fabnumber] = selection;
            }

            if (!_mockreadinstances.ContainsKey(fabnumber))
            {
                await this.GetDeviceDetails(fabnumber, device);
            }

            if (!_mockDishwasher.ContainsKey(fabnumber))
            {
                await this.GetDishwasherDetails(fabnumber, device);
            }

            SetDetails(selection, device);

            return _mockwriteinstances[fabnumber];
        }

        /// <summary>
        /// Copies the selected program id and ExtraDryPlus value into the cached dishwasher, so
        /// later detail reads reflect the written selection.
        /// </summary>
        private void SetDetails(DishWasherProgrammSelection selection, Device device)
        {
            _mockDishwasher[device.FabricationNumber].ProgramId.Value = selection.Programm.Value;
            (_mockDishwasher[device.FabricationNumber] as DishWasher).ExtraDryPlus.Value = selection.ExtraDryPlus.Value;
        }

        public long GetRandomProgrammId()
        {
            // Picks uniformly among all members of the program-id enum, None included.
            var values = Enum.GetValues(typeof(DishWasherProgrammId));
            return (long)values.GetValue(rand.Next(values.Length));
        }

        private DomainProperty<bool> GenerateRandomExtra()
        {
            // Returns a visible, writable extra whose value is always false; nothing here is drawn
            // from rand.
            return new DomainProperty<bool>() { IsVisible = true, IsWritable = true, Value = false };
        }

        /// <summary>
        /// Provides an instance of the programm selection with a list of possible values
        /// </summary>
        public async Task<BaseProgrammSelection<long>> GetProgrammList(Device device)
        {
            return await Task.Run(() =>
            {
                // Demo devices get a fixed list of eight program ids, with the current value taken
                // from the cached dishwasher. That indexer throws if GetDishwasherDetails has not
                // yet run for the device's fabrication number.
                if (device is DemoDevice)
                {
                    DishWasherProgrammSelection demoResult = new DishWasherProgrammSelection();
                    demoResult.Programm.Value = _mockDishwasher[device.FabricationNumber].ProgramId.Value;
                    demoResult.Programm.PossibleValues = new List<long>()
                    {
                        51, 52, 53, 54, 55, 56, 57, 61
                    };
                    demoResult.Programm.IsWritable = true;
                    demoResult.Programm.IsVisible = true;
                    return demoResult;
                }

                List<long> possibleProgramms = this.GetPossibleProgramList();
                // Preselects the seventh entry of the enum-derived list, so the enum needs at
                // least seven members besides None or this index throws
                // ArgumentOutOfRangeException.
                long selectedValue = possibleProgramms[6];

                DishWasherProgrammSelection result = new DishWasherProgrammSelection();
                result.Programm.Value = selectedValue;
                result.Programm.PossibleValues = possibleProgramms;
                result.Programm.IsWritable = true;
                result.Programm.IsVisible = true;
                return result;
            });
        }

        /// <summary>
        /// Collects every program-id enum value except None, as longs, in the order Enum.GetValues
        /// returns them. The Contains check drops duplicates, which arise when two enum names share
        /// one numeric value.
        /// </summary>
        private List<long> GetPossibleProgramList()
        {
            List<long> result = new List<long>();

            foreach (DishWasherProgrammId var in Enum.GetValues(typeof(DishWasherProgrammId)))
            {
                if (var != DishWasherProgrammId.None)
                {
                    if (!result.Contains((int)var))
                    {
                        result.Add((int)var);
                    }
                }
            }

            return result;
        }

        public async Task<ProtocolDishWasher> GetDeviceDetails(string fabnumber, Device device)
        {
            // Caches one read instance per fabrication number, so its random readings are drawn
            // once and stay stable across calls.
            return await Task.Run(() =>
            {
                if (!_mockreadinstances.ContainsKey(fabnumber))
                {
                    _mockreadinstances.Add(fabnumber, GenerateReadInstance(device));
                }

                return _mockreadinstances[fabnumber];
            });
        }

        /// <summary>
        /// Consumption estimates and last-program consumption are each drawn from 0 to 99. Salt and
        /// rinse-aid levels are also 0 to 99, and each is visible on a fair coin flip, as is the
        /// external detergent container flag. The program id copies the device's state.
        /// </summary>
        private ProtocolDishWasher GenerateReadInstance(Device device)
        {
            ProtocolDishWasher result = new ProtocolDishWasher();
            result.EcoFeedback.ConsumptionEstimationPower.Value = rand.Next(0, 100);
            result.EcoFeedback.ConsumptionEstimationWater.Value = rand.Next(0, 100);
            result.EcoFeedback.EnergyConsumptionLastProg.Value = (ushort) rand.Next(0,100);
            result.EcoFeedback.WaterConsumptionLastProg.Value = (ushort) rand.Next(0, 100);

            result.SaltLevel.Value = (short)rand.Next(0, 100);
            result.SaltLevel.IsVisible = (1 == rand.Next(0, 2));



            result.RinseAidLevel.Value = (short)rand.Next(0, 100);
            result.RinseAidLevel.IsVisible = (1 == rand.Next(0, 2));

            result.HasExternalDetergentContainer.Value = (1 == rand.Next(0, 2));
            result.ProgramId.Value = device.DeviceState.ProgramId;

            return result;
        }

        private DishWasher GenerateDishwasher(Device device)
        {
            // Every device, demo or not, gets the fixed demo details.
            return GenerateDemoDeviceDetails(device);
        }

        /// <summary>
        /// Builds a dishwasher with fixed values: program 9, 96 minutes remaining, fixed eco and
        /// consumable figures, and all extras built with (false, true). The state comes from the
        /// device, and the remaining time is also written back to device.DeviceState, so generating
        /// details changes the device passed in.
        /// </summary>
        private DishWasher GenerateDemoDeviceDetails(Device device)
        {
            DishWasher result = new DishWasher();
            result.IsMobileControlOn.Value = true;
            result.IsMobileControlOn.IsVisible = true;
            result.ProgramId.Value = 9;
            result.ProgramId.IsVisible = true;
            result.ProgramId.LocalizationKey = "GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__9";
            result.State.Value = device.DeviceState.Status;
            result.RemainingTime.Value = TimeSpan.FromMinutes(96.0);
            device.DeviceState.RemainingTime = result.RemainingTime.Value;
            result.RemainingTime.IsVisible = true;
            result.StartTime.IsVisible = true;
            result.Duration.IsVisible = true;
            result.EcoFeedback.ConsumptionEstimationWater.Value = 50;
            result.EcoFeedback.ConsumptionEstimationWater.IsVisible = true;
            result.EcoFeedback.ConsumptionEstimationPower.Value = 30;
            result.EcoFeedback.ConsumptionEstimationPower.IsVisible = true;
            result.EcoFeedback.EnergyConsumptionLastProg.Value = 50;
            result.EcoFeedback.WaterConsumptionLastProg.Value = 30;
            result.ExtraDry = new DomainProperty<bool>(false, true);
            result.ExtraEco = new DomainProperty<bool>(false, true);
            result.ExtraSoak = new DomainProperty<bool>(false, true);
            result.ExtraQuick = new DomainProperty<bool>(false, true);
            result.ExtraPrewash = new DomainProperty<bool>(false, true);
            result.ExtraIntensiveLowerRack = new DomainProperty<bool>(false, true);
            result.ExtraDryPlus = new DomainProperty<bool>(false, true);
            result.Consumables.RinseAidLevel.Value = 90;
            result.Consumables.RinseAidLevel.IsVisible = true;
            result.Consumables.SaltLevel.Value = 40;
            result.Consumables.SaltLevel.IsVisible = true;
            result.ExternalDosageActive.Value = false;
            result.StartAction.IsVisible = true;
            return result;
        }

        internal async Task<DishWasher> GetDishwasherDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                // The first call per fabrication number fixes the dishwasher object; SetDetails
                // later mutates that same cached instance.
                if (!_mockDishwasher.ContainsKey(fabricationNumber))
                {
                    _mockDishwasher.Add(fabricationNumber, GenerateDishwasher(device));
                }

                return _mockDishwasher[fabricationNumber];
            });
        }

        /// <summary>
        /// Static caches keyed by fabrication number, shared by every factory instance for the life
        /// of the process: read readings, written selections and full dishwasher details.
        /// </summary>
        private static Dictionary<string, ProtocolDishWasher> _mockreadinstances = new Dictionary<string, ProtocolDishWasher>();
        private static Dictionary<string, DishWasherProgrammSelection> _mockwriteinstances = new Dictionary<string, DishWasherProgrammSelection>();
        private static Dictionary<string, DishWasher> _mockDishwasher = new Dictionary<string, DishWasher>();
    }
}
