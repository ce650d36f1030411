/*
 * Backs an appliance details screen: it resolves a managed device from the device repository by
 * identifier and mirrors two change sources into bindable properties. Repository changes reach
 * _managedDevice_PropertyChanged, and appliance model changes reach _appliance_PropertyChanged.
 * LoadDevice must run first. It swaps the repository observer, queues a forced update and possibly
 * a product-list fetch on the device scheduler, loads program translations and creates the cloud
 * connection. Both change handlers finish with UpdateViewStates, which recomputes the visible and
 * editable field lists, unless the managed device has vanished. Derived classes supply the typed
 * ApplianceModel and how to observe it, and fill the DeviceDidUpdate, DeviceStatusChanged and
 * DeviceDeleted hooks. Dispose detaches both observers and the scheduler.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.Miscellaneous;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Core;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.DomainMapping;
using Torrito.Core.Helpers;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Logging;
using Torrito.Telemetry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ApplianceModel = Torrito.Core.Appliances.Model.Appliances.ApplianceModel;
using ParameterName = Torrito.Core.Model.Model.Devices.AppSpec.Enums.ParameterName;
using StringLocalizationExtensions = Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// Everything here reads the appliance model through the abstract ApplianceModel property,
    /// which can be null until the appliance connections hold a model for the device;
    /// ApplianceIsLoaded reports exactly that.
    /// </summary>
    public abstract class BaseDeviceDetailsViewModel : ViewModelBase
    {
        protected const int NumberOfRetries = 3;
        /// <summary>
        /// Escaped colon for TimeSpan custom formatting; hh is the hours component only, so 1 h 5
        /// min formats as 01:05 and 25 h as 01:00.
        /// </summary>
        protected const string TimeFormat = @"hh\:mm";
        private StatusEnum _state;
        private bool _initialLoaded;
        private bool _signalInfo;
        private bool _mobileControlActive;
        private bool _mobileControlSupported;
        private bool _remoteControlSetting;
        private TimeSpan _duration;
        private TimeSpan _remainingTime;
        protected readonly IDeviceRepository DeviceRepository;
        protected readonly IRestClient RestClient;
        protected readonly ITelemetryService TelemetryService;
        /// <summary>
        /// Last status seen by the repository handler; cleared by LoadDevice so the first Device
        /// update with a known status counts as a change and calls DeviceStatusChanged.
        /// </summary>
        private StatusEnum? _deviceStatus;
        private ManagedDevice _managedDevice;
        /// <summary>
        /// Identifier from the latest LoadDevice call, kept even when the lookup fails so
        /// GetApplianceModel and the repository handler can retry GetManagedDevice with it.
        /// </summary>
        private string _deviceIdentifier;
        protected const string NoValue = "--";
        private IEnumerable<Section> _visibleSections;
        private IEnumerable<Torrito.Core.Model.Devices.Field> _visibleFields;
        private IEnumerable<Torrito.Core.Model.Devices.Field> _editableFields;

        internal abstract ApplianceModel ApplianceModel { get; }

        internal abstract void RegisterApplianceObserver();

        /// <summary>
        /// Assigned only in LoadDevice once the managed device carries device data; it stays null
        /// before that, and UpdateProductListAsync reads it without a check.
        /// </summary>
        protected CloudDeviceConnection Connection { get; private set; }
        /// <summary>
        /// Set once in the constructor; queued work items from Enqueue go through it.
        /// </summary>
        public IDeviceScheduler DeviceScheduler { get; }
        public IAppliancesConnections AppliancesConnections { get; private set; }
        /// <summary>
        /// Program id to localized text, filled by LoadTranslations; null until a device with data
        /// has been loaded.
        /// </summary>
        public IDictionary<long, string> ProgramNames { get; private set; }
        public IDictionary<long, string> ProgramInfos { get; private set; }

        /// <summary>
        /// These status shortcuts read the repository's device state, not ApplianceModel.State, and
        /// are all false while no device is loaded.
        /// </summary>
        public bool DeviceIsProgrammed => Device?.DeviceState?.Status == StatusEnum.PROGRAMMED;
        public bool DeviceIsProgrammedWithoutMobileControl => Device?.DeviceState?.Status == StatusEnum.PROGRAMMED && !Device.IsMobileControlOn();
        public bool DeviceIsWaitingToStart => Device?.DeviceState?.Status == StatusEnum.PROGRAMMED_WAITING_TO_START;
        public bool DeviceIsRunning => Device?.DeviceState?.Status == StatusEnum.RUNNING;
        public virtual bool ApplianceIsLoaded => ApplianceModel != null;

        public string DoneButtonText => StringLocalizationExtensions.Localize("APP__SETTINGS_NAV_BUTTON_DONE__INFO");
        public string DurationTitle => StringLocalizationExtensions.Localize("APP__DURATION");
        /// <summary>
        /// While the device runs, the time slot shows remaining time instead of a start time, so
        /// the title switches; with no device it is the start title.
        /// </summary>
        public string StartTimeTitle
        {
            get
            {
                if (Device is null || !DeviceIsRunning)
                {
                    return StringLocalizationExtensions.Localize("APP__PROGRAMMWAHL_START");
                }
                else
                {
                    return StringLocalizationExtensions.Localize("APP__RESTZEIT");
                }
            }
        }
        public string EndTimeTitle => StringLocalizationExtensions.Localize("APP__PROGRAMMWAHL_ENDE");
        public string EcoStartText => StringLocalizationExtensions.Localize("APP__ECOSTART");
        /// <summary>
        /// These titles are localized once when the instance is created, whereas the
        /// expression-bodied titles above localize again on every read.
        /// </summary>
        public string ProgramTitle { get; } = StringLocalizationExtensions.Localize("APP__PROGRAMM");
        public string SectionHeaderProgram { get; } = StringLocalizationExtensions.Localize("APP__PROGRAMM");
        public string SectionHeaderSignalInfo { get; } = StringLocalizationExtensions.Localize("APP__NOTIFICATIONS_HEADER__INFO");
        public string FurtherOptionsTitle { get; } = StringLocalizationExtensions.Localize("APP__PROGRAMM_EXTRAS");
        public string StartButtonTitle { get; } = StringLocalizationExtensions.Localize("APP__PROGRAMM_STARTEN");
        public string StopButtonTitle { get; } = StringLocalizationExtensions.Localize("APP__HOTBUTTON_STOP");
        /// <summary>
        /// Inserts the device name into the message; with no device loaded the argument is null.
        /// </summary>
        public string SendCommandErrorMessage => StringLocalizationExtensions.Localize("APP__ERROR_SEND_COMMAND__INFO", Device?.DeviceIdentification?.DeviceName);
        public string RequestProgramsErrorMessage => StringLocalizationExtensions.Localize("APP__ERROR_REQUEST_PROGRAMS__INFO");
        public string SetCapDosingErrorMessage => StringLocalizationExtensions.Localize("APP__ERROR_SET_CAP_DOSING__INFO");
        public string SetOptionErrorMessage => StringLocalizationExtensions.Localize("APP__ERROR_SET_PROGRAM_OPTIONS__INFO");
        public string StartProgramErrorMessage => StringLocalizationExtensions.Localize("APP__ERROR_START_PROGRAM__INFO");

        /// <summary>
        /// All four services are required and throw ArgumentNullException when missing. The
        /// scheduler is labelled with the concrete type's name, so a subclass named X gets "Type-
        /// X".
        /// </summary>
        public BaseDeviceDetailsViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, bool useNoScheduler = false) :
            base(mainThreadDispatcher)
        {
            DeviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));
            RestClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            TelemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            AppliancesConnections = appliancesConnections ?? throw new ArgumentNullException(nameof(appliancesConnections));

            // useNoScheduler selects DummyDeviceScheduler instead of a DeviceScheduler bound to
            // the main thread dispatcher.
            if (!useNoScheduler)
            {
                DeviceScheduler = new DeviceScheduler(MainThreadDispatcher, $"Type- {GetType().Name}");
            }
            else
            {
                DeviceScheduler = new DummyDeviceScheduler();
            }
        }

        /// <summary>
        /// The screen name embeds the device type; with no device loaded the interpolation yields
        /// "Appliance status ()".
        /// </summary>
        public void TrackScreen()
        {
            TelemetryService.SendScreenView($"Appliance status ({Device?.DeviceIdentification?.DeviceType})");
        }

        /// <summary>
        /// Subscribes at most once per handler: if this instance's handler already observes the
        /// device it returns without a second subscription or refresh. The true == comparison
        /// treats a null result, from missing connections, as not observed. Subscription failures
        /// are logged, not rethrown.
        /// </summary>
        internal void RegisterApplianceObserver<TApplianceModel>() where TApplianceModel : ApplianceModel
        {
            if (true == AppliancesConnections?.IsObserved(_managedDevice?.Identifier, _appliance_PropertyChanged)) { return; }

            try
            {
                AppliancesConnections?.Observe<TApplianceModel>(_managedDevice?.Identifier, _appliance_PropertyChanged);
#pragma warning disable CS4014
                TaskHelper.FireAndForget(async () => await DeviceRepository?.ForceDeviceUpdateAsync());
#pragma warning restore CS4014
            }
            catch (Exception e)
            {
                LogService.Instance.Error(GetType().FullName, "Observing failed - " + e.Message);
            }
        }

        /// <summary>
        /// Counterpart used by DeactivatePolling and Dispose; errors are logged and swallowed so
        /// Dispose can go on detaching the repository observer and the scheduler.
        /// </summary>
        internal void RemoveApplianceObserver()
        {
            try
            {
                AppliancesConnections?.RemoveObserver(_managedDevice?.Identifier, _appliance_PropertyChanged);
            }
            catch (Exception e)
            {
                LogService.Instance.Error(GetType().FullName, "Removing observer - " + e.Message);
            }
        }

        /// <summary>
        /// Resolves the managed device lazily from the stored identifier when LoadDevice found
        /// none, then asks the appliance connections for the typed model of that identifier.
        /// </summary>
        internal TApplianceModel GetApplianceModel<TApplianceModel>() where TApplianceModel : ApplianceModel
        {
            if (_managedDevice is null)
            {
                _managedDevice = DeviceRepository.GetManagedDevice(_deviceIdentifier);
            }

            return AppliancesConnections.GetApplianceModel<TApplianceModel>(_managedDevice?.Identifier);
        }

        /// <summary>
        /// Null until LoadDevice finds a device, and null again after Dispose.
        /// </summary>
        public Device Device => _managedDevice?.Device;
        /// <summary>
        /// Captured in LoadDevice only; the repository change handler does not refresh it.
        /// </summary>
        public DeviceIdentification DeviceIdentification { get; private set; }
        /// <summary>
        /// The following mirrored values are written by _appliance_PropertyChanged from the
        /// matching appliance model values.
        /// </summary>
        public StatusEnum State { get => _state; set => SetProperty(ref _state, value); }
        public bool InitialLoaded { get => _initialLoaded; set => SetProperty(ref _initialLoaded, value); }
        public bool SignalInfo { get => _signalInfo; set => SetProperty(ref _signalInfo, value); }
        public bool MobileControlActive { get => _mobileControlActive; set => SetProperty(ref _mobileControlActive, value); }
        public bool MobileControlSupported { get => _mobileControlSupported; set => SetProperty(ref _mobileControlSupported, value); }
        public bool RemoteControlSetting { get => _remoteControlSetting; set => SetProperty(ref _remoteControlSetting, value); }
        public TimeSpan Duration { get => _duration; set => SetProperty(ref _duration, value); }
        public TimeSpan RemainingTime { get => _remainingTime; set => SetProperty(ref _remainingTime, value); }

        /// <summary>
        /// The identifier is stored before the early return, so later retries use the newest
        /// request. An empty identifier, or the one already loaded, leaves everything unchanged.
        /// </summary>
        public virtual void LoadDevice(string identifier)
        {
            _deviceIdentifier = identifier;

            if (string.IsNullOrEmpty(identifier) || identifier == _managedDevice?.Identifier)
            {
                return;
            }

            // Cleared so the first update of the new device is reported as a status change.
            _deviceStatus = null;

            // Detaching runs before the new device is fetched, so the previous device's handler
            // does not stay attached. The call passes the old device's identifier.
            if (_managedDevice != null)
            {
                DeviceRepository.RemoveObserver(_managedDevice.Identifier, _managedDevice_PropertyChanged);
            }

            // Hook for derived classes, called after the old observer is detached and before the
            // new device is looked up.
            ResetDevice();

            try
            {
                _managedDevice = DeviceRepository.GetManagedDevice(identifier);

                // A missing device is reported through DeviceDeleted and skips observer
                // registration and connection creation.
                if (_managedDevice is null)
                {
                    DeviceDeleted();
                    return;
                }

                DeviceIdentification = _managedDevice?.Device?.DeviceIdentification;

                if (_managedDevice.Device != null)
                {
                    // The forced update and translations need device data. The update is queued on
                    // the scheduler with visual feedback.
                    Enqueue(WorkItem.UpdateDevice, ForceDeviceUpdateAsync, true);
                    LoadTranslations(_managedDevice.Device);
                }

                // Registered even when the managed device has no device data yet, so later
                // repository updates still reach the handler.
                DeviceRepository.AddObserver(identifier, _managedDevice_PropertyChanged);

                // Only an existing, empty list triggers a fetch; a null list gives a null Count,
                // and null == 0 is false, so nothing is queued.
                if (Device?.ProductList?.Count == 0)
                {
                    Enqueue(WorkItem.UpdateProductList, UpdateProductListAsync, true);
                }
            }
            catch (NoSpecificationForApplianceException)
            {
                if (_managedDevice?.Device != null && _managedDevice.Device is not MockedDevice)
                {
                    var identification = _managedDevice.Device.DeviceIdentification;
                    GlobalAppContext.Instance.TelemetryService.SendEvent($"Failed to read appliance specification. " +
                        $"DeviceType: {identification.DeviceType}, DeviceSubType: {identification.DeviceSubType}, ProtocolVersion: {identification.ProtocolVersion}");
                }
            }

            // The connection is created on every path that reaches here with a device, including
            // after the specification failure above. UpdateProductListAsync relies on it.
            if (_managedDevice?.Device != null)
            {
                Connection = CloudDeviceConnectionFactory.GetNewConnection(RestClient, _managedDevice.Device);
            }
        }

        /// <summary>
        /// Writes the parameters for a property type through the appliance connections. Failures
        /// are logged and swallowed, so the task also completes normally when the write fails.
        /// </summary>
        protected async Task SendWriteRequest(AppliancePropertyType appliancePropertyType, Dictionary<ParameterName, object> parameters)
        {
            try
            {
                await AppliancesConnections.ExecuteWriteAsync(_managedDevice?.Identifier, appliancePropertyType, parameters);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(nameof(BaseDeviceDetailsViewModel), $"Cannot send write request: {ex.Message}");
            }
        }

        /// <summary>
        /// Runs an appliance action for the current device; parameters default to null for actions
        /// that take none.
        /// </summary>
        protected async Task SendWriteRequest(ApplianceAction applianceAction, Dictionary<ParameterName, object> parameters = null)
        {
            try
            {
                await AppliancesConnections.ExecuteActionAsync(_managedDevice?.Identifier, applianceAction, parameters);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error(nameof(BaseDeviceDetailsViewModel), $"Cannot send write request: {ex.Message}");
            }
        }

        /// <summary>
        /// Wraps the repository refresh as a Func&lt;Task&gt; that can be handed to Enqueue.
        /// </summary>
        protected async Task ForceDeviceUpdateAsync()
        {
            await DeviceRepository.ForceDeviceUpdateAsync();
        }

        protected async Task UpdateProductListAsync()
        {
            try
            {
                // Device is read once, so the list lands on the device object current at the start
                // even if the handler replaces _managedDevice during the await.
                var device = Device;
                List<ProductListItem> productList = await Connection.GetProductListInformation();
                device.ProductList = productList;
                // nameof gives "ProductList", so this view model raises a notification under that
                // name. Only CommunicationException is caught below.
                OnPropertyChanged(nameof(Device.ProductList));
            }
            catch (CommunicationException ex)
            {
                LogService.Instance.Error(GetType().Name, ex.Message);
            }
        }

        /// <summary>
        /// Polling here means the appliance model subscription; the abstract override decides which
        /// model type is observed.
        /// </summary>
        public void ActivatePolling()
        {
            RegisterApplianceObserver();
        }

        public void DeactivatePolling()
        {
            RemoveApplianceObserver();
        }

        /// <summary>
        /// Re-reads the managed device on every notification rather than using the sender, falling
        /// back to the stored identifier when no device was found before.
        /// </summary>
        protected virtual void _managedDevice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _managedDevice = DeviceRepository.GetManagedDevice(_managedDevice?.Identifier ?? _deviceIdentifier);

            // DeviceDeleted is raised. The method returns only when the managed device itself is
            // gone; otherwise the rest of the handler still runs with a null device.
            if (_managedDevice?.Device is null)
            {
                DeviceDeleted();

                if (_managedDevice is null)
                {
                    return;
                }
            }

            // nameof(_managedDevice.Device) is "Device". Example: status PROGRAMMED then RUNNING
            // calls DeviceStatusChanged once; a second "Device" event still RUNNING calls only
            // DeviceDidUpdate.
            switch (e.PropertyName)
            {
                case nameof(_managedDevice.Device):
                    DeviceDidUpdate();

                    if (_deviceStatus != _managedDevice.Device?.DeviceState?.Status)
                    {
                        _deviceStatus = _managedDevice.Device?.DeviceState?.Status;
                        DeviceStatusChanged();
                    }

                    OnPropertyChanged(nameof(_managedDevice.Device));
                    break;
            }

            // The incoming name is raised again on this view model, so a "Device" event produces a
            // second notification after the one in the case.
            OnPropertyChanged(e.PropertyName);

            UpdateViewStates();
        }

        /// <summary>
        /// Model property names are matched against this class's property names. Example: the model
        /// raising "Duration" sets Duration from ApplianceModel.Duration.Value.
        /// "RemoteControlSetting" is served by the model's RemoteControlActive. Unlisted names pass
        /// through as notifications of the same name.
        /// </summary>
        protected virtual void _appliance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(State):
                    State = ApplianceModel.State.Value;
                    break;
                case nameof(SignalInfo):
                    SignalInfo = ApplianceModel.HasSignalInfo.Value;
                    break;
                case nameof(MobileControlActive):
                    MobileControlActive = ApplianceModel.MobileControlActive.Value;
                    break;
                case nameof(MobileControlSupported):
                    MobileControlSupported = ApplianceModel.MobileControlSupported.Value;
                    break;
                case nameof(RemoteControlSetting):
                    RemoteControlSetting = ApplianceModel.RemoteControlActive.Value;
                    break;
                case nameof(Duration):
                    Duration = ApplianceModel.Duration.Value;
                    break;
                case nameof(RemainingTime):
                    RemainingTime = ApplianceModel.RemainingTime.Value;
                    break;
                default:
                    OnPropertyChanged(e.PropertyName);
                    break;
            }

            UpdateViewStates();
        }

        /// <summary>
        /// Forwards to the scheduler unchanged; visualUserFeedback defaults to false.
        /// </summary>
        public void Enqueue(WorkItem workItem, Func<Task> task, bool visualUserFeedback = false)
        {
            DeviceScheduler.Enqueue(workItem, task, visualUserFeedback);
        }

        /// <summary>
        /// Hook for derived classes; the base does nothing.
        /// </summary>
        public virtual void ResetDevice()
        {
        }

        /// <summary>
        /// Called by the repository handler on "Device" events; the base ignores
        /// forceShowLoadingIndicator and only reads OnlyShowGeneralInfo while a device exists.
        /// </summary>
        public virtual void DeviceDidUpdate(bool forceShowLoadingIndicator = false)
        {
            if (Device is not null)
            {
                _ = OnlyShowGeneralInfo;
            }
        }

        /// <summary>
        /// Hook called when the repository status differs from the last one seen; empty in the
        /// base.
        /// </summary>
        public virtual void DeviceStatusChanged()
        {
        }

        /// <summary>
        /// Hook called when the repository lookup yields no managed device or no device data; empty
        /// in the base.
        /// </summary>
        public virtual void DeviceDeleted()
        {
        }

        /// <summary>
        /// Localizes each program name and info key. ToDictionary throws if the device reports the
        /// same program id twice.
        /// </summary>
        internal virtual void LoadTranslations(Device device)
        {
            ProgramNames = device.GetProgramNames().ToDictionary(programName => programName.Key, programName => StringLocalizationExtensions.Localize(programName.Value));
            ProgramInfos = device.GetProgramInfos().ToDictionary(programInfo => programInfo.Key, programInfo => StringLocalizationExtensions.Localize(programInfo.Value));
        }

        /// <summary>
        /// A missing name throws, with the key text as message; for id 12 that is
        /// "APP_MISSING_LOCALIZATIONKEY_12".
        /// </summary>
        protected virtual string GetProgramIdTranslation(long progIdEnumValue)
        {
            if (ProgramNames == null || !ProgramNames.ContainsKey(progIdEnumValue))
            {
                throw new ArgumentException($"APP_MISSING_LOCALIZATIONKEY_{progIdEnumValue}");
            }

            return ProgramNames[progIdEnumValue];
        }

        /// <summary>
        /// A missing info text is not an error: for id 12 the returned text is
        /// "APP_MISSING_LOCALIZATIONKEY_12_INFO".
        /// </summary>
        protected virtual string GetProgramInfoTranslation(long progIdEnumValue)
        {
            if (ProgramInfos == null || !ProgramInfos.ContainsKey(progIdEnumValue))
            {
                return $"APP_MISSING_LOCALIZATIONKEY_{progIdEnumValue}_INFO";
            }

            return ProgramInfos[progIdEnumValue];
        }

        /// <summary>
        /// Detaches the appliance and repository subscriptions and nulls the managed device, so
        /// Device reads null afterwards; the scheduler is disposed last.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            RemoveApplianceObserver();

            if (_managedDevice != null)
            {
                DeviceRepository.RemoveObserver(_managedDevice.Identifier, _managedDevice_PropertyChanged);
                _managedDevice = null;
            }

            DeviceScheduler?.Dispose();
        }

        /// <summary>
        /// Delegates to the global toast service.
        /// </summary>
        protected void ShowDemoModeToast()
        {
            GlobalAppContext.Instance.ToastService.ShowDemoModeToast();
        }

        /// <summary>
        /// Prefers the appliance model state and falls back to the repository status. OFF gives
        /// true unless IsG7000DishWasher is true or the type is AdaptivePlate. ON gives true unless
        /// AdaptivePlate or mobile control is enabled. FAILURE, PROGRAMMINGORSETTINGS and Unknown
        /// give true. Other or missing states give false.
        /// </summary>
        public virtual bool OnlyShowGeneralInfo
        {
            get
            {
                var result = false;
                switch (ApplianceModel?.State?.Value ?? Device?.DeviceState?.Status)
                {
                    case StatusEnum.OFF:
                        result = Device?.IsG7000DishWasher() != true && Device?.DeviceIdentification?.DeviceType != DeviceTypeEnum.AdaptivePlate;
                        break;
                    case StatusEnum.FAILURE:
                    case StatusEnum.PROGRAMMINGORSETTINGS:
                    case StatusEnum.Unknown:
                        result = true;
                        break;
                    case StatusEnum.ON:
                        if (Device?.DeviceIdentification?.DeviceType != DeviceTypeEnum.AdaptivePlate
                            && Device?.DeviceState.MobileControl != MobileControl.Enabled)
                        {
                            result = true;
                        }
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// The checks run in order: no devices at all returns empty, no device loaded returns the
        /// empty-list title, then one headline per status. GeneralInfotext applies the same order
        /// for the explanation text.
        /// </summary>
        public string GeneralInfoHeadline
        {
            get
            {
                if (!DeviceRepository.HasDevices())
                {
                    return string.Empty;
                }

                if (Device is null)
                {
                    return StringLocalizationExtensions.Localize("APP__EMPTY_VIEW_DEVICE_LIST_TITLE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.OFF)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_OFF_MESSAGE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.FAILURE)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_IS_ERROR_MESSAGE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.Unknown)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_NOT_CONNECTED_MESSAGE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.PROGRAMMINGORSETTINGS)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_IS_PROGRAMMING_MESSAGE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.ON && Device.DeviceState.MobileControl != MobileControl.Enabled)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_ACTIVATE_MOBILE_CONTROL_MESSAGE__INFO");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Explanation text matching GeneralInfoHeadline for the same status; empty when no message
        /// applies.
        /// </summary>
        public string GeneralInfotext
        {
            get
            {
                if (!DeviceRepository.HasDevices())
                {
                    return string.Empty;
                }

                if (Device is null)
                {
                    return StringLocalizationExtensions.Localize("APP__EMPTY_VIEW_DEVICE_LIST_DESCRIPTION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.OFF)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_OFF_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.FAILURE)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_IS_ERROR_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.Unknown)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_NOT_CONNECTED_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.PROGRAMMINGORSETTINGS)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_IS_PROGRAMMING_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.ON &&
                    Device.DeviceState.MobileControl != MobileControl.Enabled &&
                    Device.DeviceState.Status == StatusEnum.ON)
                {
                    return StringLocalizationExtensions.Localize("APP__DEVICE_ACTIVATE_MOBILE_CONTROL_EXPLANATION__INFO");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Status text for the subtitle, built by the device view model extensions from the current
        /// device, which may be null.
        /// </summary>
        public string SubTitleText => Device_ViewModelExtensions.DeviceState_DisplayString(Device);

        /// <summary>
        /// Returns the first non-empty string: ("", "B") gives "B", and (null, null) gives an empty
        /// string, never null.
        /// </summary>
        protected string GetPrioritised(string prio1, string prio2)
        {
            if (!string.IsNullOrEmpty(prio1))
            {
                return prio1;
            }
            else if (!string.IsNullOrEmpty(prio2))
            {
                return prio2;
            }

            return string.Empty;
        }

        /// <summary>
        /// A value counts even when it is zero: (0, 5) gives 0, (null, 5) gives 5 and (null, null)
        /// gives 0.
        /// </summary>
        protected int GetPrioritised(int? prio1, int? prio2)
        {
            if (prio1.HasValue)
            {
                return prio1.Value;
            }
            else if (prio2.HasValue)
            {
                return prio2.Value;
            }

            return 0;
        }

        /// <summary>
        /// Same rule for flags: (false, true) gives false, and (null, null) gives false.
        /// </summary>
        protected bool GetPrioritised(bool? prio1, bool? prio2)
        {
            if (prio1.HasValue)
            {
                return prio1.Value;
            }
            else if (prio2.HasValue)
            {
                return prio2.Value;
            }

            return false;
        }

        public IEnumerable<Section> VisibleSections
        {
            // The getter never returns null: it creates and caches an empty list, so after any
            // read the first setter branch no longer applies.
            get => _visibleSections ?? (_visibleSections = new List<Section>());
            protected set
            {
                if (value != null && _visibleSections == null)
                {
                    SetProperty(ref _visibleSections, value);
                    return;
                }

                // Notification is skipped when the new sequence matches the current one element by
                // element, e.g. a new list with the same sections in the same order raises
                // nothing.
                if (!_visibleSections.SequenceEqual(value))
                {
                    SetProperty(ref _visibleSections, value);
                }
            }
        }

        public IEnumerable<Torrito.Core.Model.Devices.Field> VisibleFields
        {
            get => _visibleFields ?? (_visibleFields = new List<Torrito.Core.Model.Devices.Field>());
            // Unlike the sections and editable setters, a null value is stored here, and the next
            // read replaces it with a new empty list.
            protected set
            {
                if (value != null && _visibleFields == null)
                {
                    SetProperty(ref _visibleFields, value);
                    return;
                }

                if (value == null || !_visibleFields.SequenceEqual(value))
                {
                    SetProperty(ref _visibleFields, value);
                }
            }
        }

        private bool _isEditable;
        /// <summary>
        /// Whether the screen takes input at all; demo screens set it to false.
        /// </summary>
        public bool IsEditable
        {
            // Only stores the flag and notifies; this class itself reads it nowhere.
            get => _isEditable;
            set => SetProperty(ref _isEditable, value);
        }

        public IEnumerable<Torrito.Core.Model.Devices.Field> EditableFields
        {
            get => _editableFields ?? (_editableFields = new List<Torrito.Core.Model.Devices.Field>());
            // Same rules as VisibleSections: a lazily created empty list on read, and notification
            // only when the sequence differs.
            protected set
            {
                if (value != null && _editableFields == null)
                {
                    SetProperty(ref _editableFields, value);
                    return;
                }

                if (!_editableFields.SequenceEqual(value))
                {
                    SetProperty(ref _editableFields, value);
                }
            }
        }

        public bool HasSection(Section section) => VisibleSections.Contains(section);

        /// <summary>
        /// With no model loaded this assigns null, which the setter stores and the getter turns
        /// into an empty list.
        /// </summary>
        public virtual void UpdateFieldVisibilities()
        {
            VisibleFields = ApplianceModel?.GetVisibleFields();
        }

        public void SetDemoVisibility()
        {
            // Writes the backing field directly, so this call raises no change notification; a
            // later UpdateFieldVisibilities replaces the list.
            _visibleFields = new List<Torrito.Core.Model.Devices.Field>
            {
                Torrito.Core.Model.Devices.Field.Duration,
                Torrito.Core.Model.Devices.Field.ActualPhase,
                Torrito.Core.Model.Devices.Field.Consumables,
                Torrito.Core.Model.Devices.Field.SignalInfo,
                Torrito.Core.Model.Devices.Field.Temperature,
                Torrito.Core.Model.Devices.Field.REMOTE_CONTROL_SETTING,
                Torrito.Core.Model.Devices.Field.StartEndTime,
                Torrito.Core.Model.Devices.Field.RemainingTime,
                Torrito.Core.Model.Devices.Field.StartOptions,
                Torrito.Core.Model.Devices.Field.Program,
                Torrito.Core.Model.Devices.Field.MOBILE_CONTROL,
                Torrito.Core.Model.Devices.Field.Options,
                Torrito.Core.Model.Devices.Field.DOOR_LOCK,
                Torrito.Core.Model.Devices.Field.ECO,
                Torrito.Core.Model.Devices.Field.COOL_DOWN,
                Torrito.Core.Model.Devices.Field.StartEndTime,
                Torrito.Core.Model.Devices.Field.SpinningSpeed
            };
        }

        /// <summary>
        /// Visibility is refreshed on every call; editability only when both a device and a model
        /// exist, otherwise EditableFields keeps its last value. Example: mobile control off, model
        /// not controllable, writable start time gives only StartEndTime.
        /// </summary>
        public virtual void UpdateViewStates()
        {
            UpdateFieldVisibilities();

            if (Device is null || ApplianceModel is null)
            {
                return;
            }

            var editableFields = new List<Torrito.Core.Model.Devices.Field>();

            // The program and its options are editable while mobile control is on, or while the
            // model is in its mobile-control mode. The start time depends solely on the model's
            // writable flag.
            if (Device.IsMobileControlOn() || ApplianceModel.IsMobileControllable())
            {
                editableFields.AddRange(new List<Torrito.Core.Model.Devices.Field>
                {
                    Torrito.Core.Model.Devices.Field.Program,
                    Torrito.Core.Model.Devices.Field.Extras,
                });
            }

            if (ApplianceModel.StartTime?.IsWritable == true)
            {
                editableFields.Add(Torrito.Core.Model.Devices.Field.StartEndTime);
            }

            EditableFields = editableFields;
        }

        /// <summary>
        /// Values that VisibleSections can hold; derived classes set that list through its
        /// protected setter, and HasSection tests membership.
        /// </summary>
        public enum Section
        {
            Program,
            TimeSelection,
            AdditionalInfos,
            FillLevels,
            StartStop,
            Temperature
        }
    }
}
