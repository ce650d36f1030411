/*
 * Presents one dishwasher to the UI and drives it through `Connection`. `UpdateAppSpecAsync` loads
 * the extended `DishWasher` details and rebuilds the extras list from them.
 * `UpdateMobileControlAsync` replaces the program selection while keeping the user's earlier
 * choices, and `UpdateConsumablesAsync` reads the tab counter. Toggling an extra or changing the
 * program queues device writes through `Enqueue`. `UpdateFieldVisibilities` and `UpdateViewStates`
 * decide which fields are shown and editable, using the shared details, the current start option
 * and the tab-counter flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Contracts;
using Torrito.Application.Base.Converters;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using static Torrito.Core.CloudConnection.FurtherCloudClient;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Logging;
using Torrito.Telemetry;
using Field = Torrito.Core.Model.Devices.Field;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// Both `DishWasherDetails` and `DishWasherProgramSelection` are typed views over base-class
    /// state, so every member here reads whatever the latest update stored there.
    /// </summary>
    [SuppressMessage("ReSharper", "ConstantConditionalAccessQualifier")]
    [SuppressMessage("ReSharper", "ConstantNullCoalescingCondition")]
    public class T7DishWasherViewModel : MobileControlDeviceViewModel, IExtrasSelectable<T7DishWasherExtrasType>, ITabCountSelectable
    {
        /// <summary>
        /// Starts as an empty list, so readers such as `GetSelectedStringList` work before the
        /// first details load; `UpdateExtrasItems` later replaces it as a whole rather than editing
        /// it.
        /// </summary>
        private List<ProgramExtraItemViewModel<T7DishWasherExtrasType>> _extras = new List<ProgramExtraItemViewModel<T7DishWasherExtrasType>>();

        public List<ProgramExtraItemViewModel<T7DishWasherExtrasType>> Extras
        {
            get => _extras;
            // The options view model is synced after `SetProperty`, so the options popup always
            // holds the same list instance that this view model exposes.
            set { SetProperty(ref _extras, value); GetUpdatedOptionsViewModel(); }
        }

        /// <summary>
        /// Flips the matching boolean on the program selection, not on the `Extras` items; for
        /// example, `ExtraDry` true becomes false. An enum value outside the switch changes nothing
        /// but still queues both work items. Does nothing when there is no selection yet.
        /// </summary>
        public virtual void SelectExtra(T7DishWasherExtrasType selectedType)
        {
            if (DishWasherProgramSelection == null)
                return;

            switch (selectedType)
            {
                case T7DishWasherExtrasType.DryPlus:
                    DishWasherProgramSelection.ExtraDryPlus.Value = !DishWasherProgramSelection.ExtraDryPlus.Value;
                    break;
                case T7DishWasherExtrasType.Short:
                    DishWasherProgramSelection.ExtraQuick.Value = !DishWasherProgramSelection.ExtraQuick.Value;
                    break;
                case T7DishWasherExtrasType.Dry:
                    DishWasherProgramSelection.ExtraDry.Value = !DishWasherProgramSelection.ExtraDry.Value;
                    break;
                case T7DishWasherExtrasType.Eco:
                    DishWasherProgramSelection.ExtraEco.Value = !DishWasherProgramSelection.ExtraEco.Value;
                    break;
                case T7DishWasherExtrasType.Soak:
                    DishWasherProgramSelection.ExtraSoak.Value = !DishWasherProgramSelection.ExtraSoak.Value;
                    break;
                case T7DishWasherExtrasType.Prewash:
                    DishWasherProgramSelection.ExtraPrewash.Value = !DishWasherProgramSelection.ExtraPrewash.Value;
                    break;
                case T7DishWasherExtrasType.IntensiveLowerRack:
                    DishWasherProgramSelection.ExtraIntensiveLowerRack.Value = !DishWasherProgramSelection.ExtraIntensiveLowerRack.Value;
                    break;
            }

            try
            {
                // The write is queued before the forced update, so the update reads back the state
                // the device has after the new extras are sent.
                Enqueue(WorkItem.WriteToDevice, SetProgrammAsync);
                Enqueue(WorkItem.SendUpdateDevice, ForceDeviceUpdateAsync, false);
            }
            catch (CommunicationException ex)
            {
                // Only a `CommunicationException` thrown while queuing is caught here; failures
                // inside the queued work do not reach this handler.
                LogService.Instance.Error(nameof(T2TumbleDryerViewModel), "Extras could not be set! Exception: " + ex);
            }
        }

        private bool _isExtrasLoading;
        public bool IsExtrasLoading
        {
            get => _isExtrasLoading;
            set => SetProperty(ref _isExtrasLoading, value);
        }

        [SuppressMessage("ReSharper", "ConstantConditionalAccessQualifier")]
        public override Torrito.Application.Base.ViewModels.ViewModelBase GetUpdatedOptionsViewModel()
        {
            // Created once and reused, with `SelectExtra` as its callback, so taps in the options
            // view toggle extras through this view model; later calls only refresh its `Extras`.
            if (_optionsViewModel == null)
                _optionsViewModel = new OptionsSelectionViewModel<T7DishWasherExtrasType>(SelectExtra, DeviceScheduler);
            _optionsViewModel.Extras = Extras;
            return _optionsViewModel;
        }

        public OptionsSelectionViewModel<T7DishWasherExtrasType> OptionsSelectionViewModel
        {
            get
            {
                // Each read calls `GetUpdatedOptionsViewModel` twice, and each call pushes the
                // current `Extras` into the options view model again.
                if (GetUpdatedOptionsViewModel() is OptionsSelectionViewModel<T7DishWasherExtrasType>)
                    return GetUpdatedOptionsViewModel() as OptionsSelectionViewModel<T7DishWasherExtrasType>;
                return null;
            }
        }

        [SuppressMessage("ReSharper", "ConstantConditionalAccessQualifier")]
        private void UpdateExtrasItems()
        {
            // Rebuilds the list from the device details in a fixed order: Short, Eco, Dry,
            // IntensiveLowerRack, Soak, Prewash, DryPlus. Only fields marked visible produce an
            // item; with no details the result is an empty list, which clears every extra.
            var newExtras = new List<ProgramExtraItemViewModel<T7DishWasherExtrasType>>();

            if (DishWasherDetails != null)
            {
                if (DishWasherDetails.ExtraQuick.IsVisible)
                {
                    newExtras.Add(
                        GenerateItem(
                            StringLocalizationExtensions.Localize("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAKURZ__0"),
                            "Descr",
                            DishWasherDetails.ExtraQuick.Value,
                            DishWasherDetails.ExtraQuick.IsWritable,
                            T7DishWasherExtrasType.Short));
                }

                if (DishWasherDetails.ExtraEco.IsVisible)
                {
                    newExtras.Add(
                        GenerateItem(
                            StringLocalizationExtensions.Localize("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRASPARSAM__1"),
                            "Descr",
                            DishWasherDetails.ExtraEco.Value,
                            DishWasherDetails.ExtraEco.IsWritable,
                            T7DishWasherExtrasType.Eco));
                }

                if (DishWasherDetails.ExtraDry.IsVisible)
                {
                    newExtras.Add(
                        GenerateItem(
                            StringLocalizationExtensions.Localize("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRATROCKEN__2"),
                            "Descr",
                            DishWasherDetails.ExtraDry.Value,
                            DishWasherDetails.ExtraDry.IsWritable,
                            T7DishWasherExtrasType.Dry));
                }

                if (DishWasherDetails.ExtraIntensiveLowerRack.IsVisible)
                {
                    newExtras.Add(
                        GenerateItem(
                            StringLocalizationExtensions.Localize("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAUNTENINTENSIV__3"),
                            "Descr",
                            DishWasherDetails.ExtraIntensiveLowerRack.Value,
                            DishWasherDetails.ExtraIntensiveLowerRack.IsWritable,
                            T7DishWasherExtrasType.IntensiveLowerRack));
                }

                if (DishWasherDetails.ExtraSoak.IsVisible)
                {
                    newExtras.Add(
                        GenerateItem(
                            StringLocalizationExtensions.Localize("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAEINWEICHEN__4"),
                            "Descr",
                            DishWasherDetails.ExtraSoak.Value,
                            DishWasherDetails.ExtraSoak.IsWritable,
                            T7DishWasherExtrasType.Soak));
                }
                if (DishWasherDetails.ExtraPrewash.IsVisible)
                {
                    newExtras.Add(
                        GenerateItem(
                            StringLocalizationExtensions.Localize("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAVORSPUELEN__5"),
                            "Descr",
                            DishWasherDetails.ExtraPrewash.Value,
                            DishWasherDetails.ExtraPrewash.IsWritable,
                            T7DishWasherExtrasType.Prewash));
                }
                if (DishWasherDetails.ExtraDryPlus.IsVisible)
                {
                    newExtras.Add(
                        GenerateItem(
                            StringLocalizationExtensions.Localize("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAZUSATZTROCKNUNG__6"),
                            "Descr",
                            DishWasherDetails?.ExtraDryPlus?.Value ?? false,
                            DishWasherDetails.ExtraDryPlus.IsWritable,
                            T7DishWasherExtrasType.DryPlus));
                }
            }

            // Assigning through the property raises change notification and resyncs the options
            // view model.
            Extras = newExtras;
        }

        /// <summary>
        /// Maps the arguments one to one onto a new item; it keeps no reference to the item
        /// afterwards.
        /// </summary>
        private ProgramExtraItemViewModel<T7DishWasherExtrasType> GenerateItem(string title, string description, bool selected, bool isWriteable, T7DishWasherExtrasType type)
        {
            return new ProgramExtraItemViewModel<T7DishWasherExtrasType>
            {
                Title = title,
                Description = description,
                IsSelected = selected,
                IsWriteable = isWriteable,
                ExtrasType = type
            };

        }

        /// <summary>
        /// Formats a list of selected extras to show them in a row
        /// i.e. "Extra 1, Extra 2, Extra 3"
        /// </summary>
        /// <returns>selected extras</returns>
        public string GetSelectedStringList()
        {
            // The filter is a deferred query, so `Any` and `Select` each walk `Extras`. For
            // example, with Eco and Dry selected, the result is "<Eco title>, <Dry title>" in list
            // order.
            var selectedExtras = Extras.Where((x) => x.IsSelected);
            if (!selectedExtras.Any())
                return "APP__BITTE_WAEHLEN".Localize();

            return string.Join(", ", selectedExtras.Select((x) => x.Title).ToArray());
        }

        public string SelectedExtras => GetSelectedStringList();

        /// <summary>
        /// HasSelectedExtras flag return true for desired action elements like 'change/choose Programm' icon button
        /// because it depends on if any extras are selected
        /// </summary>
        public bool HasSelectedExtras => Extras?.Exists(x => x.IsSelected || x.IsWriteable) == true;

        /// <summary>
        /// For example, with mobile control on and one writable extra, this is true even when
        /// nothing is selected; with mobile control off, it is true only if some extra is selected.
        /// A null device gives false.
        /// </summary>
        public bool IsExtraVisibleByState()
        {
            if (Device == null)
                return false;

            // Unless remote state is ON and an extra item is editable, show 'change extra button' only when an extra is selected
            if (!Device.IsMobileControlOn() || !Extras.Any(extra => extra.IsWriteable))
                return Extras.Any(x => x.IsSelected);

            return true;
        }

        /// <summary>
        /// Both titles are localized once, when the instance is built, and do not follow later
        /// language changes.
        /// </summary>
        public string ChangeProgrammTitle { get; } = "APP__DISHWASHER_DETAILS_VIEW_BUTTON_CHANGE_PROGRAM_TITLE__INFO".Localize();
        public string OpenDoorTitle { get; } = "APP__DISHWASHER_DETAILS_VIEW_BUTTON_OPEN_DOOR_TITLE__INFO".Localize();

        public T7DishWasherViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient,
            ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }

        /// <summary>
        /// Clearing `Extras` through the property also empties the options view model's list before
        /// `DeviceDidUpdate(true)` runs.
        /// </summary>
        public override void ResetDevice()
        {
            PossibleProgramms = null;
            Extras = new List<ProgramExtraItemViewModel<T7DishWasherExtrasType>>();
            DeviceDidUpdate(true);
        }

        /// <summary>
        /// Works as a toggle: choosing the option that is already set reverts to Normal, so
        /// SmartStart chosen twice ends at Normal. There is no null check on the selection here.
        /// `UpdateViewStates` runs afterwards because the editable fields depend on the start
        /// option.
        /// </summary>
        public virtual void SetStartOption(DishWasherStartOptions startOption)
        {
            if (DishWasherProgramSelection.StartOption != startOption)
            {
                DishWasherProgramSelection.StartOption = startOption;
            }
            else
            {
                DishWasherProgramSelection.StartOption = DishWasherStartOptions.Normal;
            }
            UpdateViewStates();
        }

        /// <summary>
        /// Returns a new instance on every call, built from the current device and program list,
        /// with `SelectProgramm` as its callback.
        /// </summary>
        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            return new T7DishWasherProgrammSelectionViewModel(MainThreadDispatcher, RestClient, Device,
                SelectProgramm, PossibleProgramms);
        }

        public DishWasherProgrammSelection DishWasherProgramSelection
        {
            // The `as` cast gives null when the stored selection is a different type, which the
            // null checks elsewhere rely on.
            get => ProgrammSelection as DishWasherProgrammSelection;
            private set => ProgrammSelection = value;
        }

        public DishWasher DishWasherDetails
        {
            get => DeviceDetails as DishWasher;
            private set => DeviceDetails = value;
        }

        public string CurrentTemperature
        {
            get
            {
                // Only the first temperature entry is shown; a null or empty list gives an empty
                // string.
                if (Device?.DeviceState?.Temperature != null && Device.DeviceState.Temperature.Any())
                {
                    return TemperatureConverter.CelsiusToLocalizedString(Device.DeviceState.Temperature[0]);
                }
                return string.Empty;
            }
        }

        public string MaxTemperature
        {
            get
            {
                // Looks up the current program id, cast to int, in the mapping; with no mapping,
                // or an id that is not in it, the result is empty.
                if (TemperatureMapping == null)
                    return string.Empty;

                int maxTemperature;
                if (TemperatureMapping.TryGetValue((int)Device.DeviceState.ProgramId, out maxTemperature))
                    return TemperatureConverter.CelsiusToLocalizedString(maxTemperature);

                return string.Empty;
            }
        }

        /// <summary>
        /// The value is formatted with one decimal in the current culture, followed by the
        /// localized kWh unit; for example, 1.24 becomes "1.2" plus the unit.
        /// </summary>
        public string EnergyConsumptionLastProg =>
               DishWasherDetails?.EcoFeedback.EnergyConsumptionLastProg?.FactorizedValue == null
                ? string.Empty
            : $"{DishWasherDetails?.EcoFeedback.EnergyConsumptionLastProg?.FactorizedValue.ToString("F1", System.Globalization.CultureInfo.CurrentCulture)} {kiloWattHour}";

        /// <summary>
        /// Water is passed as a float to `LiquidConverter` with one digit of precision; a missing
        /// value gives an empty string.
        /// </summary>
        public string WaterConsumptionLastProg =>
            DishWasherDetails?.EcoFeedback.WaterConsumptionLastProg?.FactorizedValue == null
                ? string.Empty
                : LiquidConverter.LiterToLocalizedString((float)DishWasherDetails.EcoFeedback.WaterConsumptionLastProg.FactorizedValue, 1);

        /// <summary>
        /// Missing details or a missing field both read as no external detergent.
        /// </summary>
        public bool HasExternalDetergent => DishWasherDetails?.ExternalDosageActive?.Value ?? false;

        /// <summary>
        /// A null level becomes 0 before `RoundUpToDecimal`; `RinseAidLevel` below works the same
        /// way.
        /// </summary>
        public int SaltLevel => ((int?)DishWasherDetails?.Consumables.SaltLevel?.Value ?? 0).RoundUpToDecimal();

        public int RinseAidLevel => ((int?)DishWasherDetails?.Consumables.RinseAidLevel?.Value ?? 0).RoundUpToDecimal();

        /// <summary>
        /// The level is not localized: the percent sign is appended directly, so 40 becomes "40%".
        /// </summary>
        public string GetLocalizedFillLevel(int level)
        {
            return level + "%";
        }

        /// <summary>
        /// Both eco feedback estimates fall back to 0 when the details or the value are missing.
        /// </summary>
        public decimal EcoFeedbackEnergy => DishWasherDetails?.EcoFeedback.ConsumptionEstimationPower?.FactorizedValue ?? 0;

        public decimal EcoFeedbackWater => DishWasherDetails?.EcoFeedback.ConsumptionEstimationWater?.FactorizedValue ?? 0;

        /// <summary>
        /// SmartStart takes precedence over EcoStart. The choice uses the `Value` flags, while
        /// `AvailableProgramOptionTranslation` uses the `IsVisible` flags. Details are not
        /// null-checked here.
        /// </summary>
        public DishWasherStartOptions AvailableProgramOption
        {
            get
            {
                if (DishWasherDetails.SmartStartAvailable.Value)
                    return DishWasherStartOptions.SmartStart;

                if (DishWasherDetails.EcoStartAvailable.Value)
                    return DishWasherStartOptions.EcoStart;

                return DishWasherStartOptions.Normal;
            }
        }

        public string AvailableProgramOptionTranslation
        {
            get
            {
                if (DishWasherDetails == null)
                    return String.Empty;

                if (DishWasherDetails.SmartStartAvailable.IsVisible)
                    return "APP__SMART_START_TITLE".Localize();

                if (DishWasherDetails.EcoStartAvailable.IsVisible)
                    return "APP__ECOSTART_TITLE".Localize();

                return "";
            }
        }
        /// <summary>
        /// Set only from `UpdateConsumablesAsync` in this class; the setter raises change
        /// notification for the binding.
        /// </summary>
        public int TabCount
        {
            get => _tabCount;
            set => SetProperty(ref _tabCount, value);
        }

        /// <summary>
        /// Null until the first consumables update finishes. It becomes true once a tab count has
        /// been read and never goes back to false; otherwise that first update sets it to false.
        /// </summary>
        private bool? _hasTabConsumable;
        private int _tabCount;

        protected override async Task UpdateConsumablesAsync()
        {
            try
            {
                // Only devices whose `AppSupport` carries the `TabCounter` flag are queried. A
                // null response gives 0, and a non-numeric count makes `int.Parse` throw, which
                // this catch does not handle.
                if (Device != null && Device.DeviceIdentification.AppSupport.HasFlag(AppSupportEnum.TabCounter))
                {
                    TabCount tabCount = await Connection.GetTabCount();
                    if (tabCount != null)
                        TabCount = int.Parse(tabCount.tabCount);
                    else
                        TabCount = 0;
                    _hasTabConsumable = true;
                }
            }
            catch (CommunicationException ex)
            {
                LogService.Instance.Error(GetType().Name, ex.Message);
            }
            // Marks the check as done after a failure or a missing flag, but only when no earlier
            // read succeeded.
            if (_hasTabConsumable == null)
            {
                _hasTabConsumable = false;
            }

            // Visibility is recomputed even when the device lacks the tab counter flag, so
            // Field.ConsumablesTabs stays out of the list.
            UpdateFieldVisibilities();
        }

        protected override async Task UpdateMobileControlAsync()
        {
            // Fetches a fresh selection and carries two things over from the previous one before
            // replacing it. The possible extra values are kept when the old list is not empty. A
            // start time the user entered is written into both `Value` and `UserValue`. With no
            // previous selection, the fetched one is used unchanged.
            DishWasherProgrammSelection dishWasherProgrammSelection =
                            await Connection.GetProgrammAsync<DishWasherProgrammSelection>();

            //Logik checks, in certain cases, removes the PossibleValues for extras,
            //but if the phone sent the possible values while setting a program, recover these values.
            if (ProgrammSelection?.Interactions.PossibleValues.Count > 0)
                 dishWasherProgrammSelection.Interactions.PossibleValues = ProgrammSelection.Interactions.PossibleValues;

            if (ProgrammSelection?.StartTime?.HasUserValue == true)
                   dishWasherProgrammSelection.StartTime.Value = dishWasherProgrammSelection.StartTime.UserValue = ProgrammSelection.StartTime.UserValue;

            ProgrammSelection = dishWasherProgrammSelection;

            // The possible programs are refreshed only after the new selection is stored, so that
            // refresh sees it.
            await UpdatePossibleProgrammsAsync();
        }

        protected override async Task UpdateAppSpecAsync()
        {
            // The details must be assigned before `UpdateExtrasItems`, because that method builds
            // the list from them.
            DishWasherDetails = await Connection.GetExtendedDetailsAsync<DishWasher>();
            UpdateExtrasItems();
        }

        /// <summary>
        /// Does nothing until details are loaded. The tab-consumable field is added only when a tab
        /// count has been read. `RemainingStartTime` is added for EcoStart only, not for
        /// SmartStart.
        /// </summary>
        public override void UpdateFieldVisibilities()
        {
            if (DishWasherDetails == null)
                return;

            var visibleFields = DishWasherDetails.GetVisibleFields();
            if (_hasTabConsumable.HasValue && _hasTabConsumable.Value)
                visibleFields.Add(Field.ConsumablesTabs);

            if (DishWasherProgramSelection?.StartOption == DishWasherStartOptions.EcoStart)
                visibleFields.Add(Field.RemainingStartTime);

            VisibleFields = visibleFields;
        }

        /// <summary>
        /// `StartClicked` is set on the selection before the base start runs; with no selection,
        /// nothing happens.
        /// </summary>
        public override void StartProgramm()
        {
            if (DishWasherProgramSelection == null)
                return;

            DishWasherProgramSelection.StartClicked = true;
            base.StartProgramm();
        }

        public override void UpdateViewStates()
        {
            // The base states are computed first, and the dishwasher rules below then narrow or
            // adjust them.
            base.UpdateViewStates();

            if (Device == null || DeviceDetails == null || DishWasherProgramSelection == null)
                return;

            if (Device.IsMobileControlOn())
            {
                // With mobile control on and program id 0, only the program field stays visible,
                // replacing whatever the base computed.
                if (DeviceDetails.ProgramId.Value == 0)
                {
                    VisibleFields = new List<Field> { Field.Program };
                }
            }

            //implement custom states to define, which are editable
            var editableFields = EditableFields.ToList();

            if (Device.IsMobileControlOn())
            {
                editableFields.Add(Field.Options);
                // For example, with EcoStart under mobile control, `RemainingTime` stops being
                // editable and `RemainingStartTime` becomes editable in its place.
                if ((DishWasherProgramSelection.StartOption == DishWasherStartOptions.SmartStart)
                    || (DishWasherProgramSelection.StartOption == DishWasherStartOptions.EcoStart))
                {
                    editableFields.Remove(Field.RemainingTime);
                    editableFields.Add(Field.RemainingStartTime);
                }
            }
            EditableFields = editableFields;
        }

        /// <summary>
        /// Writes the new count, then re-reads consumables so `TabCount` reflects what the device
        /// reports. Any exception from either step is logged and returns false; success returns
        /// true.
        /// </summary>
        public virtual async Task<bool> SelectTabCount(int newTabCount)
        {
            try
            {
                await Connection.SetTabCount(newTabCount);
                await UpdateConsumablesAsync();
            }
            catch (Exception ex)
            {
                LogService.Instance.Log("DishwasherViewModel", "Tabcount could not be set " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Id 0 gives an empty string; otherwise the key is built from the id, so 12 becomes
        /// "GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__12", and that key is localized.
        /// </summary>
        protected override string GetProgramIdTranslation(long progIdEnumValue)
        {
            if (progIdEnumValue == 0)
                return string.Empty;
            return StringLocalizationExtensions.Localize(string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}", progIdEnumValue));
        }

        public virtual void ChangeProgramm()
        {
            // Queued like the other device writes rather than run directly.
            Enqueue(WorkItem.WriteToDevice, WriteChangeProgrammActionAsync);
        }

        private async Task WriteChangeProgrammActionAsync()
        {
            // Sends the REST actions attached to the change-program field of the details, with no
            // payload.
            await Connection.WriteAppSpecRequestAsync(DishWasherDetails.ChangeProgrammAction.RestActions, null);
        }

        public string FillLevelsHeader => "APP__SHOP_MVP_FILL_LEVELS_NAV_TITLE_LABEL__INFO".Localize();
        public string TabsTitle => "APP__SHOP_MVP_APPLIANCE_DETAIL_TABS__INFO".Localize();
        public string RinseAidTitle => "APP__SHOP_MVP_FILL_LEVELS_RINSEAID__INFO".Localize();
        public string SaltTitle => "APP__SHOP_MVP_APPLIANCE_DETAIL_SALT__INFO".Localize();

        /// <summary>
        /// The header is empty while the device is programmed without mobile control.
        /// </summary>
        public string SectionHeaderTime => DeviceIsProgrammedWithoutMobileControl
                    ? ""
                    : StringLocalizationExtensions.Localize("XX__CONVERTEDENUM0086_STARTVORWAHL_4");

        public string WaterTitle => "APP__WASSER".Localize();
        public string SectionHeaderFillLevel => "APP__SETTINGS_FILL_LEVELS__INFO".Localize();
        public string kiloWattHour => "W1F_T1F_Ref_APPTR_VERBRAUCH_KWH".Localize();
        /// <summary>
        /// Keyed by program id as int; the value is passed to the converter as degrees Celsius.
        /// </summary>
        public Dictionary<int, int> TemperatureMapping { get; private set; }

        public List<string> SignalInfoText
        {
            get
            {
                List<string> result = new List<string>();
                // The outer check passes when `HasSignalInfo` is missing or neither of its flags
                // is false. A null flag counts as passing, but null details do not.
                if (DishWasherDetails != null && (DishWasherDetails?.HasSignalInfo?.IsVisible != false && DishWasherDetails?.HasSignalInfo?.Value != false))
                {
                    // Each notice is added only when it is both visible and set, in a fixed order;
                    // for example, salt and filter notices give two strings, salt first.
                    if (DishWasherDetails.InfoRefillSalt.IsVisible && DishWasherDetails.InfoRefillSalt.Value)
                        result.Add(DishWasherDetails.InfoRefillSalt.LocalizationKey.Localize());

                    if (DishWasherDetails.InfoRefillRinseAid.IsVisible && DishWasherDetails.InfoRefillRinseAid.Value)
                        result.Add(DishWasherDetails.InfoRefillRinseAid.LocalizationKey.Localize());

                    if (DishWasherDetails.InfoOpenWaterIntake.IsVisible && DishWasherDetails.InfoOpenWaterIntake.Value)
                        result.Add(DishWasherDetails.InfoOpenWaterIntake.LocalizationKey.Localize());

                    if (DishWasherDetails.InfoWarmWaterIntakeCheck.IsVisible && DishWasherDetails.InfoWarmWaterIntakeCheck.Value)
                        result.Add(DishWasherDetails.InfoWarmWaterIntakeCheck.LocalizationKey.Localize());

                    if (DishWasherDetails.InfoRemoveAndCleanFilter.IsVisible && DishWasherDetails.InfoRemoveAndCleanFilter.Value)
                        result.Add(DishWasherDetails.InfoRemoveAndCleanFilter.LocalizationKey.Localize());
                }
                return result;
            }
        }

        /// <summary>
        /// Sends the open-door REST actions directly, without queuing. A `CloudException` or an
        /// `ArgumentException` is logged with the same message, and any other exception reaches the
        /// caller.
        /// </summary>
        public virtual async Task OpenDoorAsync()
        {
            try
            {
                await Connection.WriteAppSpecRequestAsync(DishWasherDetails.OpenDoorAction.RestActions, null);
            }
            catch (CloudException)
            {
                LogService.Instance.Log(nameof(T7DishWasherViewModel), "Door could not be opened");

            }
            catch(ArgumentException)
            {
                LogService.Instance.Log(nameof(T7DishWasherViewModel), "Door could not be opened");
            }
        }

        /// <summary>
        /// Created lazily by `GetUpdatedOptionsViewModel` and then reused for the life of this view
        /// model.
        /// </summary>
        [SuppressMessage("ReSharper", "ConstantConditionalAccessQualifier")]
        private OptionsSelectionViewModel<T7DishWasherExtrasType> _optionsViewModel;
    }
}
