/*
 * Simulates a washing machine's cloud data in memory, using three static caches keyed by
 * fabrication number: the full machine state, a protocol-level read view, and the last program
 * selection. Entries are created on first access. Demo devices get values tied to their device
 * state, and every other device gets a fixed default machine. Because the caches are static, every
 * factory instance reads and changes the same machines. A machine must be cached before its read
 * view is built or its program list is read, so GetWashingMachineDetails or GetProgramSelection
 * has to run first for that number. SetProgramAsync stores a selection and copies its settings
 * onto the cached machine.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;
using System;

namespace Torrito.Core.DomainMapping.Mocks
{
    public partial class WashingMachineMockFactory
    {
        /// <summary>
        /// Read views built by GenerateReadInstance from the cached machine. The shown code only
        /// adds entries here, so a view, once created, stays the one returned for that number.
        /// </summary>
        private static readonly Dictionary<string, ProtocolWashingMachine>  _mockreadinstances = new Dictionary<string, ProtocolWashingMachine> ();
        /// <summary>
        /// Latest program selection per fabrication number. GetProgramSelection creates an entry
        /// when there is none, and SetProgramAsync replaces it.
        /// </summary>
        private static readonly Dictionary<string, WashingMachineProgrammSelection>  _mockwriteinstances = new Dictionary<string, WashingMachineProgrammSelection> ();
        /// <summary>
        /// Full machine state per fabrication number. SetDetails, GetProgramList and
        /// GenerateReadInstance index it directly, so each of them throws KeyNotFoundException when
        /// the number has no entry yet.
        /// </summary>
        private static readonly Dictionary<string, WashingMachine>  _mockWashingMachine = new Dictionary<string, WashingMachine> ();
        private readonly Random _rand = new Random();

        /// <summary>
        /// Returns the cached selection, creating it and, if needed, the machine behind it.
        /// Repeated calls return the same object until SetProgramAsync stores another one.
        /// </summary>
        public async Task<WashingMachineProgrammSelection>  GetProgramSelection(string fabNumber, Device device)
        {
            return await Task.Run(() =>
                    {
                        if (! _mockwriteinstances.ContainsKey(fabNumber))
                            _mockwriteinstances.Add(fabNumber, GenerateProgramSelection(fabNumber, device));

                        return _mockwriteinstances[fabNumber];
                    });
        }

        /// <summary>
        /// The first selection of a machine: its current program, every other setting at the
        /// selection's defaults. The machine is generated first when none is cached yet.
        /// </summary>
        private static WashingMachineProgrammSelection GenerateProgramSelection(string fabNumber, Device device)
        {
            if (!_mockWashingMachine.ContainsKey(fabNumber))
                _mockWashingMachine.Add(fabNumber, GenerateWashingMachine(device));

            var selection = new WashingMachineProgrammSelection();
            selection.Programm.Value = _mockWashingMachine[fabNumber].ProgramId.Value;
            return selection;
        }

        /// <summary>
        /// Always completes with a new empty list.
        /// </summary>
        public async Task<List<ProductListItem>> GetProductList()
        {
            return await Task.Run(() => new List<ProductListItem>());
        }

        /// <summary>
        /// Stores the given selection as the current one for fabNumber and returns that same
        /// object. The other steps make sure the machine and its read view exist, then write the
        /// selection onto the machine.
        /// </summary>
        public async Task<WashingMachineProgrammSelection>  SetProgramAsync(WashingMachineProgrammSelection selection, string fabNumber, Device device)
        {
            if (!_mockwriteinstances.ContainsKey(fabNumber))
                _mockwriteinstances.Add(fabNumber, selection);
            else
                _mockwriteinstances[fabNumber] = selection;

            // The machine must exist before the read view, because GenerateReadInstance reads the
            // machine from the cache and would throw without it.
            if (!_mockWashingMachine.ContainsKey(fabNumber))
                await GetWashingMachineDetails(fabNumber, device);

            // The read view is built only when missing. An existing view is kept as it is.
            if (!_mockreadinstances.ContainsKey(fabNumber))
                await GetDeviceDetails(fabNumber);

            // SetDetails looks the machine up by device.FabricationNumber, not by fabNumber. It
            // finds the machine ensured above only when the two numbers are equal, or when the
            // device's own number is already cached.
            SetDetails(selection, device);
            return _mockwriteinstances[fabNumber];
        }

        private static void SetDetails(WashingMachineProgrammSelection selection, Device device)
        {
            // The machine must already be cached under the device's fabrication number, or this
            // indexer throws.
            var deviceDetails = _mockWashingMachine[device.FabricationNumber];

            deviceDetails.ProgramId.Value = selection.Programm.Value;
            // The selected speed is cast to int before it is stored as the machine's spinning
            // speed.
            deviceDetails.SpinningSpeed.Value = (int)(selection.SpinningSpeed.Value);
            // The temperature choice becomes degrees, for example _60_DEG gives 60. Any value
            // without a case gives 0.
            deviceDetails.Temperature.Value = GetTemperature(selection.Temperature.Value);
            deviceDetails.SoilingDegree.Value = selection.Soiling.Value;
            // The localization key comes from the machine's own key table. For a generated machine
            // the keys are 1, 2 and 3, so a soiling value of 3 gives
            // "WA__VERSCHMUTZUNGSGRADENUM__3", while any other value throws KeyNotFoundException.
            deviceDetails.SoilingDegree.LocalizationKey = deviceDetails.SoilingDegree.PossibleValuesLocalizationKeys[selection.Soiling.Value];

            // Copies the cap type and the detergents of both containers, together with their keys
            // and active flags.
            UpdateTwindosCapdosSection(deviceDetails, selection);

            // Fill levels are copied as plain values. Visibility and insertion state stay as the
            // machine had them.
            deviceDetails.ContainerOne.FillLevel.Value = selection.ContainerOne.FillLevel.Value;
            deviceDetails.ContainerTwo.FillLevel.Value = selection.ContainerTwo.FillLevel.Value;
        }

        /// <summary>
        /// Builds a new selection on each call, with the machine's current program as its value.
        /// The machine must be cached for the device's fabrication number, or the lookup throws
        /// inside the task and the exception surfaces at the await.
        /// </summary>
        public async Task<BaseProgrammSelection<long>>  GetProgramList(Device device)
        {
            return await Task.Run(() =>
                                  {
                                      var programm = new WashingMachineProgrammSelection();
                                      programm.Programm.Value = _mockWashingMachine[device.FabricationNumber].ProgramId.Value;
                                      // A fixed list of thirteen program ids, the same for every
                                      // device.
                                      programm.Programm.PossibleValues = new List<long> {24, 6, 7, 4, 8, 9, 23, 51, 14, 21, 133, 91, 122};
                                      programm.Programm.IsWritable = true;
                                      programm.Programm.IsVisible = true;
                                      return programm;
                                  }
                );
        }

        /// <summary>
        /// Returns the cached read view, building it on first use. Building it needs the machine
        /// already cached under fabNumber, so an unknown number fails with KeyNotFoundException
        /// when awaited.
        /// </summary>
        public async Task<ProtocolWashingMachine> GetDeviceDetails(string fabNumber)
        {
            return await Task.Run(() =>
                    {
                        if (!_mockreadinstances.ContainsKey(fabNumber))
                            _mockreadinstances.Add(fabNumber, GenerateReadInstance(fabNumber));

                        return _mockreadinstances[fabNumber];
                    });
        }

        /// <summary>
        /// Takes the program id, both eco forecasts, and each container's fill level and insertion
        /// state from the cached machine. The nested ContainerOne and ContainerTwo initializers set
        /// properties on the container objects the new instance already holds; they do not create
        /// new containers.
        /// </summary>
        private static ProtocolWashingMachine GenerateReadInstance(string fabricationNr)
        {
            var deviceDetails = _mockWashingMachine[fabricationNr];

            var deviceInstance = new ProtocolWashingMachine
            {
                ProgramId = deviceDetails.ProgramId,
                EcoFeedbackWaterForeCast = deviceDetails.EcoFeedbackWaterForeCast,
                EcoFeedbackEnergyForeCast = deviceDetails.EcoFeedbackEnergyForeCast,
                ContainerOne =
                {   
                    FillLevel = deviceDetails.ContainerOne.FillLevel,
                    IsInserted = deviceDetails.ContainerOne.IsInserted,
                },
                ContainerTwo =
                {
                    FillLevel = deviceDetails.ContainerTwo.FillLevel,
                    IsInserted = deviceDetails.ContainerTwo.IsInserted,
                },
            };
            return deviceInstance;
        }

        /// <summary>
        /// Demo devices get a machine linked to their device state. Any other device gets the fixed
        /// default machine.
        /// </summary>
        private static WashingMachine GenerateWashingMachine(Device device)
        {
            if (device is DemoDevice)
                return GenerateDemoDeviceDetails(device);

            return GenerateMockedDeviceDetails();
        }

        private static WashingMachine GenerateDemoDeviceDetails(Device device)
        {
            // Unlike the default machine, the demo machine's State is taken from the device's
            // current status.
            var machine = new WashingMachine
            { 
                IsMobileControlOn = { Value = true, IsVisible = true },
                ProgramId = { Value = 146, IsVisible = true, LocalizationKey="WA__WA_PROGRAMMIDENUM__146"},
                State = { Value = device.DeviceState.Status }
            };

            machine.Temperature.Value = 40;
            machine.Temperature.IsVisible = true;
            machine.SpinningSpeed.Value = 1600;
            machine.SpinningSpeed.IsVisible = true;
            machine.RemainingTime.Value = TimeSpan.FromMinutes(59);
            // Writes the 59 minutes back into the device state, so the device and the machine
            // report the same remaining time.
            device.DeviceState.RemainingTime = machine.RemainingTime.Value;
            machine.RemainingTime.IsVisible = true;
            machine.StartTime.IsVisible = true;
            machine.Duration.IsVisible = true;
            machine.SoilingDegree.Value = 2;
            machine.SoilingDegree.LocalizationKey = "WA__VERSCHMUTZUNGSGRADENUM__2";
            machine.SoilingDegree.IsVisible = true;
            machine.SoilingDegree.PossibleValues.AddRange(new List<long> { 1, 2, 3 });
            machine.SoilingDegree.IsWritable = true;
            // Maps each soiling value to a key built from the value. Value 2, for example, gives
            // "WA__VERSCHMUTZUNGSGRADENUM__2", the same key set for the starting value above.
            // SetDetails looks keys up in this table.
            machine.SoilingDegree.PossibleValuesLocalizationKeys = new Dictionary<long, string>
                                                                   {
                                                                       {
                                                                           machine.SoilingDegree.PossibleValues[0],
                                                                           string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",
                                                                                         machine.SoilingDegree.PossibleValues[0])
                                                                           },
                                                                       {
                                                                           machine.SoilingDegree.PossibleValues[1],
                                                                           string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",
                                                                                         machine.SoilingDegree.PossibleValues[1])
                                                                           },
                                                                       {
                                                                           machine.SoilingDegree.PossibleValues[2],
                                                                           string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",
                                                                                         machine.SoilingDegree.PossibleValues[2])
                                                                           }
                                                                   };

            machine.StainExtraUniversal.IsVisible = true;
            machine.StainExtraUniversal.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENUNIVERSAL__18";
            machine.StainExtraUniversal.IsWritable = true;
            machine.StainExtraEgg.IsVisible = true;
            machine.StainExtraEgg.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENEI__16";
            machine.StainExtraCoffee.IsVisible = true;
            machine.StainExtraCoffee.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENKAFFEE__22";
            machine.StainExtraFruitVegetableJuice.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENFRUCHTGEMUESE__19";
            machine.StainExtraFruitVegetableJuice.IsVisible = true;
            machine.StainExtraFruitVegetableJuice.IsWritable = true;
            machine.MaxLoad.Value = 5;
            machine.MaxLoad.IsVisible = true;
            machine.LoadLevel.Value = 1;
            machine.LoadLevel.LocalizationKey = "WA__WA_BELADUNGSANZEIGEENUM__24";
            machine.LoadLevel.IsVisible = true;
            machine.EcoFeedbackEnergyForeCast.Value = 50;
            machine.EcoFeedbackEnergyForeCast.IsVisible = true;
            machine.EcoFeedbackWaterForeCast.Value = 30;
            machine.EcoFeedbackWaterForeCast.IsVisible = true;
            machine.DosageRecommendation.Value = 40;
            machine.DosageRecommendation.IsVisible = true;
            machine.StartAction.IsVisible = true;
            machine.ContainerOne.Detergent.PossibleValues.AddRange(new List<long> {1, 2});
            // Container one starts with the first detergent, 1, and both of its keys are formatted
            // with that value.
            machine.ContainerOne.Detergent.Value = machine.ContainerOne.Detergent.PossibleValues[0];
            machine.ContainerOne.Detergent.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__{0}", machine.ContainerOne.Detergent.Value);
            machine.ContainerOne.DetergentSelection.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM__{0}", machine.ContainerOne.Detergent.Value);
            // Container two is assigned the same list object as container one, so a change to
            // either list is seen by both containers.
            machine.ContainerTwo.Detergent.PossibleValues = machine.ContainerOne.Detergent.PossibleValues;
            // Container two takes the second entry, so its detergent is 2 and its keys end in 2.
            machine.ContainerTwo.Detergent.Value = machine.ContainerTwo.Detergent.PossibleValues[1];
            machine.ContainerTwo.Detergent.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__{0}", machine.ContainerTwo.Detergent.Value);
            machine.ContainerTwo.DetergentSelection.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM__{0}", machine.ContainerTwo.Detergent.Value);
            machine.CapDosing.PossibleValues.AddRange(new List<long> {1, 2});
            // Cap dosing starts at the second possible value, 2, and its key ends in 2.
            machine.CapDosing.Value = machine.CapDosing.PossibleValues[1];
            machine.CapDosing.IsVisible = true;
            machine.CapDosing.LocalizationKey = string.Format("WA__WA_KAPSELDOSIERUNGENUM__{0}", machine.CapDosing.Value);
            machine.ContainerOne.FillLevel.IsVisible = true;
            // Container one starts empty at fill level 0, and container two starts at 70. Both are
            // marked inserted.
            machine.ContainerOne.FillLevel.Value = 0;
            machine.ContainerOne.IsInserted.Value = true;
            machine.ContainerTwo.FillLevel.IsVisible = true;
            machine.ContainerTwo.FillLevel.Value = 70;
            machine.ContainerTwo.IsInserted.Value = true;

            return machine;
        }

        /// <summary>
        /// Sets the same values as the demo machine, except that no State is set and no device
        /// state is changed.
        /// </summary>
        private static WashingMachine GenerateMockedDeviceDetails()
        {
            var machine = new WashingMachine
            { 
                IsMobileControlOn = { Value = true, IsVisible = true },
                ProgramId = { Value = 146, IsVisible = true, LocalizationKey="WA__WA_PROGRAMMIDENUM__146"}
            };

            machine.Temperature.Value = 40;
            machine.Temperature.IsVisible = true;
            machine.SpinningSpeed.Value = 1600;
            machine.SpinningSpeed.IsVisible = true;
            machine.RemainingTime.Value = TimeSpan.FromMinutes(59);
            machine.RemainingTime.IsVisible = true;
            machine.StartTime.IsVisible = true;
            machine.Duration.IsVisible = true;
            machine.SoilingDegree.Value = 2;
            machine.SoilingDegree.LocalizationKey = "WA__VERSCHMUTZUNGSGRADENUM__2";
            machine.SoilingDegree.IsVisible = true;
            machine.SoilingDegree.PossibleValues.AddRange(new List<long> {1, 2, 3});
            machine.SoilingDegree.IsWritable = true;
            machine.SoilingDegree.PossibleValuesLocalizationKeys = new Dictionary<long, string>
                                                                   {
                                                                       {
                                                                           machine.SoilingDegree.PossibleValues[0],
                                                                           string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",
                                                                                         machine.SoilingDegree.PossibleValues[0])
                                                                           },
                                                                       {
                                                                           machine.SoilingDegree.PossibleValues[1],
                                                                           string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",
                                                                                         machine.SoilingDegree.PossibleValues[1])
                                                                           },
                                                                       {
                                                                           machine.SoilingDegree.PossibleValues[2],
                                                                           string.Format("WA__VERSCHMUTZUNGSGRADENUM__{0}",
                                                                                         machine.SoilingDegree.PossibleValues[2])
                                                                           }
                                                                   };

            machine.StainExtraUniversal.IsVisible = true;
            machine.StainExtraUniversal.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENUNIVERSAL__18";
            machine.StainExtraUniversal.IsWritable = true;
            machine.StainExtraEgg.IsVisible = true;
            machine.StainExtraEgg.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENEI__16";
            machine.StainExtraCoffee.IsVisible = true;
            machine.StainExtraCoffee.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENKAFFEE__22";
            machine.StainExtraFruitVegetableJuice.LocalizationKey = "WA__WA_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD0__EXTRAFLECKENFRUCHTGEMUESE__19";
            machine.StainExtraFruitVegetableJuice.IsVisible = true;
            machine.StainExtraFruitVegetableJuice.IsWritable = true;
            machine.MaxLoad.Value = 5;
            machine.MaxLoad.IsVisible = true;
            machine.LoadLevel.Value = 1;
            machine.LoadLevel.LocalizationKey = "WA__WA_BELADUNGSANZEIGEENUM__24";
            machine.LoadLevel.IsVisible = true;
            machine.EcoFeedbackEnergyForeCast.Value = 50;
            machine.EcoFeedbackEnergyForeCast.IsVisible = true;
            machine.EcoFeedbackWaterForeCast.Value = 30;
            machine.EcoFeedbackWaterForeCast.IsVisible = true;
            machine.DosageRecommendation.Value = 40;
            machine.DosageRecommendation.IsVisible = true;
            machine.StartAction.IsVisible = true;
            machine.ContainerOne.Detergent.PossibleValues.AddRange(new List<long> {1, 2});
            machine.ContainerOne.Detergent.Value = machine.ContainerOne.Detergent.PossibleValues[0];
            machine.ContainerOne.Detergent.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__{0}", machine.ContainerOne.Detergent.Value);
            machine.ContainerOne.DetergentSelection.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM__{0}", machine.ContainerOne.Detergent.Value);
            machine.ContainerTwo.Detergent.PossibleValues = machine.ContainerOne.Detergent.PossibleValues;
            machine.ContainerTwo.Detergent.Value = machine.ContainerTwo.Detergent.PossibleValues[1];
            machine.ContainerTwo.Detergent.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__{0}", machine.ContainerTwo.Detergent.Value);
            machine.ContainerTwo.DetergentSelection.LocalizationKey = string.Format("WA__WA_WASCHMITTELARTENENUM__{0}", machine.ContainerTwo.Detergent.Value);
            machine.CapDosing.PossibleValues.AddRange(new List<long> {1, 2});
            machine.CapDosing.Value = machine.CapDosing.PossibleValues[1];
            machine.CapDosing.IsVisible = true;
            machine.CapDosing.LocalizationKey = string.Format("WA__WA_KAPSELDOSIERUNGENUM__{0}", machine.CapDosing.Value);
            machine.ContainerOne.FillLevel.IsVisible = true;
            machine.ContainerOne.FillLevel.Value = 0;
            machine.ContainerOne.IsInserted.Value = true;
            machine.ContainerTwo.FillLevel.IsVisible = true;
            machine.ContainerTwo.FillLevel.Value = 70;
            machine.ContainerTwo.IsInserted.Value = true;

            return machine;
        }

        /// <summary>
        /// Returns the cached machine, generating it from the device when the number has none.
        /// SetProgramAsync calls it so that the machine exists before the read view is built.
        /// </summary>
        internal async Task<WashingMachine> GetWashingMachineDetails(string fabricationNumber, Device device)
        {
            return await Task.Run(() =>
            {
                if (!_mockWashingMachine.ContainsKey(fabricationNumber))
                    _mockWashingMachine.Add(fabricationNumber, GenerateWashingMachine(device));

                return _mockWashingMachine[fabricationNumber];
            });
        }

        /// <summary>
        /// Maps the four known temperature choices to degrees. Any other value falls through to 0.
        /// </summary>
        private static int GetTemperature(ProtocolWashingMachine.Temperature value)
        {
            switch (value)
            {
                case ProtocolWashingMachine.Temperature._30_DEG:
                    return 30;
                case ProtocolWashingMachine.Temperature._40_DEG:
                    return 40;
                case ProtocolWashingMachine.Temperature._60_DEG:
                    return 60;
                case ProtocolWashingMachine.Temperature._90_DEG:
                    return 90;
            }
            return 0;
        }

        /// <summary>
        /// Writes the cap type and both containers' detergents onto the machine. The stored keys
        /// are then rebuilt from the stored values, so each key keeps naming the value it belongs
        /// to.
        /// </summary>
        private static void UpdateTwindosCapdosSection(WashingMachine deviceDetails, WashingMachineProgrammSelection selection)
        {
            deviceDetails.CapDosing.Value = selection.CapType.Value;
            deviceDetails.CapDosing.LocalizationKey =
                string.Format("WA__WA_KAPSELDOSIERUNGENUM__{0}", selection.CapType.Value);

            // The selected detergent is cast to int and then widened to long before it is stored.
            deviceDetails.ContainerOne.Detergent.Value =
                (long)(int) selection.ContainerOne.Detergent.Value;

            deviceDetails.ContainerTwo.Detergent.Value =
                (long)(int) selection.ContainerTwo.Detergent.Value;

            // The keys are built from the values just stored. A detergent of 2, for example, gives
            // "WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__2" here and
            // "WA__WA_WASCHMITTELARTENENUM__2" for the selection key.
            deviceDetails.ContainerOne.Detergent.LocalizationKey =
                string.Format("WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__{0}",
                              deviceDetails.ContainerOne.Detergent.Value);

            deviceDetails.ContainerTwo.Detergent.LocalizationKey =
                string.Format("WA__WA_WASCHMITTELARTENENUM_EINSTELLUNGSMENUE__{0}",
                              deviceDetails.ContainerTwo.Detergent.Value);

            deviceDetails.ContainerOne.DetergentSelection.LocalizationKey =
                string.Format("WA__WA_WASCHMITTELARTENENUM__{0}",
                              deviceDetails.ContainerOne.Detergent.Value);

            deviceDetails.ContainerTwo.DetergentSelection.LocalizationKey =
                string.Format("WA__WA_WASCHMITTELARTENENUM__{0}",
                              deviceDetails.ContainerTwo.Detergent.Value);

            // The active detergent is the selected detergent, cast through short, only while the
            // container's detergent is marked selected. Otherwise it is 0. A container with
            // detergent 2 that is not selected therefore stores 2 as its detergent and 0 as
            // active.
            if (selection.ContainerOne.IsDetergentSelected.Value)
            {
                deviceDetails.ContainerOne.DetergentActive.Value = (long)((short)selection.ContainerOne.Detergent.Value);
            }
            else
            {
                deviceDetails.ContainerOne.DetergentActive.Value = 0;
            }

            // Container two follows the same rule on its own flag, independent of container one.
            if (selection.ContainerTwo.IsDetergentSelected.Value)
            {
                deviceDetails.ContainerTwo.DetergentActive.Value = (long)((short)selection.ContainerTwo.Detergent.Value);
            }
            else
            {
                deviceDetails.ContainerTwo.DetergentActive.Value = 0;
            }
        }
    }
}
