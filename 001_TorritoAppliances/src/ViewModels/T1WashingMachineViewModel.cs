/*
 * Drives the control screen of one washing machine by reading device details and the programme
 * selection through Connection, turning them into localized strings and checkable item lists, and
 * writing the user's choices back. UpdateAppSpecAsync refreshes the device details and rebuilds
 * the TwinDos fill-level child model. UpdateMobileControlAsync refreshes the programme selection
 * and keeps some values the user already chose. Every Select method changes the programme
 * selection in place and then queues work items through Enqueue, such as a device write or a
 * details refresh. State is shared through the base class's DeviceDetails and ProgrammSelection,
 * which the typed properties below cast. After a TwinDos detergent toggle, a polling loop re-reads
 * the details until the device reports the new state or the timeout runs out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.Converters;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Base;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Extensions;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using static Torrito.Core.Model.Devices.ProtocolWashingMachine;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Telemetry;
using WashingMachine = Torrito.Core.Model.Devices.WashingMachine;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// View model for a single washing machine, built on MobileControlDeviceViewModel, whose work
    /// queue, Connection, field lists and shared DeviceDetails and ProgrammSelection it uses.
    /// Display getters read the details snapshot. Selection methods edit the programme selection
    /// and leave the write to queued work items, so a change is not on the device when a Select
    /// method returns.
    /// </summary>
    public class T1WashingMachineViewModel : MobileControlDeviceViewModel
    {
        /// <summary>
        /// This is the time in seconds that we keep overwritten values.
        /// </summary>
        /// <remarks> 
        /// Setting a TwinDos to an inserted state can take up to 3,5 seconds.
        /// That's why we wait for 4,5 seconds plus 1.5 seconds spare time.
        /// </remarks>
        private const float TwinDosUpdateTimeoutInSeconds = 6f;

        private static short TwinDosFillLevelStepSize = 10;

        /// <summary>
        /// Backing field of the TwinDos fill-level child model; UpdateAppSpecAsync replaces the
        /// instance on every details refresh rather than updating the old one.
        /// </summary>
        private TwinDosFillLevelViewModel _twinDosFillLevelViewModel;

        /// <summary>
        /// Set once from the constructor argument and left publicly settable; nothing in this class
        /// reads it, so its effect rests with whatever view binds to it.
        /// </summary>
        public bool CanShowFillLevel { get; set; }

        public TwinDosFillLevelViewModel TwinDosFillLevelViewModel
        {
            get => _twinDosFillLevelViewModel;
            // Assigned through the base SetProperty helper instead of a plain field write, because
            // a new child instance replaces the old one on each refresh and bound views need the
            // new reference.
            set => SetProperty(ref _twinDosFillLevelViewModel, value);
        }

        /// <summary>
        /// These title strings are get-only properties with initializers, so Localize runs once
        /// while the object is built; a language change made afterwards is not reflected until a
        /// new view model is created.
        /// </summary>
        public string TemperatureTitle { get; } = "APP__TEMPERATUR".Localize();

        public string SpinSpeedTitle { get; } = "APP__WA_DREHZAHL".Localize();

        public string SectionHeaderFurtherOptions { get; } = "APP__EXTRAS".Localize();

        public string TwinDosCapDoseTitle { get; } = "APP__WASCHMITTEL".Localize();

        public string StainLevelTitle { get; } = "APP__WA_VERSCHMUTZUNG".Localize();

        public string SectionHeaderTime { get; } = "APP__DEVICE_START_TITLE".Localize();

        public string EcoStart { get; } = "APP__ECOSTART_TITLE".Localize();

        public string LoadTitle { get; } = "APP__BELADUNG".Localize();

        public string DosageTitle { get; } = "APP__BELADUNG_DOSIERUNG".Localize();

        public string WaterTitle { get; } = "APP__WASSER".Localize();

        public string SectionHeaderFillLevel { get; } = "APP__SETTINGS_FILL_LEVELS__INFO".Localize();

        public string OrderDetergentText { get; } = "APP__SHOP_MVP_FILL_LEVELS_BUTTON_ORDER_PRODUCTS__INFO".Localize();

        /// <summary>
        /// KiloWattHour and Liter are used as unit suffixes by the eco-feedback getters further
        /// down, after the number has been formatted.
        /// </summary>
        public string KiloWattHour { get; } = "W1F_T1F_Ref_APPTR_VERBRAUCH_KWH".Localize();

        public string Liter { get; } = "W1F_T1F_Ref_APPTR_VERBRAUCH_L".Localize();

        /// <summary>
        /// Creates the view model for a washing machine.
        /// </summary>
        /// <param name="mainThreadDispatcher">the dispatcher for main thread.</param>
        /// <param name="deviceRepository">the repository for persisten meta information</param>
        /// <param name="restClient">the clien for device / server roundtrips</param>
        /// <param name="canShowFillLevel">whether TwinDos fill level can be shown or not</param>
        public T1WashingMachineViewModel(
            IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository,
            IRestClient restClient,
            ITelemetryService telemetryService,
            bool canShowFillLevel)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
            // Stored before the base class can call back into UpdateViewStates or the generators,
            // so the flag holds from the first refresh on.
            CanShowFillLevel = canShowFillLevel;
            // Starts non-editable; which fields may be edited is worked out later in
            // UpdateViewStates from the device state.
            IsEditable = false;
        }

        /// <summary>
        /// Retrieves to programm selection info of the device and updates the
        /// dynamic possible values.
        /// </summary>
        /// <returns>The programm selection async.</returns>
        protected override async Task UpdateAppSpecAsync()
        {
            // Assigning through the WashingMachineDetails setter stores the result in the base
            // DeviceDetails, so Cartridge1Plugged, Cartridge1Text and the other getters read below
            // already see this fresh snapshot; this assignment has to come before them.
            WashingMachineDetails = await Connection.GetExtendedDetailsAsync<WashingMachine>();
            // Fill levels are read from the details; the containers and their levels must
            // be present or this throws. Like the getters, a missing inserted state counts as not present.
            var containerOneFillLevel = WashingMachineDetails.ContainerOne.FillLevel.Value.RoundUpToDecimal();
            var containerTwoFillLevel = WashingMachineDetails.ContainerTwo.FillLevel.Value.RoundUpToDecimal();
            // GetValueOrDefault turns an unknown inserted state (null) into false, so the child
            // model never receives a null flag.
            var containerOneIsInserted = Cartridge1Plugged.GetValueOrDefault();
            var containerTwoIsInserted = Cartridge2Plugged.GetValueOrDefault();

            // The container texts come from the same fresh details, so the child model gets
            // levels, inserted flags and labels from one consistent snapshot.
            var containerOneText = Cartridge1Text;
            var containerTwoText = Cartridge2Text;

            // Temporarily suppress warning
            #pragma warning disable 612, 618
            if (GlobalAppContext.Instance.SettingsService.ShowDemoMode == true)
            #pragma warning restore 612, 618
            {
                // The demo variant gets the same snapshot but no callback, so UpdateIfDop2 is
                // wired only into the non-demo fill-level model.
                TwinDosFillLevelViewModel = new TwinDosDemoFillLevelViewModel(
                    MainThreadDispatcher,
                    RestClient,
                    this.Device.FabricationNumber,
                    containerOneFillLevel,
                    containerTwoFillLevel,
                    containerOneIsInserted,
                    containerTwoIsInserted,
                    containerOneText,
                    containerTwoText);
            }
            else
            {
                // UpdateIfDop2 is passed as the callback, which lets the child model queue another
                // details refresh on DOP2 devices whenever it invokes it.
                TwinDosFillLevelViewModel = new TwinDosFillLevelViewModel(
                    MainThreadDispatcher,
                    RestClient,
                    this.Device.FabricationNumber,
                    containerOneFillLevel,
                    containerTwoFillLevel,
                    containerOneIsInserted,
                    containerTwoIsInserted,
                    containerOneText,
                    containerTwoText,
                    UpdateIfDop2);
            }
        }


        /// <summary>
        /// Updates the mobile control and post processes the result.
        /// </summary>
        /// <returns>task</returns>
        protected override async Task UpdateMobileControlAsync()
        {
            // Loads the current programme selection from the device; the two workarounds below
            // copy values from the previous selection into this new object before it replaces the
            // old one.
            var newProgrammSelection = await Connection.GetProgrammAsync<WashingMachineProgrammSelection>();

            // Workaround for invalid possible values after load from cloud
            if (ProgrammSelection?.Interactions.PossibleValues.Count > 0)
            {
                // The previous possible values win only when there were some; with no previous
                // selection, or an empty list, the freshly loaded possible values stay.
                newProgrammSelection.Interactions.PossibleValues = ProgrammSelection.Interactions.PossibleValues;
            }

            // Workaround for feasability.php not updating the start time to confirm the startup configuration
            if (true == ProgrammSelection?.StartTime?.HasUserValue)
            {
                // The `true ==` comparison treats a null selection or start time as false. When
                // the user set a start time, both Value and UserValue of the new selection get
                // that user value, so the chosen start survives the reload.
                newProgrammSelection.StartTime.Value = newProgrammSelection.StartTime.UserValue = ProgrammSelection.StartTime.UserValue;
            }

            // Replacing ProgrammSelection also changes what WashingMachineProgrammSelection
            // returns, since that property is only a cast of this base value.
            ProgrammSelection = newProgrammSelection;

            // The possible programmes are refreshed only after the new selection is in place, so
            // the base method sees the merged values.
            await this.UpdatePossibleProgrammsAsync();
        }

        protected override async Task UpdateConsumablesAsync()
        {
            // No consumables are fetched for this device type; the method just yields once and
            // completes.
            await Task.Yield();
        }

        /// <summary>
        /// Forces the updating of the TwinDos fill levels with the configured delay and UpdateAppSpecAsync until
        /// the selection states are equal.
        /// </summary>
        /// <returns>The until twindos is set async.</returns>
        /// <param name="selected">Selection state to wait for</param>
        /// <param name="slot">Slot to check for selection states.</param>
        protected async Task ForceUpdateUntilTwindosIsSetAsync(bool selected, int slot)
        {
            // The deadline is taken once from the local clock before the first pass; every pass
            // fetches details and then waits at least 500 ms, so six seconds allow only about a
            // dozen passes.
            DateTime timeoutTime = DateTime.Now.AddSeconds(TwinDosUpdateTimeoutInSeconds);

            // Break after timeout in all cases to prevent UI freezes in error cases
            while (DateTime.Now <= timeoutTime)
            {
                // Update TwinDos fill levels
                await UpdateAppSpecAsync();

                // Wait short delay
                await Task.Delay(500);
                // Break if TwinDos was set
                if (slot == 0)
                {
                    // Null details or a null container make the comparison false, so the
                    // loop keeps polling until the deadline.
                    if (WashingMachineDetails?.ContainerOne?.IsDetergentSelected?.Value == selected)
                    {
                        break;
                    }
                }
                else
                {
                    if (WashingMachineDetails?.ContainerTwo?.IsDetergentSelected?.Value == selected)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the safely casted programm selection from the super type instance.
        /// </summary>
        /// <value>The programm selection.</value>
        public WashingMachineProgrammSelection WashingMachineProgrammSelection
        {
            get => ProgrammSelection as WashingMachineProgrammSelection;
            private set => ProgrammSelection = value;
        }

        /// <summary>
        /// Returns the safely casted informations from the super class.
        /// </summary>
        /// <value>The appliance details.</value>
        public WashingMachine WashingMachineDetails
        {
            get => DeviceDetails as WashingMachine;
            private set => DeviceDetails = value;
        }

        /// <summary>
        /// Generates the detergents.
        /// </summary>
        /// <returns>The detergents.</returns>
        public List<CheckableItem<int>> GenerateDetergents()
        {
            // Returns an empty list rather than null when no details are loaded yet, so callers
            // can bind it directly.
            var result = new List<CheckableItem<int>>();

            if (WashingMachineDetails == null)
            {
                return result;
            }

            // Exactly two items when details exist, container one first, so item index 0 matches
            // slot 0 in SelectDetergentType and index 1 matches the other slot.
            result.Add(GenerateDetergentType(WashingMachineDetails.ContainerOne));
            result.Add(GenerateDetergentType(WashingMachineDetails.ContainerTwo));

            return result;
        }

        /// <summary>
        /// Builds one detergent item from a container; it assumes the container and its
        /// DetergentSelection, IsInserted, Recommendation, IsDetergentSelected, IsNotSuitable and
        /// Detergent values are all present.
        /// </summary>
        private CheckableItem<int> GenerateDetergentType(TwinDosContainer container)
        {
            var title = container.DetergentSelection.LocalizationKey.Localize();

            // An inserted container shows its recommendation text as subtitle; otherwise a fixed
            // localization key is shown in its place.
            var subtitle = container.IsInserted.Value ? container.Recommendation.LocalizationKey.Localize() : "APP__WASHING_MACHINE_DETERGENT_NOT_INSERTED".Localize();

            var isSelected = container.IsDetergentSelected.Value;

            // Writable only if all three hold: for example an inserted, suitable container with
            // detergent value 3 is writable, while the same container reporting detergent 0, or
            // marked not suitable, is shown read-only.
            var isWritable = container.IsInserted.Value && !container.IsNotSuitable.Value && container.Detergent.Value != 0;

            // The detergent value becomes the item's payload as an int, which is what
            // SelectDetergentType receives back as detergentType.
            var detergentValue = (int) container.Detergent.Value;

            return new CheckableItem<int>(title, subtitle, isSelected, isWritable, detergentValue);
        }

        /// <summary>
        /// Generates the cap dose items.
        /// </summary>
        /// <returns>The cap dose items.</returns>
        public List<CheckableItem<long>> GenerateCapTypes()
        {
            var result = new List<CheckableItem<long>>();

            // Possible cap types come from the programme selection, while their labels and the
            // current choice come from the details; both sources must be loaded or the list stays
            // empty.
            var selections = WashingMachineProgrammSelection?.CapType?.PossibleValues;

            var capLocations = WashingMachineDetails?.CapDosing?.PossibleValuesLocalizationKeys;

            if (selections == null || capLocations == null)
            {
                return result;
            }

            foreach (var item in selections)
            {
                // Zero is the value SelectCapDoseType writes when a cap type is toggled off, so it
                // is not offered as a selectable item.
                if (item == 0)
                {
                    continue;
                }

                // An item is selected when the details' current CapDosing value equals it, so the
                // check mark follows the device's reported state, not the pending selection.
                var isSelected = WashingMachineDetails.CapDosing.Value == item;

                // Writability is the same for all items, taken from the selection's CapType; a
                // null selection falls back to false.
                var isWritable = WashingMachineProgrammSelection?.CapType.IsWritable ?? false;

                // The label is looked up by the cap type value itself, so every non-zero possible
                // value needs an entry in the localization-key collection.
                result.Add(new CheckableItem<long>(capLocations[item].Localize(), string.Empty, isSelected, isWritable,
                    item));
            }
            return result;
        }

        /// <summary>
        /// Generates the extra options (performance, gentle, etc.) items.
        /// </summary>
        /// <returns>The extra options items.</returns>
        public List<CheckableItem<ExtraOption>> GenerateExtraOptionsItems()
        {
            // Reads WashingMachineDetails directly, so details have to be loaded before this is
            // called; the items keep the fixed order of the checks below.
            var result = new List<CheckableItem<ExtraOption>>();

            // An extra is listed only if it is both visible and writable, so the isWritable
            // argument passed along is true for every item this method returns.
            if (WashingMachineDetails.ExtraSoaking.IsVisible && WashingMachineDetails.ExtraSoaking.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraSoaking.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraSoaking.Value,
                    WashingMachineDetails.ExtraSoaking.IsWritable,
                    ExtraOption.Soaking));
            }
            if (WashingMachineDetails.ExtraQuick.IsVisible && WashingMachineDetails.ExtraQuick.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraQuick.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraQuick.Value,
                    WashingMachineDetails.ExtraQuick.IsWritable,
                    ExtraOption.Quick));
            }
            if (WashingMachineDetails.ExtraRinsingPlus.IsVisible && WashingMachineDetails.ExtraRinsingPlus.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraRinsingPlus.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraRinsingPlus.Value,
                    WashingMachineDetails.ExtraRinsingPlus.IsWritable,
                    ExtraOption.ExtraRinsing));
            }
            if (WashingMachineDetails.ExtraPreWash.IsVisible && WashingMachineDetails.ExtraPreWash.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraPreWash.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraPreWash.Value,
                    WashingMachineDetails.ExtraPreWash.IsWritable,
                    ExtraOption.PreWash));
            }
            if (WashingMachineDetails.ExtraWaterPlus.IsVisible && WashingMachineDetails.ExtraWaterPlus.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraWaterPlus.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraWaterPlus.Value,
                    WashingMachineDetails.ExtraWaterPlus.IsWritable,
                    ExtraOption.WaterPlus));
            }
            if (WashingMachineDetails.ExtraSingleWash.IsVisible && WashingMachineDetails.ExtraSingleWash.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraSingleWash.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraSingleWash.Value,
                    WashingMachineDetails.ExtraSingleWash.IsWritable,
                    ExtraOption.SingleWash));
            }
            if (WashingMachineDetails.ExtraSteamSmoothing.IsVisible && WashingMachineDetails.ExtraSteamSmoothing.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraSteamSmoothing.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraSteamSmoothing.Value,
                    WashingMachineDetails.ExtraSteamSmoothing.IsWritable,
                    ExtraOption.SteamSmoothing));
            }
            if (WashingMachineDetails.ExtraRinseStop.IsVisible && WashingMachineDetails.ExtraRinseStop.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraRinseStop.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraRinseStop.Value,
                    WashingMachineDetails.ExtraRinseStop.IsWritable,
                    ExtraOption.RinseStop));
            }
            if (WashingMachineDetails.ExtraAllergoWash.IsVisible && WashingMachineDetails.ExtraAllergoWash.IsWritable)
            {
                result.Add(GenerateExtraOption(
                    WashingMachineDetails.ExtraAllergoWash.GetLocalizationKey().Localize(),
                    WashingMachineDetails.ExtraAllergoWash.Value,
                    WashingMachineDetails.ExtraAllergoWash.IsWritable,
                    ExtraOption.AllergoWash));
            }
            return result;
        }

        /// <summary>
        /// Generates the program manager extra items (mastercare, etc.).
        /// </summary>
        /// <returns>The program manager extra items.</returns>
        public List<CheckableItem<ExtraOption>> GenerateProgramManagerExtraItems()
        {
            var managerExtraItems = new List<CheckableItem<ExtraOption>>();
            if (WashingMachineProgrammSelection == null)
            {
                return managerExtraItems;
            }

            // Each MasterCare option the selection offers becomes one item, in a fixed order. The
            // current MasterCare value marks exactly one of them selected, and all are writable.
            if (WashingMachineProgrammSelection.MasterCare.PossibleValues.Contains(MasterCareOption.INTENSIVE))
            {
                managerExtraItems.Add(GenerateExtraOption(
                    "WA__WA_MASTERCAREENUM__1".Localize(),
                    WashingMachineProgrammSelection.MasterCare.Value == MasterCareOption.INTENSIVE,
                    true,
                    ExtraOption.MasterCareIntensive));
            }
            if (WashingMachineProgrammSelection.MasterCare.PossibleValues.Contains(MasterCareOption.MasterCareDefault))
            {
                managerExtraItems.Add(GenerateExtraOption(
                    "WA__WA_MASTERCAREENUM__2".Localize(),
                    WashingMachineProgrammSelection.MasterCare.Value == MasterCareOption.MasterCareDefault,
                    true,
                    ExtraOption.MasterCareDefault));
            }
            if (WashingMachineProgrammSelection.MasterCare.PossibleValues.Contains(MasterCareOption.EXTRA_GENTLE))
            {
                managerExtraItems.Add(GenerateExtraOption(
                    "WA__WA_MASTERCAREENUM__3".Localize(),
                    WashingMachineProgrammSelection.MasterCare.Value == MasterCareOption.EXTRA_GENTLE,
                    true,
                    ExtraOption.MasterCareGentle));
            }
            if (WashingMachineProgrammSelection.MasterCare.PossibleValues.Contains(MasterCareOption.MasterCareMicro))
            {
                managerExtraItems.Add(GenerateExtraOption(
                    "WA__WA_MASTERCAREENUM__4".Localize(),
                    WashingMachineProgrammSelection.MasterCare.Value == MasterCareOption.MasterCareMicro,
                    true,
                    ExtraOption.MasterCareMicro));
            }
            if (WashingMachineProgrammSelection.MasterCare.PossibleValues.Contains(MasterCareOption.ECO))
            {
                managerExtraItems.Add(GenerateExtraOption(
                    "WA__WA_MASTERCAREENUM__5".Localize(),
                    WashingMachineProgrammSelection.MasterCare.Value == MasterCareOption.ECO,
                    true,
                    ExtraOption.MasterCareEco));
            }
            if (WashingMachineProgrammSelection.MasterCare.PossibleValues.Contains(MasterCareOption.MasterCareBearing))
            {
                managerExtraItems.Add(GenerateExtraOption(
                    "WA__WA_MASTERCAREENUM__6".Localize(),
                    WashingMachineProgrammSelection.MasterCare.Value == MasterCareOption.MasterCareBearing,
                    true,
                    ExtraOption.MasterCareBearing));
            }

            return managerExtraItems;
        }

        /// <summary>
        /// Generates the extra option item (performance, gentle, etc.)
        /// </summary>
        /// <returns>The extra option.</returns>
        /// <param name="title">Title.</param>
        /// <param name="isSelected">Is selected.</param>
        /// <param name="isWritable">Is writable.</param>
        /// <param name="extraValue">Extra value.</param>
        private CheckableItem<ExtraOption> GenerateExtraOption(string title, bool isSelected, bool isWritable, ExtraOption extraValue)
        {
            // Forwards to GenerateExtraOptionNew unchanged; both extras generators build their
            // items through this single path.
            var newExtras = GenerateExtraOptionNew(title, isSelected, isWritable, extraValue);

            return newExtras;
        }

        private CheckableItem<ExtraOption> GenerateExtraOptionNew(string title, bool isSelected, bool isWritable, ExtraOption extraValue)
        {
            // Extra items never show a subtitle; the empty string keeps the CheckableItem
            // constructor's argument non-null.
            var subtitle = string.Empty;

            return new CheckableItem<ExtraOption>(
                title,
                subtitle,
                isSelected,
                isWritable,
                extraValue);
        }

        /// <summary>
        /// Generates the stain items.
        /// </summary>
        /// <returns>The stain items.</returns>
        public List<CheckableItem<StainExtras>> GenerateStainItems()
        {
            var result = new List<CheckableItem<StainExtras>>();

            // Read into a local once for the long list of checks; it must not be null, as there is
            // no guard here.
            var washingMachineDetails = WashingMachineDetails;
            // Unlike the extras, stains are filtered on visibility only, so a visible but
            // non-writable stain still appears, as a read-only item.
            if (washingMachineDetails.StainExtraUniversal.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraUniversal.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraUniversal.Value,
                    washingMachineDetails.StainExtraUniversal.IsWritable,
                    StainExtras.Universal));
            }
            if (washingMachineDetails.StainExtraBlood.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraBlood.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraBlood.Value,
                    washingMachineDetails.StainExtraBlood.IsWritable,
                    StainExtras.Blood));
            }
            if (washingMachineDetails.StainExtraCola.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraCola.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraCola.Value,
                    washingMachineDetails.StainExtraCola.IsWritable,
                    StainExtras.Cola));
            }
            if (washingMachineDetails.StainExtraEgg.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraEgg.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraEgg.Value,
                    washingMachineDetails.StainExtraEgg.IsWritable,
                    StainExtras.Egg));
            }
            if (washingMachineDetails.StainExtraFatDrop.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraFatDrop.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraFatDrop.Value,
                    washingMachineDetails.StainExtraFatDrop.IsWritable,
                    StainExtras.Fat));
            }
            if (washingMachineDetails.StainExtraFruitVegetableJuice.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraFruitVegetableJuice.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraFruitVegetableJuice.Value,
                    washingMachineDetails.StainExtraFruitVegetableJuice.IsWritable,
                    StainExtras.FruitVegetableJuice));
            }
            if (washingMachineDetails.StainExtraVegetable.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraVegetable.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraVegetable.Value,
                    washingMachineDetails.StainExtraVegetable.IsWritable,
                    StainExtras.Vegetable));
            }
            if (washingMachineDetails.StainExtraGrass.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraGrass.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraGrass.Value,
                    washingMachineDetails.StainExtraGrass.IsWritable,
                    StainExtras.Grass));
            }
            if (washingMachineDetails.StainExtraCoffee.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraCoffee.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraCoffee.Value,
                    washingMachineDetails.StainExtraCoffee.IsWritable,
                    StainExtras.Coffee));
            }
            if (washingMachineDetails.StainExtraCocoa.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraCocoa.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraCocoa.Value,
                    washingMachineDetails.StainExtraCocoa.IsWritable,
                    StainExtras.Cocoa));
            }
            if (washingMachineDetails.StainExtraKetchup.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraKetchup.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraKetchup.Value,
                    washingMachineDetails.StainExtraKetchup.IsWritable,
                    StainExtras.Ketchup));
            }
            if (washingMachineDetails.StainExtraCollarSoiling.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraCollarSoiling.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraCollarSoiling.Value,
                    washingMachineDetails.StainExtraCollarSoiling.IsWritable,
                    StainExtras.CollarSoiling));
            }
            if (washingMachineDetails.StainExtraLipStick.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraLipStick.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraLipStick.Value,
                    washingMachineDetails.StainExtraLipStick.IsWritable,
                    StainExtras.LipStick));
            }
            if (washingMachineDetails.StainExtraMakeup.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraMakeup.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraMakeup.Value,
                    washingMachineDetails.StainExtraMakeup.IsWritable,
                    StainExtras.Makeup));
            }
            if (washingMachineDetails.StainExtraMayonnaise.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraMayonnaise.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraMayonnaise.Value,
                    washingMachineDetails.StainExtraMayonnaise.IsWritable,
                    StainExtras.Mayonnaise));
            }
            if (washingMachineDetails.StainExtraFruit.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraFruit.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraFruit.Value,
                    washingMachineDetails.StainExtraFruit.IsWritable,
                    StainExtras.Fruit));
            }
            if (washingMachineDetails.StainExtraOilGrease.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraOilGrease.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraOilGrease.Value,
                    washingMachineDetails.StainExtraOilGrease.IsWritable,
                    StainExtras.OilGrease));
            }
            if (washingMachineDetails.StainExtraRedwine.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraRedwine.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraRedwine.Value,
                    washingMachineDetails.StainExtraRedwine.IsWritable,
                    StainExtras.Redwine));
            }
            if (washingMachineDetails.StainExtraSandSoil.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraSandSoil.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraSandSoil.Value,
                    washingMachineDetails.StainExtraSandSoil.IsWritable,
                    StainExtras.SandSoil));
            }
            if (washingMachineDetails.StainExtraChocolate.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraChocolate.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraChocolate.Value,
                    washingMachineDetails.StainExtraChocolate.IsWritable,
                    StainExtras.Chocolate));
            }
            if (washingMachineDetails.StainExtraSweat.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraSweat.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraSweat.Value,
                    washingMachineDetails.StainExtraSweat.IsWritable,
                    StainExtras.Sweat));
            }
            if (washingMachineDetails.StainExtraTea.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraTea.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraTea.Value,
                    washingMachineDetails.StainExtraTea.IsWritable,
                    StainExtras.Tea));
            }
            if (washingMachineDetails.StainExtraUrine.IsVisible)
            {
                result.Add(GenerateStainItem(
                    washingMachineDetails.StainExtraUrine.GetLocalizationKey().Localize(),
                    washingMachineDetails.StainExtraUrine.Value,
                    washingMachineDetails.StainExtraUrine.IsWritable,
                    StainExtras.Urine));
            }
            return result;
        }

        private static CheckableItem<StainExtras> GenerateStainItem(
            string translation,
            bool isSelected,
            bool isWriteable,
            StainExtras stainValue)
        {
            // Stain items, like extras, have an empty subtitle; the title passed in is already
            // localized.
            var stainItem = new CheckableItem<StainExtras>(translation, string.Empty, isSelected, isWriteable, stainValue);
            return stainItem;
        }

        /// <summary>
        /// Generates the soiling degrees.
        /// </summary>
        /// <returns>The soiling degrees.</returns>
        public List<CheckableItem<short>> GenerateSoilingDegrees()
        {
            var result = new List<CheckableItem<short>>();
            // The null-conditional covers missing details only; when details exist, SoilingDegree
            // is assumed to be present.
            if(WashingMachineDetails?.SoilingDegree.PossibleValuesLocalizationKeys == null)
            {
                return result;
            }

            foreach (var item in WashingMachineDetails.SoilingDegree.PossibleValuesLocalizationKeys)
            {
                // Each key of the localization-key collection is a soiling value; the one equal to
                // the details' current SoilingDegree is marked selected.
                var isSelected = WashingMachineDetails.SoilingDegree.Value == item.Key;
                result.Add(
                    new CheckableItem<short>(
                        item.Value.Localize(),
                        string.Empty,
                        isSelected,
                        WashingMachineProgrammSelection.Soiling.IsWritable,
                        (short)item.Key));
            }
            return result;
        }

        /// <summary>
        /// Updates the various items view states of the current device.
        /// </summary>
        public override void UpdateViewStates()
        {
            // The base update runs first; this override then adds to the editable fields it
            // produced.
            base.UpdateViewStates();

            // Without a device or details nothing is added, and the base result stands.
            if (Device == null || DeviceDetails == null)
            {
                return;
            }

            // Works on a list copy of the current editable fields and assigns it back at the end,
            // so the property is set once with the complete result.
            var editableFields = EditableFields.ToList();

            // In the Pro configuration each field is editable exactly when the matching details
            // value reports itself writable.
            if (GlobalAppConfiguration.IsPro)
            {
                if (WashingMachineDetails.ProgramId.IsWritable)
                {
                    editableFields.Add(Field.Program);
                }
                if (WashingMachineDetails.SpinningSpeed.IsWritable)
                {
                    editableFields.Add(Field.SpinningSpeed);
                }
                if (WashingMachineDetails.Temperature.IsWritable)
                {
                    editableFields.Add(Field.Temperature);
                }
                if (WashingMachineDetails.CapDosing.IsWritable)
                {
                    editableFields.Add(Field.CapDosing);
                }
                if (WashingMachineDetails.StartTime.IsWritable)
                {
                    editableFields.Add(Field.StartEndTime);
                }
                // One flag on the details, IsOptionsWriteable, decides whether the stains field is
                // editable.
                if (WashingMachineDetails.IsOptionsWriteable)
                {
                    editableFields.Add(Field.Stains);
                }
            }
            else
            {
                // With mobile control on and programme id 0, VisibleFields is replaced by a list
                // holding only the programme field, not extended.
                if (Device.IsMobileControlOn() && DeviceDetails.ProgramId.Value == 0)
                {
                    // The machine is in program select state and we allow touch interaction
                    VisibleFields = new List<Field> { Field.Program };
                }

                // Whenever mobile control is on, the same fixed set of seven fields becomes
                // editable, independent of per-value writability.
                if (Device.IsMobileControlOn())
                {
                    // The machine is already running and we konw it's visible
                    editableFields.AddRange(new List<Field>
                    {
                        Field.SpinningSpeed,
                        Field.Temperature,
                        Field.Soiling,
                        Field.CapDosing,
                        Field.Detergent,
                        Field.Load,
                        Field.Duration
                    });
                }
                // Consumables become editable when either container's fill level is writable, even
                // with mobile control off.
                if (WashingMachineDetails.ContainerOne.FillLevel.IsWritable || WashingMachineDetails.ContainerTwo.FillLevel.IsWritable)
                {
                    editableFields.AddRange(new List<Field>
                    {
                        Field.Consumables
                    });
                }
            }

            EditableFields = editableFields;
        }

        /// <summary>
        /// This method has to be used from an App, called by release or from
        /// system programm update.
        /// </summary>
        public override void ResetDevice()
        {
            // Clearing the selection and the possible programmes forces the next updates to load
            // both fresh; DeviceDidUpdate(true) is then called so the base class reacts to the
            // reset.
            ProgrammSelection = null;
            PossibleProgramms = null;
            DeviceDidUpdate(true);
        }

        private void UpdateIfDop2()
        {
            // Only DOP2 devices get the extra details refresh; for any other protocol version this
            // method does nothing.
            if (Connection.Device.DeviceIdentification.ProtocolVersion.IsDOP2())
            {
                // This is needed to keep the "+" button active for DOP2 devices, as we do not get updated
                // about the max. energy state of the machine.
                Enqueue(WorkItem.UpdateAppSpec, UpdateAppSpecAsync);
            }
        }

        /// <summary>
        /// Selects the extra option. After removing/adding the option, the item will be persisted on the device.
        /// </summary>
        /// <param name="option">The extra to modify.</param>
        public virtual void SelectExtraOption(ExtraOption option)
        {
            // Without a loaded programme selection there is nothing to change, and no write is
            // queued.
            if (WashingMachineProgrammSelection == null)
            {
                return;
            }

            // Boolean extras are flipped, so choosing one twice turns it off again. The MasterCare
            // cases instead set one exclusive value, so choosing the current MasterCare option
            // keeps it.
            switch (option)
            {
                case ExtraOption.Soaking:
                    WashingMachineProgrammSelection.Soaking.Value = !WashingMachineProgrammSelection.Soaking.Value;
                    break;
                case ExtraOption.Quick:
                    WashingMachineProgrammSelection.ExtraQuick.Value = !WashingMachineProgrammSelection.ExtraQuick.Value;
                    break;
                case ExtraOption.RinseStop:
                    WashingMachineProgrammSelection.RinseHold.Value = !WashingMachineProgrammSelection.RinseHold.Value;
                    break;
                case ExtraOption.PreWash:
                    WashingMachineProgrammSelection.PreWash.Value = !WashingMachineProgrammSelection.PreWash.Value;
                    break;
                case ExtraOption.WaterPlus:
                    WashingMachineProgrammSelection.WaterPlus.Value = !WashingMachineProgrammSelection.WaterPlus.Value;
                    break;
                case ExtraOption.SingleWash:
                    WashingMachineProgrammSelection.SingleWash.Value = !WashingMachineProgrammSelection.SingleWash.Value;
                    break;
                // The ExtraRinsing option flips the selection's RinsingPlus flag, and RinseStop
                // above flips RinseHold; the enum and property names differ for these two.
                case ExtraOption.ExtraRinsing:
                    WashingMachineProgrammSelection.RinsingPlus.Value = !WashingMachineProgrammSelection.RinsingPlus.Value;
                    break;
                case ExtraOption.SteamSmoothing:
                    WashingMachineProgrammSelection.SteamSmoothing.Value = !WashingMachineProgrammSelection.SteamSmoothing.Value;
                    break;
                case ExtraOption.Intensive:
                    WashingMachineProgrammSelection.Intensive.Value = !WashingMachineProgrammSelection.Intensive.Value;
                    break;
                case ExtraOption.Eco:
                    WashingMachineProgrammSelection.Eco.Value = !WashingMachineProgrammSelection.Eco.Value;
                    break;
                case ExtraOption.ExtraGentle:
                    WashingMachineProgrammSelection.ExtreGentle.Value = !WashingMachineProgrammSelection.ExtreGentle.Value;
                    break;
                case ExtraOption.ExtraQuiet:
                    WashingMachineProgrammSelection.ExtraQuiet.Value = !WashingMachineProgrammSelection.ExtraQuiet.Value;
                    break;
                case ExtraOption.AllergoWash:
                    WashingMachineProgrammSelection.AllergoWash.Value = !WashingMachineProgrammSelection.AllergoWash.Value;
                    break;
                case ExtraOption.MasterCareIntensive:
                    // Setting a MasterCare value replaces the previous one, so the MasterCare
                    // items behave like one radio group.
                    WashingMachineProgrammSelection.MasterCare.Value = MasterCareOption.INTENSIVE;
                    break;
                case ExtraOption.MasterCareDefault:
                    WashingMachineProgrammSelection.MasterCare.Value = MasterCareOption.MasterCareDefault;
                    break;
                case ExtraOption.MasterCareGentle:
                    WashingMachineProgrammSelection.MasterCare.Value = MasterCareOption.EXTRA_GENTLE;
                    break;
                case ExtraOption.MasterCareMicro:
                    WashingMachineProgrammSelection.MasterCare.Value = MasterCareOption.MasterCareMicro;
                    break;
                case ExtraOption.MasterCareEco:
                    WashingMachineProgrammSelection.MasterCare.Value = MasterCareOption.ECO;
                    break;
                case ExtraOption.MasterCareBearing:
                    WashingMachineProgrammSelection.MasterCare.Value = MasterCareOption.MasterCareBearing;
                    break;
            }

            // The write is queued after the switch, even for an option that matched no case, and
            // sends the whole selection through SetOptionAsync.
            Enqueue(WorkItem.WriteToDevice, SetOptionAsync);
        }

        /// <summary>
        /// Selects the stain. After removing/adding the option, the item will be persisted on the device.
        /// </summary>
        /// <param name="value">The stain to modify.</param>
        public virtual void SelectStain(StainExtras value)
        {
            // Each stain flips its matching selection flag, so a second choice clears it; some
            // names differ, for example Fat maps to StainsFat, FruitVegetableJuice to StainsJuice
            // and Mayonnaise to StainsMayo.
            switch (value)
            {
                case StainExtras.Blood:
                    WashingMachineProgrammSelection.StainsBlood.Value = !WashingMachineProgrammSelection.StainsBlood.Value;
                    break;
                case StainExtras.Cola:
                    WashingMachineProgrammSelection.StainsCola.Value = !WashingMachineProgrammSelection.StainsCola.Value;
                    break;
                case StainExtras.Egg:
                    WashingMachineProgrammSelection.StainsEgg.Value = !WashingMachineProgrammSelection.StainsEgg.Value;
                    break;
                case StainExtras.Fat:
                    WashingMachineProgrammSelection.StainsFat.Value = !WashingMachineProgrammSelection.StainsFat.Value;
                    break;
                case StainExtras.FruitVegetableJuice:
                    WashingMachineProgrammSelection.StainsJuice.Value = !WashingMachineProgrammSelection.StainsJuice.Value;
                    break;
                case StainExtras.Vegetable:
                    WashingMachineProgrammSelection.StainsVegetables.Value = !WashingMachineProgrammSelection.StainsVegetables.Value;
                    break;
                case StainExtras.Grass:
                    WashingMachineProgrammSelection.StainsGrass.Value = !WashingMachineProgrammSelection.StainsGrass.Value;
                    break;
                case StainExtras.Coffee:
                    WashingMachineProgrammSelection.StainsCoffee.Value = !WashingMachineProgrammSelection.StainsCoffee.Value;
                    break;
                case StainExtras.Cocoa:
                    WashingMachineProgrammSelection.StainsCocoa.Value = !WashingMachineProgrammSelection.StainsCocoa.Value;
                    break;
                case StainExtras.Ketchup:
                    WashingMachineProgrammSelection.StainsKetchup.Value = !WashingMachineProgrammSelection.StainsKetchup.Value;
                    break;
                case StainExtras.CollarSoiling:
                    WashingMachineProgrammSelection.StainsCollarSoiling.Value = !WashingMachineProgrammSelection.StainsCollarSoiling.Value;
                    break;
                case StainExtras.LipStick:
                    WashingMachineProgrammSelection.StainsLipStick.Value = !WashingMachineProgrammSelection.StainsLipStick.Value;
                    break;
                case StainExtras.Makeup:
                    WashingMachineProgrammSelection.StainsMakeUp.Value = !WashingMachineProgrammSelection.StainsMakeUp.Value;
                    break;
                case StainExtras.Mayonnaise:
                    WashingMachineProgrammSelection.StainsMayo.Value = !WashingMachineProgrammSelection.StainsMayo.Value;
                    break;
                case StainExtras.Fruit:
                    WashingMachineProgrammSelection.StainsFruit.Value = !WashingMachineProgrammSelection.StainsFruit.Value;
                    break;
                case StainExtras.OilGrease:
                    WashingMachineProgrammSelection.StainsOilGrease.Value = !WashingMachineProgrammSelection.StainsOilGrease.Value;
                    break;
                case StainExtras.Redwine:
                    WashingMachineProgrammSelection.StainsRedWine.Value = !WashingMachineProgrammSelection.StainsRedWine.Value;
                    break;
                case StainExtras.SandSoil:
                    WashingMachineProgrammSelection.StainsSandSoil.Value = !WashingMachineProgrammSelection.StainsSandSoil.Value;
                    break;
                case StainExtras.Chocolate:
                    WashingMachineProgrammSelection.StainsChocolate.Value = !WashingMachineProgrammSelection.StainsChocolate.Value;
                    break;
                case StainExtras.Sweat:
                    WashingMachineProgrammSelection.StainsSweat.Value = !WashingMachineProgrammSelection.StainsSweat.Value;
                    break;
                case StainExtras.Tea:
                    WashingMachineProgrammSelection.StainsTea.Value = !WashingMachineProgrammSelection.StainsTea.Value;
                    break;
                case StainExtras.Urine:
                    WashingMachineProgrammSelection.StainsUrine.Value = !WashingMachineProgrammSelection.StainsUrine.Value;
                    break;
                case StainExtras.Universal:
                    WashingMachineProgrammSelection.StainsUniversal.Value = !WashingMachineProgrammSelection.StainsUniversal.Value;
                    break;
            }

            // As with the extras, the full selection is written through the queue after the flag
            // changes.
            Enqueue(WorkItem.WriteToDevice, SetOptionAsync);
        }

        /// <summary>
        /// Selects the soiling degree.
        /// </summary>
        /// <param name="soilingdegree">Soilingdegree.</param>
        public virtual void SelectSoilingDegree(short soilingdegree)
        {
            // The soiling value is written as given, with no check against the possible values
            // offered by GenerateSoilingDegrees.
            WashingMachineProgrammSelection.Soiling.Value = soilingdegree;

            Enqueue(WorkItem.WriteToDevice, SetOptionAsync);
        }

        /// <summary>
        /// Selects the detergent type.
        /// </summary>
        /// <param name="detergentType">Detergent type.</param>
        /// <param name="slot">Slot.</param>
        public virtual void SelectDetergentType(int detergentType, int slot)
        {
            // The new state is the opposite of the selection's current flag for that slot; it is
            // kept in a local so the polling closure below can wait for exactly this value.
            bool detergentIsSelected;
            if (slot == 0)
            {
                detergentIsSelected = !WashingMachineProgrammSelection.ContainerOne.IsDetergentSelected.Value;
                WashingMachineProgrammSelection.ContainerOne.IsDetergentSelected.Value = detergentIsSelected;
            }
            else
            {
                detergentIsSelected = !WashingMachineProgrammSelection.ContainerTwo.IsDetergentSelected.Value;
                WashingMachineProgrammSelection.ContainerTwo.IsDetergentSelected.Value = detergentIsSelected;
            }

            // The write is queued before the poll, so the poll watches the device details for the
            // state that write sends.
            Enqueue(WorkItem.WriteToDevice, SetOptionAsync);

            // The lambda captures the new state and the slot, and
            // ForceUpdateUntilTwindosIsSetAsync keeps re-reading details until container one (slot
            // 0) or container two reports that state.
            Enqueue(WorkItem.UpdateMobileControlItem, () =>
            {
                return ForceUpdateUntilTwindosIsSetAsync(detergentIsSelected, slot);
            });
        }

        /// <summary>
        /// Selects the cap dose type.
        /// </summary>
        /// <param name="captype">Captype.</param>
        public virtual void SelectCapDoseType(short captype)
        {
            // Works as a toggle: with CapType at 2, choosing 3 sets 3, while choosing 2 again sets
            // 0, the value that means no cap type.
            WashingMachineProgrammSelection.CapType.Value = captype != WashingMachineProgrammSelection.CapType.Value ? captype : (short)0;

            Enqueue(WorkItem.WriteToDevice, SetOptionAsync);
        }

        /// <summary>
        /// Selects the temperature with the given index from the programm selection's possible values.
        /// </summary>
        public virtual void SelectTemperature(int selectedRow)
        {
            // The row is an index into the selection's possible temperatures and must be within
            // that list; the stored value is the list entry, not the index.
            WashingMachineProgrammSelection.Temperature.Value = WashingMachineProgrammSelection.Temperature.PossibleValues[selectedRow];

            // The programme write is queued first, then a details refresh, so the details read
            // afterwards reflect the new temperature.
            Enqueue(WorkItem.WriteToDevice, SetProgrammAsync);
            Enqueue(WorkItem.UpdateAppSpec, UpdateAppSpecAsync);
        }

        /// <summary>
        /// Selects the spinning speed with the given index from the programm selection's possible values.
        /// </summary>
        public virtual void SelectSpinningSpeed(int selectedRow)
        {
            // Returns without changes when no possible speeds are loaded or the row lies past the
            // end of the list.
            if (WashingMachineProgrammSelection?.SpinningSpeed?.PossibleValues == null || selectedRow >= WashingMachineProgrammSelection.SpinningSpeed.PossibleValues.Count)
            {
                return;
            }
            WashingMachineProgrammSelection.SpinningSpeed.Value = WashingMachineProgrammSelection.SpinningSpeed.PossibleValues[selectedRow];

            // This write goes in as a mobile-control item rather than a device write, followed by
            // the same details refresh as the temperature change.
            Enqueue(WorkItem.UpdateMobileControlItem, SetProgrammAsync);
            Enqueue(WorkItem.UpdateAppSpec, UpdateAppSpecAsync);
        }

        protected async Task SetOptionAsync()
        {
            // The whole current selection is sent, not only the changed value, so every pending
            // change made before the queue ran goes out with it.
            await Connection.SetProgrammAsync(ProgrammSelection);
            // After the write, DOP2 devices get an extra details refresh queued.
            UpdateIfDop2();
        }

        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            // The child model gets the SelectProgramm callback and the current PossibleProgramms,
            // which is null right after ResetDevice until the possible programmes are loaded
            // again.
            return new T1WashingMachineProgrammSelectionViewModel(MainThreadDispatcher, RestClient, Device, SelectProgramm, PossibleProgramms);
        }

        public List<string> PossibleLocalizedTemperatures
        {
            get
            {
                var temperatures = new List<string>();
                // Prefers the details' possible temperatures when visible; a value of 0 shows the
                // cold label, and any other value, for example 40, is formatted as degrees by
                // TemperatureConverter.
                if (WashingMachineDetails?.PossibleTemperatures?.IsVisible == true)
                {
                    foreach (var temperature in WashingMachineDetails.PossibleTemperatures.Value)
                    {
                        if (temperature == 0)
                        {
                            temperatures.Add("WA__WA_TEMPERATURENUM__0".Localize());
                        }
                        else
                        {
                            temperatures.Add(TemperatureConverter.CelsiusToLocalizedString(temperature));
                        }
                    }
                }
                else
                {
                    // Without visible detail temperatures, the labels are built from the programme
                    // selection's possible values instead.
                    temperatures = GetPossibleTemperaturesTheOldWay(temperatures);
                }
                return temperatures;
            }
        }

        private List<string> GetPossibleTemperaturesTheOldWay(List<string> result)
        {
            if (WashingMachineProgrammSelection?.Temperature?.PossibleValues == null)
            {
                return result;
            }
            // Sort works in place on the selection's own list, so the display order and the
            // indices SelectTemperature later reads from that list are the same.
            WashingMachineProgrammSelection.Temperature.PossibleValues.Sort();
            foreach (var item in WashingMachineProgrammSelection.Temperature.PossibleValues)
            {
                // GetTemperatureLocalization throws for a value it has no case for, so a single
                // unexpected entry makes the whole getter throw.
                result.Add(GetTemperatureLocalization(item));
            }
            return result;
        }

        public List<string> PossibleLocalizedSpinningSpeeds
        {
            get
            {
                var spinnings = new List<string>();
                if (WashingMachineProgrammSelection?.SpinningSpeed?.PossibleValues == null)
                {
                    return spinnings;
                }

                // Sorting in place here keeps row i of the displayed list equal to
                // PossibleValues[i], which SelectSpinningSpeed reads by index.
                WashingMachineProgrammSelection.SpinningSpeed.PossibleValues.Sort();
                foreach (var item in WashingMachineProgrammSelection.SpinningSpeed.PossibleValues)
                {
                    // Each speed is shown as its integer value followed by the localized unit, for
                    // example 1200 becomes "1200" plus the unit text.
                    spinnings.Add(string.Format("{0} {1}", (int) item, "APP__WA_DREHZAHL_EINHEIT".Localize()));
                }
                return spinnings;
            }
        }

        public string SelectedTemperature
        {
            get
            {
                // The `is true` pattern is false when the details, the temperature or its
                // visibility is missing, which leads to NoValue.
                if (WashingMachineDetails?.Temperature?.IsVisible is true)
                {
                    // Zero or below shows the cold label; any positive value, for example 40, is
                    // formatted without decimals by TemperatureConverter.
                    var temperature = (float) WashingMachineDetails.Temperature.FactorizedValue;
                    if (temperature <= 0)
                    {
                        return "WA__WA_TEMPERATURENUM__0".Localize();
                    }
                    return TemperatureConverter.CelsiusToLocalizedString(temperature, fractionDigits: 0);
                }
                return NoValue;
            }
        }

        public string SelectedSpinningSpeed
        {
            get
            {
                // A missing details object or spinning speed shows the base class's NoValue
                // placeholder.
                if (WashingMachineDetails?.SpinningSpeed == null)
                {
                    return NoValue;
                }

                // Values from 40 to 160 get a trailing zero: 120 is shown as "1200" with the unit,
                // while 1400 falls outside the range and is shown unchanged.
                if (WashingMachineDetails.SpinningSpeed.Value >= 40 &&
                    WashingMachineDetails.SpinningSpeed.Value <= 160)
                {
                    return $"{WashingMachineDetails.SpinningSpeed.Value}0 {"APP__WA_DREHZAHL_EINHEIT".Localize()}";
                }
                return $"{WashingMachineDetails.SpinningSpeed.Value} {"APP__WA_DREHZAHL_EINHEIT".Localize()}";
            }
        }

        public string SoilingSelectionLocalized
        {
            get
            {
                var result = new List<string>();
                // Collects the soiling degree label followed by every selected stain, in the order
                // GetSelectedStainExtras returns them.
                result.AddRange(GetSelectedStainExtras());

                // Joined with a comma and space when anything was found, otherwise a fixed "no
                // extra" localization key is returned.
                if (result.Any())
                {
                    return string.Join(", ", result);
                }
                return "W1F_T1F_Ref_APPTR_EXTRAS_KEIN_EXTRA".Localize();
            }
        }

        public string TwinCapDose
        {
            get
            {
                var twinDosText = GetTwinDosSelection();
                var capDoseText = GetCapDosSelection();
                // Both parts empty gives the standard-dosing label, both present gives "TwinDos
                // part, cap part", and only one present returns that one alone.
                if (string.IsNullOrEmpty(twinDosText) && string.IsNullOrEmpty(capDoseText))
                {
                    return "APP__WA_DOSING_STANDARD".Localize();
                }
                else if (!string.IsNullOrEmpty(twinDosText) && !string.IsNullOrEmpty(capDoseText))
                {
                    return twinDosText + ", " + capDoseText;
                }
                else if (!string.IsNullOrEmpty(twinDosText))
                {
                    return twinDosText;
                }
                return capDoseText;
            }
        }

        private string GetTwinDosSelection()
        {
            // The TwinDos label is used as a prefix, for example "label: detergent one, detergent
            // two" when both containers are selected.
            var special = "APP__TWINDOS".Localize();
            // A container contributes its active detergent label only when its IsDetergentSelected
            // value is true; a missing container or value contributes nothing.
            var containerOne = WashingMachineDetails?.ContainerOne?.IsDetergentSelected?.Value == true ? WashingMachineDetails.ContainerOne.DetergentActive.LocalizationKey.Localize() : string.Empty;
            var containerTwo = WashingMachineDetails?.ContainerTwo?.IsDetergentSelected?.Value == true ? WashingMachineDetails.ContainerTwo.DetergentActive.LocalizationKey.Localize() : string.Empty;

            // An empty result tells TwinCapDose that no TwinDos part is present.
            if (string.IsNullOrEmpty(containerOne) && string.IsNullOrEmpty(containerTwo))
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(containerOne) && !string.IsNullOrEmpty(containerTwo))
            {
                return $"{special}: {containerOne}, {containerTwo}";
            }
            else if (!string.IsNullOrEmpty(containerOne))
            {
                return $"{special}: {containerOne}";
            }
            return $"{special}: {containerTwo}";
        }

        private string GetCapDosSelection()
        {
            // Anything other than a true CapDosingSelected, including null, gives an empty string,
            // which TwinCapDose treats as no cap dosing.
            if (WashingMachineDetails?.CapDosingSelected?.Value != true)
            {
                return string.Empty;
            }
            return WashingMachineDetails.CapDosing.LocalizationKey.Localize();
        }

        /// <summary>
        /// Recomputed on every read from the current details; see GetExtrasSelectionString.
        /// </summary>
        public string ExtrasSelection => GetExtrasSelectionString();

        public string MaxLoadLevel
        {
            get
            {
                // Without a device or a maximum load value, the NoValue placeholder is shown.
                if (Device == null || WashingMachineDetails?.MaxLoad == null)
                {
                    return NoValue;
                }
                var value = WashingMachineDetails.MaxLoad.FactorizedValue;
                var kg = "APP__KG".Localize();

                // DOP devices show whole kilograms, for example 7.0 becomes "7" and the kg label;
                // all formatting uses the current culture.
                if (Device.DeviceIdentification.ProtocolVersion.IsDOP())
                {
                    return $"{value.ToString("F0", CultureInfo.CurrentCulture)} {kg}";
                }
                if (Device.DeviceIdentification.ProtocolVersion.IsDOP2())
                {
                    // For DOP2 the localized text of the MaxLoad key serves as a format string,
                    // and the value with one decimal is inserted at its placeholder.
                    return string.Format(
                        WashingMachineDetails.MaxLoad.LocalizationKey.Localize(),
                        value.ToString("F1", CultureInfo.CurrentCulture));
                }
                // Any other protocol shows one decimal and the kg label, for example "7.0" in an
                // English culture.
                return $"{value.ToString("F1", CultureInfo.CurrentCulture)} {kg}";
            }
        }

        public string LoadLevel
        {
            get
            {
                if (WashingMachineDetails?.LoadLevel == null)
                {
                    return NoValue;
                }
                // The load level is shown only through its localization key; the raw value is not
                // displayed.
                return WashingMachineDetails.LoadLevel.LocalizationKey.Localize();
            }
        }

        public string DosageRecommendation
        {
            get
            {
                if (WashingMachineDetails?.DosageRecommendation == null)
                {
                    return NoValue;
                }
                // Dividing by 100 turns the factorized value into a fraction; the "P0" format
                // multiplies by 100 again and drops the decimals, so 80 ends up shown as 80
                // percent.
                var result = WashingMachineDetails.DosageRecommendation.FactorizedValue / 100;
                return result.ToString("P0", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Null when details or the inserted value are missing; ContainerOne itself is assumed
        /// present once details exist.
        /// </summary>
        public bool? Cartridge1Plugged => WashingMachineDetails?.ContainerOne.IsInserted?.Value;

        public string Cartridge1Text
        {
            get
            {
                // Unknown inserted state shows NoValue, a removed cartridge shows the text of the
                // IsInserted key, and an inserted one shows its detergent's label.
                if (WashingMachineDetails?.ContainerOne.IsInserted == null)
                {
                    return NoValue;
                }
                if (WashingMachineDetails.ContainerOne.IsInserted.Value == false)
                {
                    return WashingMachineDetails.ContainerOne.IsInserted.LocalizationKey.Localize();
                }
                return WashingMachineDetails.ContainerOne.Detergent.LocalizationKey.Localize();
            }
        }

        public int Cartridge1FillingLevel
        {
            get
            {
                // The `!= true` test covers both false and null, so an unknown or removed
                // cartridge reports a level of 0.
                if (Cartridge1Plugged != true)
                {
                    return 0;
                }
                // The fill level is rounded up by RoundUpToDecimal, the same rounding
                // UpdateAppSpecAsync applies before passing the levels to the fill-level model.
                return WashingMachineDetails?.ContainerOne?.FillLevel?.Value.RoundUpToDecimal() ?? 0;
            }
        }

        public bool? Cartridge2Plugged => WashingMachineDetails?.ContainerTwo.IsInserted?.Value;

        public string Cartridge2Text
        {
            get
            {
                // Same three cases as Cartridge1Text, read from container two.
                if (WashingMachineDetails?.ContainerTwo.IsInserted == null)
                {
                    return NoValue;
                }
                if (WashingMachineDetails.ContainerTwo.IsInserted.Value == false)
                {
                    return WashingMachineDetails.ContainerTwo.IsInserted.LocalizationKey.Localize();
                }
                return WashingMachineDetails.ContainerTwo.Detergent.LocalizationKey.Localize();
            }
        }

        public int Cartridge2FillingLevel
        {
            get
            {
                // Same rule as Cartridge1FillingLevel: level 0 unless container two is known to be
                // inserted.
                if (Cartridge2Plugged != true)
                {
                    return 0;
                }
                return WashingMachineDetails?.ContainerTwo?.FillLevel?.Value.RoundUpToDecimal() ?? 0;
            }
        }

        /// <summary>
        /// Both forecasts fall back to 0 when the details or the value are missing, so the view
        /// never gets null.
        /// </summary>
        public int EcoFeedbackWaterForeCast => WashingMachineDetails?.EcoFeedbackWaterForeCast?.Value ?? 0;
        public int EcoFeedbackEnergyForeCast => WashingMachineDetails?.EcoFeedbackEnergyForeCast?.Value ?? 0;

        public string EcoFeedbackCurrentWaterConsumption
        {
            get
            {
                // A missing value is shown as 0 followed by the liter label; the interpolation
                // uses the current culture with no number format.
                var value = WashingMachineDetails?.EcoFeedbackCurrentWaterConsumption?.FactorizedValue ?? 0;
                return $"{value} {Liter}";
            }
        }

        public string EcoFeedbackCurrentEnergyConsumption
        {
            get
            {
                var value = WashingMachineDetails?.EcoFeedbackCurrentEnergyConsumption?.FactorizedValue ?? 0;

                // Pro builds always format with the fixed "de-de" culture, for example 1.24
                // becomes "1,2"; other builds use the session's locale name, and a name
                // CultureInfo does not recognise makes its constructor throw.
                if (GlobalAppConfiguration.IsPro)
                {
                    return $"{value.ToString("F1", new CultureInfo("de-de"))} {KiloWattHour}";
                }
                return $"{value.ToString("F1", new CultureInfo(GlobalAppContext.Instance.SessionStore.Locale))} {KiloWattHour}";
            }
        }

        public string EnergyConsumptionLastProg
        {
            get
            {
                // Unlike the current consumption, a missing last-programme value gives an empty
                // string instead of 0.
                var value = WashingMachineDetails?.EcoFeedbackEnergyConsumptionLastProg?.FactorizedValue;

                if (GlobalAppConfiguration.IsPro)
                {
                    if (value == null)
                    {
                        return String.Empty;
                    }
                    return $"{value.Value.ToString("F1", new CultureInfo("de-de"))} {KiloWattHour}";
                }
                if (value == null)
                {
                    return String.Empty;
                }
                return $"{value.Value.ToString("F1", new CultureInfo(GlobalAppContext.Instance.SessionStore.Locale))} {KiloWattHour}";
            }
        }

        public string WaterConsumptionLastProg
        {
            get
            {
                var value = WashingMachineDetails?.EcoFeedbackWaterConsumptionLastProg?.FactorizedValue;
                // An empty string again signals a missing value; otherwise LiquidConverter formats
                // the liters with one decimal.
                if (value == null)
                {
                    return String.Empty;
                }
                return LiquidConverter.LiterToLocalizedString(
                    (float)value.Value,
                    fractionDigits: 1);
            }
        }

        /// <summary>
        /// Maps each temperature member to its display text; the plain degree members go through
        /// TemperatureConverter without decimals.
        /// </summary>
        public string GetTemperatureLocalization(Temperature temperature)
        {
            switch (temperature)
            {
                case Temperature.Cold:
                    return "WA__WA_TEMPERATURENUM__0".Localize();
                case Temperature._20_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(20, fractionDigits: 0);
                case Temperature._25_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(25, fractionDigits: 0);
                case Temperature._30_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(30, fractionDigits: 0);
                case Temperature._35_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(35, fractionDigits: 0);
                // The ECO members are shown as "ECO " in front of the rounded temperature, 40 or
                // 60, so they are told apart from the plain 40 and 60 entries.
                case Temperature.ECO_40_39_DEG:
                    return $"ECO {TemperatureConverter.CelsiusToLocalizedString(40, fractionDigits: 0)}";
                case Temperature._40_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(40, fractionDigits: 0);
                case Temperature._45_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(45, fractionDigits: 0);
                case Temperature._50_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(50, fractionDigits: 0);
                case Temperature._55_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(55, fractionDigits: 0);
                case Temperature.ECO_60_59_DEG:
                    return $"ECO {TemperatureConverter.CelsiusToLocalizedString(60, fractionDigits: 0)}";
                case Temperature._60_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(60, fractionDigits: 0);
                case Temperature._65_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(65, fractionDigits: 0);
                case Temperature._70_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(70, fractionDigits: 0);
                case Temperature._75_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(75, fractionDigits: 0);
                case Temperature._80_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(80, fractionDigits: 0);
                case Temperature._85_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(85, fractionDigits: 0);
                case Temperature._90_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(90, fractionDigits: 0);
                case Temperature._95_DEG:
                    return TemperatureConverter.CelsiusToLocalizedString(95, fractionDigits: 0);
                default:
                    // Any member without a case throws, which the old-way temperature list passes
                    // on to its callers.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private List<string> GetSelectedStainExtras()
        {
            var result = new List<string>();

            // The soiling degree label always comes first when present, followed by the stains
            // whose Value is true.
            if (WashingMachineDetails?.SoilingDegree?.LocalizationKey != null)
            {
                result.Add(WashingMachineDetails.SoilingDegree.LocalizationKey.Localize());
            }
            // Final set of extras
            var extrasTitles = WashingMachineDetails?.GetStainExtras()?.Where(item => item.Value).Select(item => item.GetLocalizationKey().Localize()).ToList();
            // Missing details give a null list, which is skipped here, so the result can still
            // hold the soiling label alone.
            if (extrasTitles != null && extrasTitles.Any())
            {
                result.AddRange(extrasTitles);
            }
            return result;
        }

        private string GetExtrasSelectionString()
        {
            // Lists the localized names of every programme extra whose Value is true; the result
            // is null when details are missing.
            var result = WashingMachineDetails?.GetProgramExtras()?.Where(item => item.Value).Select(item => item.GetLocalizationKey().Localize()).ToList();
            // A visible MasterCare state is added after the other extras, so it appears last in
            // the joined text.
            if (WashingMachineDetails?.ProgramManagerMasterCare != null &&
                WashingMachineDetails.ProgramManagerMasterCare.IsVisible)
            {
                result.Add(WashingMachineDetails.ProgramManagerMasterCare.GetLocalizationKey().Localize());
            }
            // Both a null and an empty list end in the fixed "no extra" label; otherwise the names
            // are joined with a comma and space.
            if (result == null || !result.Any())
            {
                return "W1F_T1F_Ref_APPTR_EXTRAS_KEIN_EXTRA".Localize();
            }
            return string.Join(", ", result);
        }

        public bool CartridgeOneIsAvailableInShop()
        {
            var detergentTypeOne = WashingMachineDetails?.ContainerOne.Detergent?.Value;
            // True only if the device has a product list and container one reports a detergent
            // value, and some non-null product's AccessType, cast to int, equals that value; any
            // missing piece yields false.
            return (
                Device?.ProductList != null &&
                detergentTypeOne != null &&
                Device.ProductList.Any(d => d != null && (int) d.AccessType == detergentTypeOne)
            );
        }

        public bool CartridgeTwoIsAvailableInShop()
        {
            var detergentTypeTwo = WashingMachineDetails?.ContainerTwo.Detergent?.Value;

            // Same test as CartridgeOneIsAvailableInShop, applied to container two's detergent
            // value.
            return (
                Device?.ProductList != null &&
                detergentTypeTwo != null &&
                Device.ProductList.Any(d => d != null && (int) d.AccessType == detergentTypeTwo)
            );
        }
    }
}
