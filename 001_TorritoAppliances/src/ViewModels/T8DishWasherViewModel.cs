/*
 * Turns a dishwasher's cloud data into display values for a mobile-control screen, built on a base
 * view model that triggers the update hooks overridden here. Three fetches feed it: consumables (a
 * tab count and a liquid detergent fill level), extended app-spec details, and the current
 * programme selection. The getters read these to give localized strings and numeric levels. Each
 * time the details are fetched, the extras list is rebuilt and passed to one shared options view
 * model. Choosing an extra flips its flag on the programme selection, then queues a write to the
 * device and a forced refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using static Torrito.Core.CloudConnection.FurtherCloudClient;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Application.Base;
using Torrito.Application.Base.Converters;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using System.Linq.Expressions;
using Torrito.Application.Base.Services;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// Dishwasher variant of the mobile-control view model, also serving tab-count selection and
    /// extras selection through the two interfaces.
    /// </summary>
    public class T8DishWasherViewModel : MobileControlDeviceViewModel, ITabCountSelectable, IExtrasSelectable<T8DishWasherExtrasType>
    {
        
        /// <summary>
        /// These titles are localized once, when the instance is built, so a later language change
        /// does not update them on an existing instance.
        /// </summary>
        public string DosageOptionsTitle { get; } = "GSA__EXTERNAL_DOSAGE_LABEL".Localize();
        public string FillLevelsHeader { get; } = "APP__SHOP_MVP_FILL_LEVELS_NAV_TITLE_LABEL__INFO".Localize();
        public string TabsTitle { get; } = "APP__SHOP_MVP_APPLIANCE_DETAIL_TABS__INFO".Localize();
        public string RinseAidTitle { get; } = "APP__SHOP_MVP_FILL_LEVELS_RINSEAID__INFO".Localize();
        public string SaltTitle { get; } = "APP__SHOP_MVP_APPLIANCE_DETAIL_SALT__INFO".Localize();
        public string DetergentTitle { get; } = "APP__SHOP_DISHWASHER_DETERGENT__INFO".Localize();
        public string DurationTitle { get; } = "APP__DURATION".Localize();
        public string EndTimeTitle { get; } = "APP__PROGRAMMWAHL_ENDE".Localize();
        public string EcoStartText { get; } = "APP__ECOSTART".Localize();
        public string WaterTitle { get; } = "APP__WASSER".Localize();
        public string SectionHeaderFillLevel { get; } = "APP__SETTINGS_FILL_LEVELS__INFO".Localize();

        public string ChangeProgrammTitle { get; } = "APP__DISHWASHER_DETAILS_VIEW_BUTTON_CHANGE_PROGRAM_TITLE__INFO".Localize();
        public string OpenDoorTitle { get; } = "APP__DISHWASHER_DETAILS_VIEW_BUTTON_OPEN_DOOR_TITLE__INFO".Localize();

        public T8DishWasherViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }

        /// <summary>
        /// Clears the details and the programme list, then notifies with DeviceDidUpdate(true).
        /// Setting Extras through its setter also empties the list held by the options view model.
        /// </summary>
        public override void ResetDevice()
        {
            DeviceDetails = null;
            PossibleProgramms = null;
            Extras = new List<ProgramExtraItemViewModel<T8DishWasherExtrasType>>();
            DeviceDidUpdate(true);
        }

        /// <summary>
        /// Reads the tab count and then rebuilds the detergent view model. A null result gives 0.
        /// Otherwise the string is parsed, e.g. "12" gives 12, and non-numeric text makes int.Parse
        /// throw.
        /// </summary>
        protected async override Task UpdateConsumablesAsync()
        {
            TabCount result = await Connection.GetTabCount();

            if (result == null)
            {
                TabCount = 0;
            }
            else
            {
                TabCount = int.Parse(result.tabCount);
            }
            // A new detergent view model is built on every call, and its fill level is loaded
            // before the method returns. ExternalFillLevel reads from it.
            DetergentViewModel = new T8LiquidDetergentViewModel(GlobalAppContext.Instance.RestClient, Device.FabricationNumber);
            await DetergentViewModel.LoadFillLevelAsync();
        }

        protected async override Task UpdateAppSpecAsync()
        {
            // Assigning DishWasherDetails sets the base DeviceDetails. Extras are rebuilt after
            // this so they reflect the new details.
            DishWasherDetails = await Connection.GetExtendedDetailsAsync<DishWasher>();
            UpdateExtrasItems();
        }

        /// <summary>
        /// Replaces the held programme selection with a fresh one but carries two things over from
        /// the old one. The previous possible interaction values are kept when that list had
        /// entries, and the user's chosen start time is kept when one was set, so a refresh does
        /// not drop them.
        /// </summary>
        protected async override Task UpdateMobileControlAsync()
        {
            DishWasherProgrammSelection programmSelection = await Connection.GetProgrammAsync<DishWasherProgrammSelection>();
            var newProgramSelection = programmSelection;
            // With no previous selection the null-conditional chain gives null, and null > 0 is
            // false, so the fetched values are kept.
            if (ProgrammSelection?.Interactions.PossibleValues.Count > 0)
            {
                newProgramSelection.Interactions.PossibleValues = ProgrammSelection.Interactions.PossibleValues;
            }
            const bool selected = true;

            // Comparing the constant true with a bool? holds only when HasUserValue is true; null
            // or false leaves the fetched start time.
            if (selected == ProgrammSelection?.StartTime?.HasUserValue)
            {
                newProgramSelection.StartTime.UserValue = ProgrammSelection.StartTime.UserValue;
            }

            ProgrammSelection = newProgramSelection;

            // The possible programmes are reloaded after the new selection is stored.
            await UpdatePossibleProgrammsAsync();
        }

        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            // Passes SelectProgramm as the callback that runs when a programme is chosen, and
            // hands over the currently loaded PossibleProgramms.
            return new T8DishWasherProgrammSelectionViewModel(MainThreadDispatcher, RestClient, Device, SelectProgramm, PossibleProgramms);
        }


        //Business logic and specific properties
        public DishWasherProgrammSelection DishWasherProgrammSelection
        {
            // Typed view of the base ProgrammSelection. The 'as' cast gives null when nothing is
            // stored or the stored object is of another type.
            get
            {
                return ProgrammSelection as DishWasherProgrammSelection;
            }
            private set
            {
                ProgrammSelection = value;
            }
        }

        public DishWasher DishWasherDetails
        {
            // Typed view of the base DeviceDetails; it is null until UpdateAppSpecAsync has stored
            // a DishWasher.
            get
            {
                return DeviceDetails as DishWasher;
            }
            private set
            {
                DeviceDetails = value;
            }
        }

        public T8LiquidDetergentViewModel DetergentViewModel { get; protected set; }

        public string CurrentTemperature
        {
            get
            {
                // Only the first entry of the temperature array is shown. With no device, state or
                // array, the result is an empty string.
                if (Device?.DeviceState?.Temperature != null)
                {
                    return TemperatureConverter.CelsiusToLocalizedString(Device.DeviceState.Temperature[0]);
                }
                return string.Empty;

            }

        }

        /// <summary>
        /// Looks up the current programme id in TemperatureMapping. For example, a mapping {3: 65}
        /// with ProgramId 3 gives 65 °C in the localized format. A null mapping or a missing key
        /// gives an empty string.
        /// </summary>
        public string MaxTemperature
        {
            get
            {
                if (TemperatureMapping == null)
                {
                    return string.Empty;
                }
                int targetTemperature;
                if (TemperatureMapping.TryGetValue((int)Device.DeviceState.ProgramId, out targetTemperature))
                {
                    return TemperatureConverter.CelsiusToLocalizedString(targetTemperature);
                }
                return string.Empty;
            }
        }

        public string EnergyConsumptionLastProg
        {
            get
            {
                // FactorizedValue is nullable and gives an empty string when missing. Otherwise it
                // is shown with one decimal in the current culture, plus the localized unit from
                // kiloWattHour. For example, 0.84 shows as "0.8", or "0,8" in a comma-decimal
                // culture.
                var value = DishWasherDetails?.EcoFeedback.EnergyConsumptionLastProg?.FactorizedValue;
                if (!value.HasValue)
                {
                    return string.Empty;
                }
                return value.Value.ToString("F1", System.Globalization.CultureInfo.CurrentCulture) + " " + kiloWattHour;
            }
        }

        public string WaterConsumptionLastProg
        {
            get
            {
                var value = DishWasherDetails?.EcoFeedback.WaterConsumptionLastProg?.FactorizedValue;

                if (!value.HasValue)
                {
                    return string.Empty;
                }
                // The value is narrowed to float and shown with one decimal by the liquid
                // converter.
                return LiquidConverter.LiterToLocalizedString((float)value.Value, 1);
            }
        }

        public string ExternalInternalDetergent
        {
            get
            {
                // Shows the localized on/off switch text for HasExternalDetergent.
                return (HasExternalDetergent ? "APP__SWITCH__TEXT__ON" : "APP__SWITCH__TEXT__OFF").Localize();
            }
        }

        public bool HasExternalDetergent
        {
            get
            {
                // False when the details or the dosage flag are missing.
                return DishWasherDetails?.ExternalDosageActive?.Value ?? false;
            }
        }

        public int ExternalFillLevel
        {
            get
            {
                // The fill level is multiplied by 100 and rounded with Math.Round's default
                // midpoint-to-even rule. For example, 0.456 gives 46 and 0.125 gives 12. With no
                // detergent view model or value, the result is 0.
                var value = DetergentViewModel?.FillLevelPercentage;
                if (value != null)
                {
                    return (int)Math.Round((100 * value.Value));
                }

                return 0;
            }
        }

        public int SaltLevel
        {
            get
            {
                // A missing level counts as 0 before RoundUpToDecimal is applied.
                int value = DishWasherDetails?.Consumables.SaltLevel?.Value ?? 0;


                return value.RoundUpToDecimal();
            }
        }

        public int RinseAidLevel
        {
            get
            {
                int value = DishWasherDetails?.Consumables.RinseAidLevel?.Value ?? 0;


                return value.RoundUpToDecimal();
            }
        }

        public int EcoFeedbackEnergy
        {
            get
            {
                // Gives 0 when the details or the estimate are missing; EcoFeedbackWater below
                // works the same way.
                var consumptionEstimationPower = DishWasherDetails?.EcoFeedback.ConsumptionEstimationPower?.Value;
                return consumptionEstimationPower ?? 0;
            }
        }

        public int EcoFeedbackWater
        {
            get
            {
                var consumptionEstimationWater = DishWasherDetails?.EcoFeedback.ConsumptionEstimationWater?.Value;
                return consumptionEstimationWater ?? 0;
            }
        }

        private int _tabCount;

        public int TabCount
        {
            get
            {
                return _tabCount;
            }
            set
            {
                // SetProperty stores the value in the backing field.
                SetProperty(ref _tabCount, value);
            }
        }

        public override void UpdateViewStates()
        {
            // The base runs first. With no device, this method leaves whatever the base set.
            base.UpdateViewStates();
            if (Device == null) return;
            StatusEnum? status = Device?.DeviceState?.Status;
            // Only with mobile control on can start, device state, programme and extras be edited.
            // Every other status, including an unknown one, leaves nothing editable.
            if (DeviceExtension.IsMobileControlOn(Device))
            {
                EditableFields = new List<Field>
                {
                    Field.StartButton,
                    Field.DeviceState,
                    Field.Program,
                    Field.Options
                };
                return;
            }
            // Casting both sides to long compares the enum numerically. A null status makes the
            // lifted comparison false, so it falls through to the final empty list.
            if ((long)StatusEnum.RUNNING == (long?)status)
            {
                EditableFields = new List<Field>();
                return;
            }

            if ((long)StatusEnum.IDLE == (long?)status)
            {
                EditableFields = new List<Field>();
                return;
            }

            if ((long)StatusEnum.PROGRAMMED == (long?)status)
            {
                EditableFields = new List<Field>();
                return;
            }

            if ((long)StatusEnum.OFF == (long?)status)
            {
                EditableFields = new List<Field>();
                return;
            }
            EditableFields = new List<Field>();
        }

        protected override string GetProgramIdTranslation(long progIdEnumValue)
        {
            // 0 means no programme and gives an empty string. Any other id is placed in the key
            // before localizing; e.g. 17 gives the key ending in "__17".
            if (progIdEnumValue == 0)
            {
                return string.Empty;
            }

            return string.Format("GSA__SMARTCONTROL_GSD_PROGRAMMIDENUM__{0}", progIdEnumValue).Localize();
        }

        #region Tabs

        /// <summary>
        /// Writes the new count, then re-reads the consumables so that TabCount shows the device's
        /// value. Any exception, from the write, from parsing or from loading the detergent, is
        /// logged and gives false. True means both steps finished.
        /// </summary>
        public async Task<bool> SelectTabCount(int newTabCount)
        {
            try
            {
                await Connection.SetTabCount(newTabCount);
                await UpdateConsumablesAsync();
            }
            catch (Exception e)
            {
                Logging.LogService.Instance.Log("T8DishWasherViewModel", "Tabcount could not be set " + e.Message);
                return false;
            }

            return true;
        }

        #endregion

        #region Change Programm

        public virtual void ChangeProgramm()
        {
            // The change is not sent here. It is queued as a write-to-device work item, which
            // later runs WriteChangeProgrammActionAsync.
            Enqueue(WorkItem.WriteToDevice, WriteChangeProgrammActionAsync, true);
        }

        async Task WriteChangeProgrammActionAsync()
        {
            // Sends the rest actions held by the details' change-programme action, so
            // DishWasherDetails must be loaded by the time the work item runs.
            await Connection.WriteAppSpecRequestAsync(DishWasherDetails.ChangeProgrammAction.RestActions, null);
        }
        #endregion

        #region Extras

        public string SectionHeaderTime { get { return "XX__CONVERTEDENUM0086_STARTVORWAHL_4".Localize(); } }


        public string StartTimeTitle
        {
            get
            {
                // Shows the start-time label unless the device exists and is running, in which
                // case it shows the remaining-time label.
                if (Device == null || !DeviceIsRunning)
                {
                    return "APP__PROGRAMMWAHL_START".Localize();
                }

                return "APP__TEMPCONTROL_REMAINING".Localize();
            }
        }

        public Dictionary<int, int> TemperatureMapping { get; private set; }

        public string kiloWattHour
        {
            get
            {
                return "W1F_T1F_Ref_APPTR_VERBRAUCH_KWH".Localize();
            }
        }

        private bool _isExtrasLoading;


        public bool IsExtrasLoading
        {
            get { return _isExtrasLoading; }
            set
            {
                SetProperty(ref _isExtrasLoading, value);
            }
        }

        /// <summary>
        /// Starts as an empty list so that the LINQ calls in GetSelectedStringList and
        /// IsExtraVisibleByState work before the first load.
        /// </summary>
        private List<ProgramExtraItemViewModel<T8DishWasherExtrasType>> _extras = new List<ProgramExtraItemViewModel<T8DishWasherExtrasType>>();

        public List<ProgramExtraItemViewModel<T8DishWasherExtrasType>> Extras
        {
            get { return _extras; }
            set
            {
                SetProperty(ref _extras, value);
                // Each assignment also passes the new list to the options view model, which keeps
                // the two in step.
                GetUpdatedOptionsViewModel();
            }
        }

        private OptionsSelectionViewModel<T8DishWasherExtrasType> _optionsViewModel;

        /// <summary>
        /// Creates the options view model on first use and reuses it afterwards. Its callback sends
        /// each chosen extra to SelectExtra, and every call reassigns its Extras to the current
        /// list.
        /// </summary>
        public override ViewModelBase GetUpdatedOptionsViewModel()
        {
            if (_optionsViewModel == null)
            {
                _optionsViewModel = new OptionsSelectionViewModel<T8DishWasherExtrasType>((x) => { SelectExtra(x); }, DeviceScheduler);
            }

            _optionsViewModel.Extras = Extras;
            return _optionsViewModel;
        }

        public OptionsSelectionViewModel<T8DishWasherExtrasType> OptionsSelectionViewModel
        {
            get
            {
                // _optionsViewModel is created with this exact type, so the check holds and the
                // getter returns it. Each of the two calls reassigns its Extras.
                if (GetUpdatedOptionsViewModel() is OptionsSelectionViewModel<T8DishWasherExtrasType>)
                {
                    return GetUpdatedOptionsViewModel() as OptionsSelectionViewModel<T8DishWasherExtrasType>;
                }
                return null;
            }
        }

        /// <summary>
        /// Does nothing without a programme selection. Otherwise it inverts the flag that matches
        /// the chosen extra; an unmatched type changes no flag but still queues both work items.
        /// </summary>
        public void SelectExtra(T8DishWasherExtrasType selectedType)
        {
            if (DishWasherProgrammSelection == null)
            {
                return;
            }
            switch (selectedType)
            {
                case T8DishWasherExtrasType.DryPlus:
                    DishWasherProgrammSelection.ExtraDryPlus.Value = !DishWasherProgrammSelection.ExtraDryPlus.Value;
                    break;
                case T8DishWasherExtrasType.Short:
                    DishWasherProgrammSelection.ExtraQuick.Value = !DishWasherProgrammSelection.ExtraQuick.Value;
                    break;
                case T8DishWasherExtrasType.Dry:
                    DishWasherProgrammSelection.ExtraDry.Value = !DishWasherProgrammSelection.ExtraDry.Value;
                    break;
                case T8DishWasherExtrasType.Eco:
                    DishWasherProgrammSelection.ExtraEco.Value = !DishWasherProgrammSelection.ExtraEco.Value;
                    break;
                case T8DishWasherExtrasType.Soak:
                    DishWasherProgrammSelection.ExtraSoak.Value = !DishWasherProgrammSelection.ExtraSoak.Value;
                    break;
                case T8DishWasherExtrasType.Prewash:
                    DishWasherProgrammSelection.ExtraPrewash.Value = !DishWasherProgrammSelection.ExtraPrewash.Value;
                    break;
                case T8DishWasherExtrasType.IntensiveLowerRack:
                    DishWasherProgrammSelection.ExtraIntensiveLowerRack.Value = !DishWasherProgrammSelection.ExtraIntensiveLowerRack.Value;
                    break;
                default:
                    break;
            }
            try
            {
                // The programme write is queued before the forced device update, so the update is
                // requested after the write.
                Enqueue(WorkItem.WriteToDevice, SetProgrammAsync, false);
                Enqueue(WorkItem.SendUpdateDevice, ForceDeviceUpdateAsync, false);
            }
            catch (CommunicationException ex)
            {
                Logging.LogService.Instance.Error("T2TumbleDryerViewModel", "Extras could not be set! Exception: "+ex.ToString());
            }
        }

        private void UpdateExtrasItems()
        {
            var newExtras = new List<ProgramExtraItemViewModel<T8DishWasherExtrasType>>();
            // Two sources. With no programme selection, or for a mocked device, items come from
            // the details. In that branch the first six extras are added only when their value is
            // true and are not writable; DryPlus is added when visible and takes its writability
            // from its flag.
            if (ProgrammSelection == null || Device is MockedDevice)
            {
                if (DishWasherDetails.ExtraQuick.Value)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAKURZ__0".Localize(), "Descr", DishWasherDetails.ExtraQuick.Value, false, T8DishWasherExtrasType.Short));
                }
                if (DishWasherDetails.ExtraEco.Value)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRASPARSAM__1".Localize(), "Descr", DishWasherDetails.ExtraEco.Value, false, T8DishWasherExtrasType.Eco));
                }
                if (DishWasherDetails.ExtraDry.Value)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRATROCKEN__2".Localize(), "Descr", DishWasherDetails.ExtraDry.Value, false, T8DishWasherExtrasType.Dry));
                }

                if (DishWasherDetails.ExtraIntensiveLowerRack.Value)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAUNTENINTENSIV__3".Localize(), "Descr", DishWasherDetails.ExtraIntensiveLowerRack.Value, false, T8DishWasherExtrasType.IntensiveLowerRack));
                }

                if (DishWasherDetails.ExtraSoak.Value)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAEINWEICHEN__4".Localize(), "Descr", DishWasherDetails.ExtraSoak.Value, false, T8DishWasherExtrasType.Soak));
                }
                if (DishWasherDetails.ExtraPrewash.Value)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAVORSPUELEN__5".Localize(), "Descr", DishWasherDetails.ExtraPrewash.Value, false, T8DishWasherExtrasType.Prewash));
                }
                if (DishWasherDetails.ExtraDryPlus.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAZUSATZTROCKNUNG__6".Localize(), "Descr", DishWasherDetails?.ExtraDryPlus?.Value ?? false, DishWasherDetails.ExtraDryPlus.IsWritable, T8DishWasherExtrasType.DryPlus));
                }
            }
            else
            {
                // With a live selection, each extra is added when visible, with its value and
                // writability taken from the selection. For example, a visible, writable ExtraEco
                // with value false gives one unselected, writable Eco item.
                if (DishWasherProgrammSelection.ExtraQuick.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAKURZ__0".Localize(), "Descr", DishWasherProgrammSelection?.ExtraQuick?.Value ?? false, DishWasherProgrammSelection.ExtraQuick.IsWritable, T8DishWasherExtrasType.Short));
                }
                if (DishWasherProgrammSelection.ExtraEco.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRASPARSAM__1".Localize(), "Descr", DishWasherProgrammSelection?.ExtraEco?.Value ?? false, DishWasherProgrammSelection.ExtraEco.IsWritable, T8DishWasherExtrasType.Eco));
                }
                if (DishWasherProgrammSelection.ExtraDry.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRATROCKEN__2".Localize(), "Descr", DishWasherProgrammSelection?.ExtraDry?.Value ?? false, DishWasherProgrammSelection.ExtraDry.IsWritable, T8DishWasherExtrasType.Dry));
                }

                if (DishWasherProgrammSelection.ExtraIntensiveLowerRack.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAUNTENINTENSIV__3".Localize(), "Descr", DishWasherProgrammSelection?.ExtraIntensiveLowerRack?.Value ?? false, DishWasherProgrammSelection.ExtraIntensiveLowerRack.IsWritable, T8DishWasherExtrasType.IntensiveLowerRack));
                }

                if (DishWasherProgrammSelection.ExtraSoak.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAEINWEICHEN__4".Localize(), "Descr", DishWasherProgrammSelection?.ExtraSoak?.Value ?? false, DishWasherProgrammSelection.ExtraSoak.IsWritable, T8DishWasherExtrasType.Soak));
                }
                if (DishWasherProgrammSelection.ExtraPrewash.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAVORSPUELEN__5".Localize(), "Descr", DishWasherProgrammSelection?.ExtraPrewash?.Value ?? false, DishWasherProgrammSelection.ExtraPrewash.IsWritable, T8DishWasherExtrasType.Prewash));
                }
                if (DishWasherProgrammSelection.ExtraDryPlus.IsVisible)
                {
                    newExtras.Add(GenerateItem("GSA__SMARTCONTROL_GSD_PROGRAMMWAHL_SETZEN__EXTRASBITFIELD__EXTRAZUSATZTROCKNUNG__6".Localize(), "Descr", DishWasherProgrammSelection?.ExtraDryPlus?.Value ?? false, DishWasherProgrammSelection.ExtraDryPlus.IsWritable, T8DishWasherExtrasType.DryPlus));
                }
            }

            // Assigning through the setter replaces the list and passes it to the options view
            // model. The item order is fixed: Short, Eco, Dry, IntensiveLowerRack, Soak, Prewash,
            // DryPlus.
            Extras = newExtras;
        }

        /// <summary>
        /// Builds one extra item; every caller passes the fixed description "Descr".
        /// </summary>
        private ProgramExtraItemViewModel<T8DishWasherExtrasType> GenerateItem(string title, string description, bool selected, bool isWriteable, T8DishWasherExtrasType type)
        {
            return new ProgramExtraItemViewModel<T8DishWasherExtrasType>() { Title = title, Description = description, IsSelected = selected, IsWriteable = isWriteable, ExtrasType = type };
        }

        /// <summary>
        /// Joins the titles of the selected extras in list order. For example, Eco and Dry selected
        /// gives "&lt;Eco title&gt;, &lt;Dry title&gt;". With none selected, it returns the
        /// localized prompt to choose.
        /// </summary>
        public string GetSelectedStringList()
        {
            IEnumerable<ProgramExtraItemViewModel<T8DishWasherExtrasType>> selectedExtras = Extras.Where(x => x.IsSelected);

            if (!selectedExtras.Any())
            {
                return "APP__BITTE_WAEHLEN".Localize();
            }

            return String.Join(", ", selectedExtras.Select(x => x.Title).ToArray());
        }



        public string SelectedExtras
        {
            get
            {
                return GetSelectedStringList();
            }
        }

        public bool HasSelectedExtras
        {
            get
            {
                // Guards against Extras being set to null, so Exists is never called on a null
                // list.
                if (Extras == null)
                {
                    return false;
                }
                return Extras.Exists(x => x.IsSelected);
            }
        }

        /// <summary>
        /// The extras row shows when mobile control is on and at least one item is writable.
        /// Otherwise it shows only when at least one item is selected. For example, mobile control
        /// off with no selection gives false.
        /// </summary>
        public bool IsExtraVisibleByState()
        {
            if (Device == null)
            {
                return false;
            }

            if (DeviceExtension.IsMobileControlOn(Device) && Extras.Any(x => x.IsWriteable))
            {
                return true;
            }
            return Extras.Any(x => x.IsSelected);
        }



        #endregion
    }
}
