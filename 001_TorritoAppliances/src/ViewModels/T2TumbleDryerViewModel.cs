/*
 * Presents a tumble dryer's cloud state and lets the user change its program selection: extras,
 * residual moisture level and duration. UpdateAppSpecAsync loads the extended dryer details and
 * rebuilds the extras list, and the Extras setter then refreshes the cached options view model
 * with the writeable items. UpdateMobileControlAsync fetches a fresh program selection but carries
 * over the interaction values and any user-chosen start time from the one it replaces. User
 * choices change the shared TumbleDryerProgramSelection object in place and are then sent by
 * enqueuing a write work item followed by a refresh work item. UpdateViewStates works out the
 * visible and editable fields from the mobile-control state and the current program id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.Extras;
using Torrito.Application.Base.Navigation;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Appliances;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Constant;
using Torrito.Core.DomainMapping;
using Torrito.Core.Extensions;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.Model.Test;
using Torrito.Logging;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
	/// <summary>
	/// View model for a tumble dryer that also supplies the extras and residual-moisture option
	/// lists to the selection views through IExtrasSelectable.
	/// </summary>
	public class T2TumbleDryerViewModel : MobileControlDeviceViewModel, IExtrasSelectable<T2TumbleDryerExtraType>
	{
		/// <summary>
		/// Bounds in minutes for the selectable duration list. They are read only the first time
		/// GetDurationRange runs, so changing them later has no effect on the cached range.
		/// </summary>
		private int _minDuration = 20;
		private int _maxDuration = 60;

		/// <summary>
		/// Cached display strings for the duration range, built once by
		/// GetPossibleDurationsLocalized.
		/// </summary>
		private IList<string> _durationRangeLocalized;
		private IList<int> _durationRange;

		/// <summary>
		/// Created lazily by GetUpdatedOptionsViewModel and reused after that; only its Extras list
		/// is replaced on each refresh.
		/// </summary>
		private OptionsSelectionViewModel<T2TumbleDryerExtraType> _optionsViewModel;

		/// <summary>
		/// The property initializer runs once at construction, so the title keeps the language that
		/// was active at that time.
		/// </summary>
		public string ResidualMoistureTitle { get; } = "APP__DRYER_ASSISTANT_RESULT_TROCKENSTUFE__INFO".Localize();

		public T2TumbleDryerViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) 
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
		{
		}

		protected override async Task UpdateAppSpecAsync()
		{
			// Must run before UpdateExtrasItems, which reads DryerDetails to decide which extras
			// exist.
			DryerDetails = await Connection.GetExtendedDetailsAsync<TumbleDryer>();
			UpdateExtrasItems();
		}

		protected override async Task UpdateMobileControlAsync()
		{
            // ProgrammSelection still holds the previous selection at this point, so the values
            // below can be copied from it before it is replaced.
            var programSelection = await Connection.GetProgrammAsync<TumbleDryerProgrammSelection>();

            // Keeps interaction values that were already known when the old selection had any. If
            // there is no old selection, the lifted comparison is false and the fetched values
            // stay.
            if (ProgrammSelection?.Interactions.PossibleValues.Count > 0)
            {
                programSelection.Interactions.PossibleValues = ProgrammSelection.Interactions.PossibleValues;
            }
            // A start time the user picked locally survives the refresh. Both Value and UserValue
            // are set so the new selection shows and keeps the user's choice.
            if (ProgrammSelection?.StartTime?.HasUserValue == true)
            {
                programSelection.StartTime.Value = programSelection.StartTime.UserValue = ProgrammSelection.StartTime.UserValue;
            }

            // The replacement must be assigned before UpdatePossibleProgrammsAsync runs, because
            // that call follows this selection.
            ProgrammSelection = programSelection;
			await UpdatePossibleProgrammsAsync();
		}

		protected override async Task UpdateConsumablesAsync()
		{
            // No consumables per default available
            await Task.Yield();
		}

        /// <summary>
        /// Hands the child view model the SelectProgramm callback and the program list that is
        /// current now.
        /// </summary>
        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            return new T2TumbleDryerProgrammSelectionViewModel(MainThreadDispatcher, RestClient, Device, SelectProgramm, PossibleProgramms);
        } 

		/// <summary>
		/// Typed view of the shared ProgrammSelection. It is null when no selection is loaded or
		/// when the selection is a different type.
		/// </summary>
		public TumbleDryerProgrammSelection TumbleDryerProgramSelection
		{
			get => ProgrammSelection as TumbleDryerProgrammSelection;
            private set => ProgrammSelection = value;
		}

		/// <summary>
		/// Typed view of DeviceDetails, set by UpdateAppSpecAsync. It is null until those details
		/// are loaded.
		/// </summary>
		public TumbleDryer DryerDetails
		{
			get => DeviceDetails as TumbleDryer;
            private set => DeviceDetails = value;
		}

        public IDictionary<long, string> DryingSteps { get; private set; }

        /// <summary>
        /// True only while the device reports RUNNING and mobile control is off. It is false when
        /// there is no device.
        /// </summary>
        public bool RunningWithMobileControlOff
        {
            get
            {
                if (Device == null)
                {
                    return false;
                }

                return !Device.IsMobileControlOn() && Device?.DeviceState?.Status == StatusEnum.RUNNING;
            }
        }

        /// <summary>
        /// Localized text for the drying step the dryer reports, or an empty string when no step is
        /// known.
        /// </summary>
        public string SelectedResidualMoisture
        {
            get
            {
                if (DryerDetails?.DryingStep?.Value == null)
                {
                    return string.Empty;
                }

                return GetLocalizedResidualMoisture(DryerDetails.DryingStep.Value);
            }
        }

        /// <summary>
        /// Builds a new list on each read. For example, possible values ExtraDry and ClosetDry give
        /// the localized texts for the keys ending in __0 and __2.
        /// </summary>
        public List<string> PossibleLocalizedResidualMoistures
        {
            get
            {
                var moistures = new List<string>();
                if (TumbleDryerProgramSelection?.ResidualMoisture?.PossibleValues != null)
                {
                    foreach (var possibleValue in TumbleDryerProgramSelection.ResidualMoisture.PossibleValues)
                    {
                        moistures.Add(GetLocalizedResidualMoisture((long)possibleValue));
                    }
                }
                return moistures;
            }
        }

        /// <summary>
        /// The key ends in the numeric value, so the enum's numbers must line up with the
        /// translation keys.
        /// </summary>
        private string GetLocalizedResidualMoisture(long value)
        {
            return $"TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__{value}".Localize();
        }

        /// <summary>
        /// Returns 0 when no forecast is known. The cast drops any fraction, so a forecast of 3.7
        /// becomes 3.
        /// </summary>
        public int EnergyForeCast
        {
            get
            {
                if (DryerDetails?.EcoFeedBackEnegeryForeCast?.FactorizedValue == null)
                {
                    return 0;
                }

                return (int)DryerDetails.EcoFeedBackEnegeryForeCast.FactorizedValue;
            }
        }

        /// <summary>
        /// Returns NoValue when the load or the device is missing. A DOP protocol device, or a unit
        /// of none or piece, gets a whole-number format (8 shows as "8"), and any other device gets
        /// one decimal (8 shows as "8.0"). The number is formatted with the current culture.
        /// </summary>
        public string MaxLoad
        {
            get
            {
                if (DryerDetails?.MaxLoad == null || Device == null)
                {
                    return NoValue;
                }

                decimal domainPropertyValue = DryerDetails.MaxLoad.FactorizedValue;
                if (Device.DeviceIdentification.ProtocolVersion.IsDOP() || DryerDetails.MaxLoad.Unit == Unit.none || DryerDetails.MaxLoad.Unit == Unit.piece)
                {
                    return DryerDetails.MaxLoad.LocalizationKey.Localize(domainPropertyValue.ToString("F0"));
                }

                return DryerDetails.MaxLoad.LocalizationKey.Localize(domainPropertyValue.ToString("F1"));
            }
        }

        /// <summary>
        /// Formats with one decimal in the current culture, so a consumption of 2 becomes "2.0"
        /// followed by a space and the localized kWh text. It is empty when no value is known.
        /// </summary>
        public string CurrentEnergy
        {
            get
            {
                var currentEnergy = DryerDetails?.EcoFeedBackEnegeryConsumptionCurrent?.FactorizedValue;
                if (!currentEnergy.HasValue)
                {
                    return string.Empty;
                }
                return currentEnergy.Value.ToString("F1", CultureInfo.CurrentCulture) + " " + KiloWattHour;
            }
        }

        /// <summary>
        /// Runs the base rules first and then extends them. The result depends on the
        /// mobile-control state and on the program id in DeviceDetails.
        /// </summary>
        public override void UpdateViewStates()
        {
            base.UpdateViewStates();
            if (Device == null || DeviceDetails == null)
            {
                return;
            }

            // With mobile control on and no program chosen (id 0), only the program field is
            // shown, which replaces whatever the base set.
            if (Device.IsMobileControlOn() && DeviceDetails.ProgramId.Value == 0L)
            {
                VisibleFields = new List<Field>()
                {
                    Field.Program
                };
            }

            // Copies the base's editable list so the dryer fields are appended to it rather than
            // replacing it.
            var editableFields = EditableFields.ToList();
            if (Device.IsMobileControlOn())
            {
                editableFields.AddRange(new List<Field>()
                {
                    Field.DryLevel,
                    TUMBLEDRYER_EXTRAS
                });
                // Only programs 6, 7, 60 and 70 also allow the start or end time to be edited.
                if (DeviceDetails.ProgramId.Value == 6L ||
                    DeviceDetails.ProgramId.Value == 7L ||
                    DeviceDetails.ProgramId.Value == 60L ||
                    DeviceDetails.ProgramId.Value == 70L)
                {
                    editableFields.AddRange(new List<Field>()
                    {
                        Field.StartEndTime
                    });
                }
            }

            // Assigned once at the end so that a single new list replaces the old one.
            EditableFields = editableFields;
        }

        /// <summary>
        /// Drops the cached selection and the program list, then triggers a device update with true
        /// so that both are loaded again.
        /// </summary>
        public override void ResetDevice()
        {
            ProgrammSelection = null;
            PossibleProgramms = null;
            DeviceDidUpdate(true);
        }

        internal override void LoadTranslations(Core.Cloud.DataModels.Device.Device device)
        {
            base.LoadTranslations(device);

            // Keys come from the device's drying steps and values are their localized names. The
            // conversion fails if the source holds a duplicate key.
            DryingSteps = device.GetDryingSteps().ToDictionary(dryingStep => dryingStep.Key, dryingStep => dryingStep.Value.Localize());
        }

        public string SectionHeaderTime
        {
            get
            {
                // The title is "time" only while the dryer runs without mobile control; in every
                // other case the start title is shown.
                if (!RunningWithMobileControlOff)
                {
                    return "APP__DEVICE_START_TITLE".Localize();
                }
                return "APP__TIME__INFO".Localize();
            }
        }

        /// <summary>
        /// An empty list when no details are loaded or HasSignalInfo is false. Otherwise the list
        /// holds up to four messages in a fixed order: airways, container, plinth filter, steam
        /// finish.
        /// </summary>
        public List<string> SignalInfoText
        {
            get
            {
                List<string> infos = new List<string>();
                if ((DryerDetails == null) || (!DryerDetails.HasSignalInfo.Value))
                {
                    return infos;
                }

                if (DryerDetails.InfoCleanAirways.IsVisible)
                {
                    infos.Add("TR__APPDATAHINWEISEENUM__LUFTWEGEREINIGEN__2__INFO".Localize());
                }

                if (DryerDetails.InfoEmptyContainer.IsVisible)
                {
                    infos.Add("W1F_T1F_Ref_APPWA_INFO_BEHAELTER".Localize());
                }

                if (DryerDetails.InfoCleanPlinthFilter.IsVisible)
                {
                    infos.Add("TR__APPDATAHINWEISEENUM__FILTERSOCKEL__4__INFO".Localize());
                }

                if (DryerDetails.InfoSteamFinishBlocked.IsVisible)
                {
                    infos.Add("TR__APPDATAHINWEISEENUM__BEFEUCHTENGESPERRT__1__INFO".Localize());
                }

                return infos;
            }
        }

        public string KiloWattHour
        {
            get
            {
                return "W1F_T1F_Ref_APPTR_VERBRAUCH_KWH".Localize();
            }
        }

        /// <summary>
        /// The range is built on the first call and the same list object is returned on later
        /// calls.
        /// </summary>
        public IList<int> GetDurationRange()
        {
            if (_durationRange == null)
            {
                _durationRange = _minDuration.RangeTo(_maxDuration);
            }

            return _durationRange;
        }

        /// <summary>
        /// Each minute value becomes a TimeSpan formatted with TimeFormat, so 45 gives a 45-minute
        /// span. A copy is returned, so callers cannot change the cache.
        /// </summary>
        public List<string> GetPossibleDurationsLocalized()
        {
            var durationRange = GetDurationRange();
            if (_durationRangeLocalized == null)
            {
                _durationRangeLocalized = durationRange.Select(duration => new TimeSpan(0, duration, 0).ToString(TimeFormat)).ToList();
            }

            return _durationRangeLocalized.ToList();
        }

        /// <summary>
        /// Does nothing when no tumble dryer selection is loaded.
        /// </summary>
        public virtual void SetDuration(int selectedDuration)
        {
            if (TumbleDryerProgramSelection == null)
            {
                return;
            }

            // The minutes go into a TimeSpan, so 45 becomes 00:45:00, and the change is made on
            // the shared selection before it is written.
            TumbleDryerProgramSelection.SetDuration.Value = new TimeSpan(0, selectedDuration, 0);
            var connection = new Core.DomainMapping.CloudDeviceConnection(RestClient, Device);
            try
            {
                // The write is queued before the forced device update so that the update reads the
                // new value back.
                Enqueue(WorkItem.WriteToDevice, SetProgrammAsync);
                Enqueue(WorkItem.SendUpdateDevice, ForceDeviceUpdateAsync);
            }
            catch (CommunicationException ex)
            {
                LogService.Instance.Error(nameof(T2TumbleDryerViewModel), $"Duration could not be set! Exception: {ex.ToString()}");
            }
        }

        private bool _isExtrasLoading;
        /// <summary>
        /// SetProperty stores the value and notifies bound views.
        /// </summary>
        public bool IsExtrasLoading
        {
            get => _isExtrasLoading;
            set => SetProperty(ref _isExtrasLoading, value);
        }

        private List<ProgramExtraItemViewModel<T2TumbleDryerExtraType>> _extras = new List<ProgramExtraItemViewModel<T2TumbleDryerExtraType>>();
        /// <summary>
        /// Each assignment also refreshes the options view model, so the selectable extras always
        /// match this list.
        /// </summary>
        public List<ProgramExtraItemViewModel<T2TumbleDryerExtraType>> Extras
        {
            get => _extras;
            set
            {
                SetProperty(ref _extras, value);
                GetUpdatedOptionsViewModel();
            }
        }

        /// <summary>
        /// A new view model is made on each call. Every possible moisture level becomes a writeable
        /// item that starts unselected, and the SelectExtra overload for moisture levels handles a
        /// choice.
        /// </summary>
        public OptionsSelectionViewModel<ResidualMoistureLevel> GetMoistureLevelViewModel()
        {
            var optionsVM = new OptionsSelectionViewModel<ResidualMoistureLevel>(SelectExtra, DeviceScheduler);
            List<ProgramExtraItemViewModel<ResidualMoistureLevel>> items = new List<ProgramExtraItemViewModel<ResidualMoistureLevel>>();
            if (ProgrammSelection != null)
            {
                foreach (var type in TumbleDryerProgramSelection.ResidualMoisture.PossibleValues)
                {
                    items.Add(
                        new ProgramExtraItemViewModel<ResidualMoistureLevel>()
                        {
                            Title = GetMoistureTranslation(type),
                            ExtrasType = type,
                            IsWriteable = true
                        }
                     );
                }
            }
            optionsVM.Extras = items;

            return optionsVM;
        }

        /// <summary>
        /// Maps the eight known levels to keys __0 through __7. Any other value gives an empty
        /// title.
        /// </summary>
        private string GetMoistureTranslation(ResidualMoistureLevel level)
        {
            switch (level)
            {
                case ResidualMoistureLevel.ExtraDry: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__0".Localize();
                case ResidualMoistureLevel.ClosetDryPlus: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__1".Localize();
                case ResidualMoistureLevel.ClosetDry: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__2".Localize();
                case ResidualMoistureLevel.SlightlyDry: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__3".Localize();
                case ResidualMoistureLevel.IronHumid1: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__4".Localize();
                case ResidualMoistureLevel.IronHumid2: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__5".Localize();
                case ResidualMoistureLevel.MangelHumid: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__6".Localize();
                case ResidualMoistureLevel.Soothing: return "TR__APPDATAPROGRAMMWAHLRESTFEUCHTESTUFEENUM__7".Localize();
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The prompt text when nothing is selected; otherwise the selected titles joined in list
        /// order, for example "Eco, Gentle".
        /// </summary>
        public string SelectedExtras
        {
            get
            {
                if(!this.Extras.Any(x => x.IsSelected))
                {
                    return "APP__BITTE_WAEHLEN".Localize();
                }
                else
                {
                    return string.Join(", ", this.Extras.Where(x => x.IsSelected).Select(x => x.Title));
                }
            }
        }

        /// <summary>
        /// True when at least one extra is selected or writeable. False when the list is null or
        /// empty.
        /// </summary>
        public bool HasSelectedExtras
        {
            get
            {
                if (Extras == null)
                {
                    return false;
                }

                return Extras.Exists(x => x.IsSelected || x.IsWriteable);
            }
        }

        /// <summary>
        /// Goes through GetUpdatedOptionsViewModel, so each read also refreshes the cached instance
        /// and returns that same object.
        /// </summary>
        public OptionsSelectionViewModel<T2TumbleDryerExtraType> OptionsViewModel
        {
            get
            {
                if (GetUpdatedOptionsViewModel() is OptionsSelectionViewModel<T2TumbleDryerExtraType> vm)
                {
                    return vm;
                }
                return null;
            }
        }

        /// <summary>
        /// Creates the view model once and then on each call replaces its Extras with only the
        /// writeable items, so items that cannot be written are never offered.
        /// </summary>
        public override ViewModelBase GetUpdatedOptionsViewModel()
        {
            if (_optionsViewModel == null)
            {
                _optionsViewModel = new OptionsSelectionViewModel<T2TumbleDryerExtraType>(SelectExtra, DeviceScheduler);
            }

            _optionsViewModel.Extras = Extras.Where(extra => extra.IsWriteable).ToList();
            return _optionsViewModel;
        }

        /// <summary>
        /// Builds the list in a fixed order: Eco, Short, Gentle, Refresh, Sanitize, AntiCrease,
        /// AutomaticLoadControl. Only extras the device marks visible are included, and the list is
        /// empty when no details are loaded.
        /// </summary>
        private void UpdateExtrasItems()
        {
            var extras = new List<ProgramExtraItemViewModel<T2TumbleDryerExtraType>>();
            if (DryerDetails != null)
            {
                if (DryerDetails.ExtraEco.IsVisible)
                {
                    extras.Add(GenerateItem(DryerDetails.ExtraEco, T2TumbleDryerExtraType.Eco));
                }

                if (DryerDetails.ExtraShort.IsVisible)
                {
                    extras.Add(GenerateItem(DryerDetails.ExtraShort, T2TumbleDryerExtraType.Short));
                }

                if (DryerDetails.ExtraGentle.IsVisible)
                {
                    extras.Add(GenerateItem(DryerDetails.ExtraGentle, T2TumbleDryerExtraType.Gentle));
                }

                if (DryerDetails.ExtraRefresh.IsVisible)
                {
                    extras.Add(GenerateItem(DryerDetails.ExtraRefresh, T2TumbleDryerExtraType.Refresh));
                }

                if (DryerDetails.ExtraSanitize.IsVisible)
                {
                    extras.Add(GenerateItem(DryerDetails.ExtraSanitize, T2TumbleDryerExtraType.Sanitize));
                }

                if (DryerDetails.ExtraAntiCrease.IsVisible)
                {
                    extras.Add(GenerateItem(DryerDetails.ExtraAntiCrease, T2TumbleDryerExtraType.AntiCrease));
                }

                if (DryerDetails.ExtraAutomaticLoadControl.IsVisible)
                {
                    extras.Add(GenerateItem(DryerDetails.ExtraAutomaticLoadControl, T2TumbleDryerExtraType.AutomaticLoadControl));
                }
            }

            // Assigned through the property so that the options view model is refreshed as well.
            Extras = extras;
        }

        /// <summary>
        /// The item copies the device's current state: selected follows the property's value and
        /// writeable follows IsWritable.
        /// </summary>
        private ProgramExtraItemViewModel<T2TumbleDryerExtraType> GenerateItem(DomainProperty<bool> domainProperty, T2TumbleDryerExtraType type)
        {
            return new ProgramExtraItemViewModel<T2TumbleDryerExtraType>()
            {
                Title = domainProperty.LocalizationKey.Localize(),
                Description = "Desc",
                IsSelected = domainProperty.Value,
                IsWriteable = domainProperty.IsWritable,
                ExtrasType = type
            };
        }

        /// <summary>
        /// Builds a moisture item from the given values without reading any device state.
        /// </summary>
        private ProgramExtraItemViewModel<ResidualMoistureLevel> GenerateMoistureItem(string title, string description, bool selected, bool isWriteable, ResidualMoistureLevel type)
        {
            var item = new ProgramExtraItemViewModel<ResidualMoistureLevel>()
            {
                Title = title,
                Description = description,
                IsSelected = selected,
                IsWriteable = isWriteable,
                ExtrasType = type
            };

            return item;
        }

        /// <summary>
        /// Sets the chosen level on the shared selection and then writes it to the device. Unlike
        /// the other SelectExtra overload, it does not check for a missing selection first.
        /// </summary>
        public virtual void SelectExtra(ResidualMoistureLevel moistureLevel)
        {
            TumbleDryerProgramSelection.ResidualMoisture.Value = moistureLevel;

            try
            {
                // The write is queued before the forced update so that the update sees the new
                // level.
                Enqueue(WorkItem.WriteToDevice, SetProgrammAsync, true);
                Enqueue(WorkItem.SendUpdateDevice, ForceDeviceUpdateAsync);
            }
            catch (CommunicationException ex)
            {
                LogService.Instance.Error(nameof(T2TumbleDryerViewModel), $"Extras could not be set! Exception: {ex.ToString()}");
            }
        }

        /// <summary>
        /// Each call toggles the chosen extra, so picking the same one twice turns it back off.
        /// Nothing happens when no selection is loaded.
        /// </summary>
        public virtual void SelectExtra(T2TumbleDryerExtraType selectedType)
        {
            if (TumbleDryerProgramSelection == null)
            {
                return;
            }

            switch (selectedType)
            {
                case T2TumbleDryerExtraType.Refresh:
                    TumbleDryerProgramSelection.ExtraRefresh.Value = !TumbleDryerProgramSelection.ExtraRefresh.Value;
                    break;
                case T2TumbleDryerExtraType.Eco:
                    TumbleDryerProgramSelection.ExtraEco.Value = !TumbleDryerProgramSelection.ExtraEco.Value;
                    break;             
                case T2TumbleDryerExtraType.AntiCrease:
                    TumbleDryerProgramSelection.ExtraAntiCrease.Value = !TumbleDryerProgramSelection.ExtraAntiCrease.Value;
                    break;              
                case T2TumbleDryerExtraType.Gentle:
                    TumbleDryerProgramSelection.ExtraGentle.Value = !TumbleDryerProgramSelection.ExtraGentle.Value;
                    break;                                                              
                // The Sanitize extra is stored in the ExtraHygiene field of the program selection.
                case T2TumbleDryerExtraType.Sanitize:
                    TumbleDryerProgramSelection.ExtraHygiene.Value = !TumbleDryerProgramSelection.ExtraHygiene.Value;
                    break;              
                case T2TumbleDryerExtraType.AutomaticLoadControl:
                    TumbleDryerProgramSelection.ExtraAutomaticLoadControl.Value = !TumbleDryerProgramSelection.ExtraAutomaticLoadControl.Value;
                    break;              
                case T2TumbleDryerExtraType.Short:
                    TumbleDryerProgramSelection.ExtraShort.Value = !TumbleDryerProgramSelection.ExtraShort.Value;
                    break;
                // An unknown type changes no flag, but the selection is still written below.
                default:
                    break;
            }

            try
            {
                // After the write, DOP2 devices also have their app spec reloaded, which rebuilds
                // the extras list from the device's new state. Other protocols get no refresh
                // queued here.
                Enqueue(WorkItem.WriteToDevice, SetProgrammAsync, true);
                if (Connection.Device.DeviceIdentification.ProtocolVersion.IsDOP2())
                {
                    Enqueue(WorkItem.UpdateAppSpec, UpdateAppSpecAsync, true);
                }
            }
            catch (CommunicationException ex)
            {
                LogService.Instance.Error(nameof(T2TumbleDryerViewModel), $"Extras could not be set! Exception: {ex.ToString()}");
            }
        }
    }
}
