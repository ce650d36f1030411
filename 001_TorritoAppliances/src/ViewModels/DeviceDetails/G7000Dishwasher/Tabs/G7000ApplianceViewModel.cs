/*
 * Presents a dishwasher appliance tab: mirrors live device-model values into bindable properties,
 * formats consumption and time values for display, and sends user actions to the appliance.
 * Changes arrive through _appliance_PropertyChanged, which copies each changed model value into
 * this view model and rebuilds the extras list when an extra flag changes. That list is pushed
 * into one lazily created options view model, whose callback is SelectExtra. User actions such as
 * power, AutoDos, door opening and extra selection are queued with Enqueue as device work items;
 * StopProgramm is the one action that writes directly. A one-second timer raises OnUpdateTime once
 * per minute change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Appliances.ViewModels.DeviceDetails.Base;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Enums;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.T7DishWasher.G7000;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Helpers;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Telemetry;
using Torrito.Application.Base.Converters;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Helper;
using Torrito.Core.Cloud.Exceptions;
using LogService = Torrito.Logging.LogService;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs
{
    public class G7000ApplianceViewModel : BaseMobileControlDeviceViewModel, ITabViewModel, IExtrasSelectable<G7000DishWasherExtrasType>
    {
        /// <summary>
        /// Used as the timer period and in OnTimeUpdateFired's look-back, so both stay in step; a
        /// new value changes both.
        /// </summary>
        private const int UPDATE_SECONDS = 1;

        /// <summary>
        /// Created by CreateTimer and released by DestroyTimer. DestroyTimer uses it without a null
        /// check, so CreateTimer must have run first.
        /// </summary>
        private PCLTimer _updateStartEndTimesTimer;

        private bool _isTabSelected;
        private bool _isPowerOn;
        private bool _useAutoDos;
        private bool _brilliantLight;
        private bool _settingClean;
        private bool _settingDry;
        private bool _isAutoDosEnabled;
        private decimal _ecoFeedbackEnergyForecast;
        private decimal _energyConsumptionLastProg;
        private decimal _currentEnergyConsumption;
        private decimal _ecoFeedbackWaterForecast;
        private decimal _currentWaterConsumption;
        private decimal _waterConsumptionLastProg;
        private ushort _tabCount;
        private int _saltLevel;
        private int _rinseAidLevel;

        /// <summary>
        /// Plain public fields, not notifying properties. They are set only from
        /// _appliance_PropertyChanged and keep the last value the model reported.
        /// </summary>
        public bool ExtraExpress;
        public bool ExtraHotZone;
        public bool ExtraClean;
        public bool ExtraDry;
        public bool ExternalDosageActive;

        /// <summary>
        /// Raised by OnTimeUpdateFired with null event args, once per wall-clock minute while the
        /// timer runs.
        /// </summary>
        public event EventHandler OnUpdateTime;

        /// <summary>
        /// Fixed at zero; nothing in this class reads or changes it.
        /// </summary>
        public int ExternalFillLevel { get { return 0; } }
        #region ViewModel Binding

        /* when property of model changes, this method gets called and the values are updated */
        protected override void _appliance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each case copies one model value into its matching property. A null model or null
            // value gives false or zero, so the view falls back to a neutral state. Cases not
            // listed here are handled only by the base call at the end.
            switch (e.PropertyName)
            {
                case "IsPowerOn":
                    IsPowerOn = ((RemoteStatusModel)G7000ApplianceModel)?.IsPowerOn?.Value ?? false;
                    break;
                case "UseAutoDos":
                    UseAutoDos = G7000ApplianceModel?.UseAutoDos?.Value ?? false;
                    break;
                case "ExtraExpress":
                    // The four extra cases also rebuild the Extras list, so the options view shows
                    // the new selection and writability.
                    ExtraExpress = G7000ApplianceModel?.ExtraExpress?.Value ?? false;
                    UpdateExtrasItems();
                    break;
                case "ExtraHotZone":
                    ExtraHotZone = G7000ApplianceModel?.ExtraHotZone?.Value ?? false;
                    UpdateExtrasItems();
                    break;
                case "ExtraClean":
                    ExtraClean = G7000ApplianceModel?.ExtraClean?.Value ?? false;
                    UpdateExtrasItems();
                    break;
                case "ExtraDry":
                    ExtraDry = G7000ApplianceModel?.ExtraDry?.Value ?? false;
                    UpdateExtrasItems();
                    break;
                case "BrilliantLight":
                    BrilliantLight = G7000ApplianceModel?.BrilliantLight?.Value ?? false;
                    break;
                case "SettingClean":
                    SettingClean = G7000ApplianceModel?.SettingClean?.Value ?? false;
                    break;
                case "SettingDry":
                    SettingDry = G7000ApplianceModel?.SettingDry?.Value ?? false;
                    break;
                case "EcoFeedbackEnergyForecast":
                    EcoFeedbackEnergyForecast = G7000ApplianceModel?.EcoFeedbackEnergyForecast?.FactorizedValue ?? 0;
                    break;
                case "EcoFeedbackWaterForecast":
                    EcoFeedbackWaterForecast = G7000ApplianceModel?.EcoFeedbackWaterForecast?.FactorizedValue ?? 0;
                    break;
                case "CurrentEnergyConsumption":
                    CurrentEnergyConsumption = G7000ApplianceModel?.CurrentEnergyConsumption?.FactorizedValue ?? 0;
                    break;
                case "CurrentWaterConsumption":
                    CurrentWaterConsumption = G7000ApplianceModel?.CurrentWaterConsumption?.FactorizedValue ?? 0;
                    break;
                case "WaterConsumptionLastProg":
                    WaterConsumptionLastProg = G7000ApplianceModel?.WaterConsumptionLastProg?.FactorizedValue ?? 0;
                    break;
                case "EnergyConsumptionLastProg":
                    EnergyConsumptionLastProg = G7000ApplianceModel?.EnergyConsumptionLastProg?.FactorizedValue ?? 0;
                    break;
                case "State":
                    // A null model also takes this branch, so the connection is re-enabled when
                    // the model is missing as well as when a delayed program waits to start. The
                    // call runs fire-and-forget and does not block the event handler.
                    if (G7000ApplianceModel?.State?.Value == Torrito.Core.Model.Enums.StatusEnum.PROGRAMMED_WAITING_TO_START || G7000ApplianceModel == null)
                    {
                        if (Connection != null)
                        {
                            TaskHelper.FireAndForget(async () => await Connection.EnableApplianceAsync());
                        }
                    }

                    // While running, the time section heading switches to the time-info text and
                    // the drag flag of the delay picker is cleared. Any other state restores the
                    // delayed-start heading.
                    if (G7000ApplianceModel?.State?.Value == Torrito.Core.Model.Enums.StatusEnum.RUNNING)
                    {
                        SectionHeaderTime = "APP__TIME__INFO".Localize();
                        WasDelayTimePickerDragged = false;
                    }
                    else
                    {
                        SectionHeaderTime = "XX__CONVERTEDENUM0086_STARTVORWAHL_4".Localize();
                    }
                    break;
                case "IsAutoDosContainerInserted":
                    // The "IsAutoDosContainerInserted" notification refreshes IsAutoDosEnabled
                    // from the model's IsAutoDosEnabled value.
                    IsAutoDosEnabled = G7000ApplianceModel?.IsAutoDosEnabled ?? false;
                    break;
            }

            // The base handler runs after the local properties are updated, so it sees the new
            // values.
            base._appliance_PropertyChanged(sender, e);
        }

        #endregion

        /// <summary>
        /// Plain field set once when the object is built, then reassigned in the "State" case. It
        /// does not raise change notification itself.
        /// </summary>
        public string SectionHeaderTime = "XX__CONVERTEDENUM0086_STARTVORWAHL_4".Localize();
        public string SectionHeaderFillLevel => "APP__SETTINGS_FILL_LEVELS__INFO".Localize();
        public string AdditionalOptionsKeyValue = "APP__START_CREATE_ACCOUNT_LIST2_ENTRY1_OPTION0__INFO".Localize();
        public string OpenDoorButtonTitle = "APP__DISHWASHER_DETAILS_VIEW_BUTTON_OPEN_DOOR_TITLE__INFO".Localize();
        public string WaterTitle => "APP__WASSER".Localize();
        public string KiloWattHour => "W1F_T1F_Ref_APPTR_VERBRAUCH_KWH".Localize();
        public string ProgramDuration = "APP__DURATION".Localize();
        public string ProgramSectionTitle => "APP__PROGRAMM".Localize();
        public string AutodosTitle => "APP__MOBILE_CONTROL_HEADLINE_AUTODOS__INFO".Localize();
        public string AutodosDescription => "APP__MOBILE_CONTROL_INFOTEXT_AUTOSTART__INFO".Localize();
        public string DelayStartTitle => "APP__DEVICE_START_TITLE".Localize();
        public string TabTitle => "APP__MOBILE_CONTROL_TAB_APPLIANCE__INFO".Localize();
        public string GeneralSectionTitle => string.Empty;
        public string PowerTitle => "APP__MOBILE_CONTROL_LABEL_POWER_SWITCH__INFO".Localize();
        public string ActionConfirmationAlertTitle => "APP__ACTIONCONFIRMATION_ALERT_TITLE__INFO".Localize();
        public string ActionConfirmationAlertDescription => "APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO".Localize();
        public string ActionConfirmationAlertCancelButtonText => "APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize();
        public string ActionConfirmationAlertConfirmButtonText => "APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO".Localize();

        internal override void RegisterApplianceObserver()
        {
            this.RegisterApplianceObserver<G7000ApplianceModel>();
        }

        /// <summary>
        /// Resolved on every access through GetApplianceModel, so it can be null until an appliance
        /// model is available. Most members below check for null before use.
        /// </summary>
        internal G7000ApplianceModel G7000ApplianceModel => this.GetApplianceModel<G7000ApplianceModel>();

        internal override ApplianceModel ApplianceModel => G7000ApplianceModel;

        /// <summary>
        /// Choice order: when the program is waiting to start and the model shows a visible start
        /// time, that start time is returned; otherwise, if remaining time is not visible, the
        /// current time of day is returned; otherwise the remaining-time value is returned.
        /// </summary>
        public override TimeSpan StartTime
        {
            get
            {
                if (G7000ApplianceModel?.State?.Value == Torrito.Core.Model.Enums.StatusEnum.PROGRAMMED_WAITING_TO_START
                    && G7000ApplianceModel?.StartTime?.IsVisible == true)
                {
                    return G7000ApplianceModel.StartTime.Value;
                }

                if (G7000ApplianceModel?.RemainingTime?.IsVisible != true)
                {
                    return DateTime.Now.TimeOfDay;
                }

                return G7000ApplianceModel.RemainingTime.Value;
            }
        }

        /// <summary>
        /// Uses the current consumption while the model marks it visible, else the last program's
        /// value. Example: 2.34 becomes "2.3" plus a space and the localized kWh unit; the decimal
        /// separator follows the current culture. A null model gives an empty string.
        /// </summary>
        public string EnergyConsumptionCurrentOrLastProg
        {
            get
            {
                if (G7000ApplianceModel == null) { return string.Empty; }

                decimal consumption = G7000ApplianceModel.CurrentEnergyConsumption != null && G7000ApplianceModel.CurrentEnergyConsumption.IsVisible
                    ? CurrentEnergyConsumption
                    : EnergyConsumptionLastProg;
                return ((float)consumption).ToString("F1", CultureInfo.CurrentCulture) + " " + KiloWattHour;
            }
        }

        /// <summary>
        /// Same current-or-last choice as the energy text, but the litre value is formatted by
        /// LiquidConverter. A null model gives an empty string.
        /// </summary>
        public string WaterConsumptionCurrentOrLastProg
        {
            get
            {
                if (G7000ApplianceModel == null) { return string.Empty; }

                decimal consumption = G7000ApplianceModel.CurrentWaterConsumption != null && G7000ApplianceModel.CurrentWaterConsumption.IsVisible
                    ? CurrentWaterConsumption
                    : WaterConsumptionLastProg;
                return LiquidConverter.LiterToLocalizedString((float)consumption, 1);
            }
        }

        /// <summary>
        /// A typed view of the base ProgrammSelection. It is null when the selection is missing or
        /// has another type.
        /// </summary>
        public DishWasherProgrammSelection DishWasherProgramSelection
        {
            get
            {
                return ProgrammSelection as DishWasherProgrammSelection;
            }
            private set
            {
                ProgrammSelection = value;
            }
        }

        public bool IsTabSelected
        {
            get { return _isTabSelected; }
            set { SetProperty(ref _isTabSelected, value); }
        }

        public bool IsPowerOn
        {
            get { return _isPowerOn; }
            set { SetProperty(ref _isPowerOn, value); }
        }

        public bool UseAutoDos
        {
            get { return _useAutoDos; }
            set { SetProperty(ref _useAutoDos, value); }
        }

        public bool BrilliantLight
        {
            get { return _brilliantLight; }
            set { SetProperty(ref _brilliantLight, value); }
        }

        public bool SettingClean
        {
            get { return _settingClean; }
            set { SetProperty(ref _settingClean, value); }
        }

        public bool SettingDry
        {
            get { return _settingDry; }
            set { SetProperty(ref _settingDry, value); }
        }

        public decimal EcoFeedbackEnergyForecast
        {
            get { return _ecoFeedbackEnergyForecast; }
            set { SetProperty(ref _ecoFeedbackEnergyForecast, value); }
        }

        public decimal EnergyConsumptionLastProg
        {
            get { return _energyConsumptionLastProg; }
            set { SetProperty(ref _energyConsumptionLastProg, value); }
        }

        public decimal CurrentEnergyConsumption
        {
            get { return _currentEnergyConsumption; }
            set { SetProperty(ref _currentEnergyConsumption, value); }
        }

        public decimal EcoFeedbackWaterForecast
        {
            get { return _ecoFeedbackWaterForecast; }
            set { SetProperty(ref _ecoFeedbackWaterForecast, value); }
        }

        public decimal CurrentWaterConsumption
        {
            get { return _currentWaterConsumption; }
            set { SetProperty(ref _currentWaterConsumption, value); }
        }

        public decimal WaterConsumptionLastProg
        {
            get { return _waterConsumptionLastProg; }
            set { SetProperty(ref _waterConsumptionLastProg, value); }
        }

        public ushort TabCount
        {
            get { return _tabCount; }
            set { SetProperty(ref _tabCount, value); }
        }

        public int SaltLevel
        {
            get { return _saltLevel; }
            set { SetProperty(ref _saltLevel, value); }
        }

        public int RinseAidLevel
        {
            get { return _rinseAidLevel; }
            set { SetProperty(ref _rinseAidLevel, value); }
        }

        public bool IsAutoDosEnabled
        {
            get { return _isAutoDosEnabled; }
            set { SetProperty(ref _isAutoDosEnabled, value); }
        }

        /// <summary>
        /// Has a public setter; this class never assigns it.
        /// </summary>
        public ICommand TabSelectedCommand { get; set; }

        /// <summary>
        /// Starts empty, so Extras is never null before the first rebuild.
        /// </summary>
        private List<ProgramExtraItemViewModel<G7000DishWasherExtrasType>> _extras = new List<ProgramExtraItemViewModel<G7000DishWasherExtrasType>>();

        public G7000ApplianceViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, Core.Cloud.Interfaces.IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, IToastService toastService)
             : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
        {
            // Starts with an empty message list so that readers of Messages do not meet null
            // before any messages are set.
            Messages = new List<Appliances.ViewModels.DeviceDetails.Base.BaseMessageViewModel>();
        }

        /// <summary>
        /// Starts with no initial delay and ticks every UPDATE_SECONDS. Calling it twice creates a
        /// second timer and loses the reference to the first.
        /// </summary>
        public void CreateTimer()
        {
            _updateStartEndTimesTimer = new PCLTimer();
            _updateStartEndTimesTimer.TimerElapsed += OnTimeUpdateFired;
            _updateStartEndTimesTimer.StartTime(TimeSpan.FromMinutes(0), TimeSpan.FromSeconds(UPDATE_SECONDS));
        }

        public void DestroyTimer()
        {
            // Unsubscribes before disposing, so a tick that is already queued cannot reach this
            // instance through the handler.
            _updateStartEndTimesTimer.TimerElapsed -= OnTimeUpdateFired;
            _updateStartEndTimesTimer.Dispose();
        }

        private void OnTimeUpdateFired(object sender, EventArgs e)
        {
            // Looks back one period. The event fires only when that moment falls in a different
            // minute. Example: at 10:05:00 the look-back is 10:04:59, so the minutes differ and
            // OnUpdateTime is raised. At 10:05:01 both are in minute 5, so nothing is raised.
            var now = DateTime.Now;
            var previous = now.AddSeconds(-UPDATE_SECONDS);

            if (now.Minute != previous.Minute)
            {
                OnUpdateTime?.Invoke(this, null);
            }
        }

        #region implement ViewModelBase

        /// <summary>
        /// Resetting is a full refresh: it calls DeviceDidUpdate with true.
        /// </summary>
        public override void ResetDevice()
        {
            DeviceDidUpdate(true);
        }

        /* update properties of the view model depending on updated device model */
        public override void UpdateFieldVisibilities()
        {
            // With no model the previous VisibleFields are kept.
            if (G7000ApplianceModel == null) { return; }

            List<Field> visibleFields = G7000ApplianceModel.GetVisibleFields();
            // While a delayed start is the selected start option, the start/end time field is
            // shown even if the model does not list it.
            if (DishWasherProgramSelection?.StartOption == DishWasherStartOptions.DelayedStart)
            {
                visibleFields.Add(Field.StartEndTime);
            }
            VisibleFields = visibleFields;
        }

        /// <summary>
        /// A new selection view model is built on each call. SelectProgram is passed in as the
        /// callback for the chosen program.
        /// </summary>
        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            return new G7000ProgramSelectionViewModel(MainThreadDispatcher, RestClient, Device, SelectProgram, this.PossibleProgramms);
        }

        #endregion

        /// <summary>
        /// Any status other than OFF counts as on, so this call sends power-off. Both paths run as
        /// device-write work items through Enqueue.
        /// </summary>
        public void SwitchPower()
        {
            if (Device.DeviceState.Status == Core.Model.Enums.StatusEnum.OFF)
            {
                Enqueue(WorkItem.WriteToDevice, DevicePowerOnAsync, true);
            }
            else
            {
                Enqueue(WorkItem.WriteToDevice, DevicePowerOffAsync, true);
            }
        }

        /// <summary>
        /// Order matters: the connection is enabled first, then a fixed 6000 ms pause runs before
        /// the switch-on write. Afterwards it polls ApplianceIsOn using WaitHelper's arguments of
        /// 15 and 100.
        /// </summary>
        private async Task DevicePowerOnAsync()
        {
            await Connection.EnableApplianceAsync();

            await Task.Delay(6000);

            await SendWriteRequest(G7000ApplianceModel.SwitchOnAction, new Dictionary<ParameterName, object>
            {
                { ParameterName.MyKey, null }
            });

            await WaitHelper.WaitUntilEvaluatesAsync(() => ApplianceIsOn, 15, 100);
        }

        /// <summary>
        /// Sends the switch-off action, then polls ApplianceIsOff with the same WaitHelper
        /// arguments as power-on.
        /// </summary>
        private async Task DevicePowerOffAsync()
        {
            await SendWriteRequest(G7000ApplianceModel.SwitchOffAction, new Dictionary<ParameterName, object>
            {
                { ParameterName.MyKey, null }
            });

            await WaitHelper.WaitUntilEvaluatesAsync(() => ApplianceIsOff, 15, 100);
        }

        public void SwitchAutoDos()
        {
            Enqueue(WorkItem.WriteToDevice, SwitchAutoDosAsync, true);
        }

        /// <summary>
        /// Writes the UseAutoDos property value as it stands when the work item runs, not when
        /// SwitchAutoDos was called.
        /// </summary>
        private async Task SwitchAutoDosAsync()
        {
            await SendWriteRequest(AppliancePropertyType.UseAutoDos, new Dictionary<ParameterName, object>
            {
                { ParameterName.UseAutoDos, UseAutoDos }
            });
        }

        public void OpenDoor()
        {
            Enqueue(WorkItem.WriteToDevice, OpenDoorAsync, true);
        }

        /// <summary>
        /// Sends the open-door action with a single parameter whose value is null.
        /// </summary>
        private async Task OpenDoorAsync()
        {
            await SendWriteRequest(G7000ApplianceModel.OpenDoorAction, new Dictionary<ParameterName, object>
            {
                { ParameterName.ColumnDoorOpenEnabled, null }
            });
        }

        /// <summary>
        /// Unlike the other actions this is not queued. After the base stop it waits 250 ms, then
        /// sends the reset-state action with three parameters whose values are null. Because the
        /// method is async void, callers cannot await it or catch its errors.
        /// </summary>
        public override async void StopProgramm()
        {
            base.StopProgramm();

            await Task.Delay(250);

            await SendWriteRequest(RemoteStatusModel.ResetStateAction, new Dictionary<ParameterName, object>
            {
                { ParameterName.MyKey, null },
                { ParameterName.StopProgram, null },
                { ParameterName.ResetState, null }
            });
        }

        /// <summary>
        /// Assigning a new list also refreshes the options view model, so that view model always
        /// holds the current list.
        /// </summary>
        public List<ProgramExtraItemViewModel<G7000DishWasherExtrasType>> Extras
        {
            get
            {
                return _extras;
            }
            set
            {
                SetProperty(ref _extras, value);
                GetUpdatedOptionsViewModel();
            }
        }

        /// <summary>
        /// The extras hash is taken before queuing. Three work items then run in order: write the
        /// toggle, force a device update, and wait until the model's hash differs from the saved
        /// one. The catch covers only exceptions raised by these Enqueue calls.
        /// </summary>
        public void SelectExtra(G7000DishWasherExtrasType selectedType)
        {
            if (G7000ApplianceModel == null) { return; }
            string previousExtrasHash = G7000ApplianceModel.ExtrasHash;
            try
            {
                Enqueue(WorkItem.WriteToDevice, () => WriteExtras(selectedType), true);
                Enqueue(WorkItem.UpdateDevice, ForceDeviceUpdateAsync, true);

                Enqueue(WorkItem.Delay, () => WaitHelper.WaitUntilEvaluatesAsync(() => previousExtrasHash != G7000ApplianceModel.ExtrasHash, 15, 100), true);
            }
            catch (CommunicationException ex)
            {
                LogService.Instance.Error(nameof(G7000ApplianceViewModel), "Extras could not be set for selected type " + selectedType.ToString() + "! Exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// Each case sends the negation of the extra's current model value, which makes it a
        /// toggle. The current delayed-start mode and start time are sent with it. Those model
        /// values are read without null checks, so they must be present when the work item runs.
        /// Types without a case send nothing.
        /// </summary>
        private async Task WriteExtras(G7000DishWasherExtrasType selectedType)
        {
            switch (selectedType)
            {
                case G7000DishWasherExtrasType.ExtraClean:
                    await SendWriteRequest(AppliancePropertyType.ExtraClean, new Dictionary<ParameterName, object>
                    {
                        { ParameterName.ActionColumnUsage, null },
                        { ParameterName.DelayedStartMode, G7000ApplianceModel.DelayedStartMode.Value },
                        { ParameterName.DelayedStart, G7000ApplianceModel.StartTime.Value },
                        { ParameterName.Clean, !G7000ApplianceModel.ExtraClean.Value }
                    });
                    break;
                case G7000DishWasherExtrasType.ExtraExpress:
                    await SendWriteRequest(AppliancePropertyType.ExtraExpress, new Dictionary<ParameterName, object>
                    {
                        { ParameterName.ActionColumnUsage, null },
                        { ParameterName.DelayedStartMode, G7000ApplianceModel.DelayedStartMode.Value },
                        { ParameterName.DelayedStart, G7000ApplianceModel.StartTime.Value },
                        { ParameterName.Express, !G7000ApplianceModel.ExtraExpress.Value }
                    });
                    break;
                case G7000DishWasherExtrasType.ExtraDry:
                    await SendWriteRequest(AppliancePropertyType.ExtraDry, new Dictionary<ParameterName, object>
                    {
                        { ParameterName.ActionColumnUsage, null },
                        { ParameterName.DelayedStartMode, G7000ApplianceModel.DelayedStartMode.Value },
                        { ParameterName.DelayedStart, G7000ApplianceModel.StartTime.Value },
                        { ParameterName.Dry, !G7000ApplianceModel.ExtraDry.Value }
                    });
                    break;
                case G7000DishWasherExtrasType.ExtraHotZone:
                    await SendWriteRequest(AppliancePropertyType.ExtraHotZone, new Dictionary<ParameterName, object>
                    {
                        { ParameterName.ActionColumnUsage, null },
                        { ParameterName.DelayedStartMode, G7000ApplianceModel.DelayedStartMode.Value },
                        { ParameterName.DelayedStart, G7000ApplianceModel.StartTime.Value },
                        { ParameterName.HotZone, !G7000ApplianceModel.ExtraHotZone.Value }
                    });
                    break;
            }
        }

        private OptionsSelectionViewModel<G7000DishWasherExtrasType> _optionsViewModel;
        /// <summary>
        /// Created on first use with SelectExtra as its selection callback and the device
        /// scheduler. Every later call reuses the same instance and only replaces its Extras.
        /// </summary>
        public override ViewModelBase GetUpdatedOptionsViewModel()
        {
            if (_optionsViewModel == null)
            {
                _optionsViewModel = new OptionsSelectionViewModel<G7000DishWasherExtrasType>(SelectExtra, this.DeviceScheduler);
            }
            _optionsViewModel.Extras = this.Extras;
            return _optionsViewModel;
        }

        public OptionsSelectionViewModel<G7000DishWasherExtrasType> OptionsSelectionViewModel
        {
            get
            {
                // Calls GetUpdatedOptionsViewModel twice, and each call reassigns Extras on the
                // shared instance.
                if (this.GetUpdatedOptionsViewModel() is OptionsSelectionViewModel<G7000DishWasherExtrasType>)
                {
                    return this.GetUpdatedOptionsViewModel() as OptionsSelectionViewModel<G7000DishWasherExtrasType>;
                }
                return null;
            }
        }

        /// <summary>
        /// Builds a new list in fixed order (Express, HotZone, Clean, Dry) that holds only the
        /// extras the model marks visible. Each item takes its localized title, value and
        /// writability from the model. A null model produces an empty list, which clears the
        /// options view.
        /// </summary>
        private void UpdateExtrasItems()
        {
            var extras = new List<ProgramExtraItemViewModel<G7000DishWasherExtrasType>>();
            if (G7000ApplianceModel != null)
            {
                if (true == G7000ApplianceModel.ExtraExpress?.IsVisible)
                {
                    // The description is always the literal "Descr".
                    extras.Add(GenerateItem(G7000ApplianceModel.ExtraExpress.LocalizationKey.Localize(), "Descr", G7000ApplianceModel.ExtraExpress.Value, G7000ApplianceModel.ExtraExpress.IsWritable, G7000DishWasherExtrasType.ExtraExpress));
                }
                if (true == G7000ApplianceModel.ExtraHotZone?.IsVisible)
                {
                    extras.Add(GenerateItem(G7000ApplianceModel.ExtraHotZone.LocalizationKey.Localize(), "Descr", G7000ApplianceModel.ExtraHotZone.Value, G7000ApplianceModel.ExtraHotZone.IsWritable, G7000DishWasherExtrasType.ExtraHotZone));
                }
                if (true == G7000ApplianceModel.ExtraClean?.IsVisible)
                {
                    extras.Add(GenerateItem(G7000ApplianceModel.ExtraClean.LocalizationKey.Localize(), "Descr", G7000ApplianceModel.ExtraClean.Value, G7000ApplianceModel.ExtraClean.IsWritable, G7000DishWasherExtrasType.ExtraClean));
                }
                if (true == G7000ApplianceModel.ExtraDry?.IsVisible)
                {
                    extras.Add(GenerateItem(G7000ApplianceModel.ExtraDry.LocalizationKey.Localize(), "Descr", G7000ApplianceModel.ExtraDry.Value, G7000ApplianceModel.ExtraDry.IsWritable, G7000DishWasherExtrasType.ExtraDry));
                }
            }
            Extras = extras;
        }

        /// <summary>
        /// Copies its arguments into a new item; no checks are made.
        /// </summary>
        private ProgramExtraItemViewModel<G7000DishWasherExtrasType> GenerateItem(string title, string description, bool selected, bool isWriteable, G7000DishWasherExtrasType type)
        {
            return new ProgramExtraItemViewModel<G7000DishWasherExtrasType>()
            {
                Title = title,
                Description = description,
                IsSelected = selected,
                IsWriteable = isWriteable,
                ExtrasType = type
            };
        }

        /// <summary>
        /// Parsed as (mobile control on &amp;&amp; any writable) ? true : any selected. Example:
        /// with mobile control off and one extra selected, the result is true; with mobile control
        /// on, nothing writable and nothing selected, it is false. A null Device gives false.
        /// </summary>
        public bool IsExtraVisibleByState()
        {
            if (Device == null) { return false; }

            return Device.IsMobileControlOn() && Extras.Any(x => x.IsWriteable) ? true : Extras.Any(x => x.IsSelected);
        }

        /// <summary>
        /// Joins the titles of selected extras in list order with ", ". Titles "A" and "B" give "A,
        /// B". With none selected, the localized please-choose prompt is returned.
        /// </summary>
        public string GetSelectedStringList()
        {
            var selectedExtras = Extras.Where(x => x.IsSelected);

            if (!selectedExtras.Any()) { return "APP__BITTE_WAEHLEN".Localize(); }

            return string.Join(", ", selectedExtras.Select(x => x.Title).ToArray());
        }

        public string SelectedExtras => GetSelectedStringList();

        /// <summary>
        /// True when any extra is selected or writable, so a writable but unselected extra also
        /// counts. A null list gives false.
        /// </summary>
        public bool HasSelectedExtras => Extras?.Exists(x => x.IsSelected || x.IsWriteable) ?? false;
    }
}
