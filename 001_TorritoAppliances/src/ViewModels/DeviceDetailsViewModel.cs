/*
 * Base view model for an appliance detail screen: it follows one device held by the device
 * repository and turns its state into localized texts, field visibility and editability for the
 * view. LoadDevice switches the followed device, registers _managedDevice_PropertyChanged as the
 * repository observer, and runs it once by hand with an empty property name to build the first
 * state. Each refresh re-reads the managed device, opens a new cloud connection, and enqueues
 * app-spec and product-list loads on the DeviceScheduler. Subclasses supply UpdateAppSpecAsync,
 * which sets DeviceDetails. Setting DeviceDetails recomputes VisibleFields and EditableFields
 * through UpdateViewStates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.DataModels;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.Miscellaneous;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Extensions;
using Torrito.Logging;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Telemetry;
using Torrito.Core.ApplianceSpecification;
using TranslationExtension = Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;
using System.Runtime.CompilerServices;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// Subclasses react through the virtual hooks ResetDevice, DeviceDidUpdate, DeviceStatusChanged
    /// and DeviceDeleted, which the observer handler and LoadDevice call in a fixed order.
    /// </summary>
    public abstract class DeviceDetailsViewModel : ViewModelBase
    {
        protected const int NumberOfRetries = 3;
        /// <summary>
        /// TimeSpan custom formats need the colon escaped; a duration of 90 minutes formats as
        /// "01:30".
        /// </summary>
        protected const string TimeFormat = @"hh\:mm";

        /// <summary>
        /// Upper bound for the polling loop in ForceDeviceUpdateUntilProgrammeIsSetAsync; at 250 ms
        /// per pass that is about 40 checks.
        /// </summary>
        private const float ProgramUpdateTimeoutInSeconds = 10f;

        public Core.Model.Devices.DeviceDetails DeviceDetails
        {
            get { return _deviceDetails; }
            // Every assignment, including null, reruns UpdateViewStates, so visible and editable
            // fields always follow the current details.
            protected set
            {
                SetProperty(ref _deviceDetails, value);
                UpdateViewStates();
            }
        }

        protected readonly IDeviceRepository DeviceRepository;
        protected readonly IRestClient RestClient;
        protected readonly ITelemetryService TelemetryService;

        /// <summary>
        /// Replaced with a new connection on each accepted device change in the observer handler;
        /// it stays null until the first such change, so UpdateProductListAsync depends on that
        /// handler having run.
        /// </summary>
        protected CloudDeviceConnection Connection { get; private set; }        

        public string ProgramTitle { get; } = TranslationExtension.Localize("APP__PROGRAMM");
        public string SectionHeaderProgram { get; } = TranslationExtension.Localize("APP__PROGRAMM");
        public string SectionHeaderSignalInfo { get; } = TranslationExtension.Localize("APP__NOTIFICATIONS_HEADER__INFO");
        public string FurtherOptionsTitle { get; } = TranslationExtension.Localize("APP__PROGRAMM_EXTRAS");
        public string SectionHeaderFurtherProgrammeInfo { get; } = TranslationExtension.Localize("APP__WEITERE_PROGRAMMINFORMATIONEN");
        public string MaxLoadTitle { get; } = TranslationExtension.Localize("APP__MAX_BELADUNG");
        public string EnergyTitle { get; } = TranslationExtension.Localize("APP__ENERGIE");
        public string StartButtonTitle { get; } = TranslationExtension.Localize("APP__PROGRAMM_STARTEN");
        public string StopButtonTitle { get; } = TranslationExtension.Localize("APP__HOTBUTTON_STOP");
        /// <summary>
        /// Keyed by program id with already-localized values; both dictionaries stay null until
        /// LoadTranslations runs for a loaded device.
        /// </summary>
        public IDictionary<long, string> ProgramNames { get; private set; }
        public IDictionary<long, string> ProgramInfos { get; private set; }

        public bool DeviceIsProgrammed => Device?.DeviceState?.Status == StatusEnum.PROGRAMMED;
        /// <summary>
        /// True only when the device is programmed and mobile control is off, as reported by the
        /// IsMobileControlOn extension.
        /// </summary>
        public bool DeviceIsProgrammedWithoutMobileControl => Device?.DeviceState?.Status == StatusEnum.PROGRAMMED && !Device.IsMobileControlOn();
        public bool DeviceIsWaitingToStart => Device?.DeviceState?.Status == StatusEnum.PROGRAMMED_WAITING_TO_START;
        public bool DeviceIsRunning => Device?.DeviceState?.Status == StatusEnum.RUNNING;

        public IDeviceScheduler DeviceScheduler { get; }

        /// <summary>
        /// Runs on the scheduler under WorkItem.UpdateAppSpec; implementations are expected to fill
        /// DeviceDetails, whose null state DeviceDidUpdate reads to decide on the loading
        /// indicator.
        /// </summary>
        protected abstract Task UpdateAppSpecAsync();

        public DeviceDetailsViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService, bool useNoScheduler = false) : base(mainThreadDispatcher)
        {
            DeviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));
            RestClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            TelemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            
            // The dummy scheduler lets a subclass opt out of queued work; otherwise the scheduler
            // is labelled with the concrete subclass name.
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
        /// Does nothing for a null or empty identifier or for the device already shown, so repeated
        /// navigation to the same device keeps its state and queued work.
        /// </summary>
        public virtual void LoadDevice(string identifier)
        {
            if (string.IsNullOrEmpty(identifier) || identifier == _managedDevice?.Identifier) return;

            // Clearing the remembered status makes the next refresh treat any status as a change
            // and call DeviceStatusChanged.
            _deviceStatus = null;
            // This unregisters using the identifier of the device shown before.
            if (_managedDevice != null)
                DeviceRepository.RemoveObserver(_managedDevice.Identifier, _managedDevice_PropertyChanged);
            // Runs after the old observer is gone, so the subclass reset cannot be followed by a
            // late notification for the previous device.
            ResetDevice();

            try
            {
                _managedDevice = DeviceRepository.GetManagedDevice(identifier);

                // An identifier the repository no longer knows is treated like a deleted device,
                // and no observer is registered.
                if (_managedDevice == null)
                {
                    DeviceDeleted();
                    return;
                }

                if (_managedDevice.Device != null)
                {
                    // The forced cloud refresh is queued with visual feedback, so the view shows
                    // activity while the first fresh state is fetched.
                    Enqueue(WorkItem.UpdateDevice, ForceDeviceUpdateAsync, true);
                    LoadTranslations(_managedDevice.Device);
                }

                // An empty property name passes the handler's filter, so this call runs the full
                // refresh path before any repository notification arrives.
                _managedDevice_PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));

                DeviceRepository.AddObserver(identifier, _managedDevice_PropertyChanged);

                // In demo mode the full refresh runs a second time right after the observer is
                // registered.
                if (GlobalAppContext.Instance.SettingsService.ShowDemoMode)
                {
                    _managedDevice_PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }


                // A managed device whose Device is null is skipped here.
                if (Device != null && (Device.ProductList == null || !Device.ProductList.Any()))
                {
                    // Unlike DeviceDidUpdate, which only checks for null, this also reloads a
                    // product list that is present but empty.
                    Enqueue(WorkItem.UpdateProductList, UpdateProductListAsync);
                }
            }
            catch (NoSpecificationForApplianceException)
            {
                // Mocked devices are excluded, so a missing appliance specification is reported to
                // telemetry only for real devices, with type, subtype and protocol version.
                if (!(_managedDevice.Device is MockedDevice))
                {
                    var deviceIdentification = _managedDevice.Device.DeviceIdentification;

                    GlobalAppContext.Instance.TelemetryService.SendEvent($"Failed to read appliance specification. DeviceType: {deviceIdentification.DeviceType}, DeviceSubType: {deviceIdentification.DeviceSubType}, ProtocolVersion: {deviceIdentification.ProtocolVersion}");
                }
            }
        }

        public void TrackScreen()
        {
            // The screen name carries the device type, e.g. "Appliance status (Dishwasher)"; it is
            // blank inside the parentheses when no device is loaded.
            TelemetryService.SendScreenView($"Appliance status ({Device?.DeviceIdentification?.DeviceType})");
        }

        protected async Task ForceDeviceUpdateAsync()
        {
            await DeviceRepository.ForceDeviceUpdateAsync();
        }

        /// <summary>
        /// Callers pass the program id seen before sending a command, and the method returns once
        /// that id changes, DeviceDetails is set, or ten seconds pass.
        /// </summary>
        protected async Task ForceDeviceUpdateUntilProgrammeIsSetAsync( long? oldProgramId )
        {
            await ForceDeviceUpdateAsync();

            // Device doesn't return any new program values right after command was sent. Therefore  wait until the new program values are set
            var timeToCompleteIsNewProgramSetting = DateTime.Now.AddSeconds(ProgramUpdateTimeoutInSeconds);
            long? newProgramId;
            do
            {
                // Noch etwas zu tun sonst hängt sich das ganze auf.
                await Task.Delay(250);
                // When the device or its state is missing, the old id is used, which counts as
                // unchanged and keeps the loop waiting.
                newProgramId = Device?.DeviceState?.ProgramId ?? oldProgramId;
            } while (DateTime.Now <= timeToCompleteIsNewProgramSetting && oldProgramId == newProgramId && DeviceDetails == null);
        }

        protected async Task UpdateProductListAsync()
        {
            try
            {
                // The device is captured before the await, so the fetched list goes onto the
                // device that was current when the call started.
                var device = Device;

                var productList = await Connection.GetProductListInformation();
                device.ProductList = productList;

                // nameof yields "ProductList", so listeners see a change of that name on this view
                // model.
                OnPropertyChanged(nameof(Device.ProductList));
            }
            catch (CommunicationException exception)
            {
                // Only communication failures are caught and logged; the device keeps whatever
                // product list it had.
                LogService.Instance.Error(GetType().Name, exception.Message);
            }
        }

        public void ActivatePolling()
        {
            DeviceRepository.RequestsPollingUpdates(_managedDevice?.Identifier, true);
        }

        public void DeactivatePolling()
        {
            DeviceRepository.RequestsPollingUpdates(_managedDevice?.Identifier, false);
            // Stopping polling also cancels queued scheduler work, so pending updates for this
            // screen do not run after it is left.
            DeviceScheduler?.Cancel();
        }
                
        private void _managedDevice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The managed device is fetched again by identifier on every notification, so the
                // field always reflects the repository's current entry.
                _managedDevice = DeviceRepository.GetManagedDevice(_managedDevice?.Identifier);
            }
            catch (ArgumentNullException ex)
            {
                LogService.Instance.Error(GetType().Name, $"Device is not exisiting anymore: {ex}");
            }

            // Returning here leaves the view model without a device and skips DeviceDeleted.
            if (_managedDevice == null)
            {
                return;
            }

            // Only full refreshes (empty name) and changes of the Device property continue; any
            // other property notification is ignored.
            if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != nameof(_managedDevice.Device))
            {
                return;
            }

            // A managed entry that still exists but has no device means the appliance was removed.
            if (_managedDevice.Device == null)
            {
                DeviceDeleted();

                return;
            }

            // A new connection is created for every accepted change, so Connection always targets
            // the current device object.
            Connection = CloudDeviceConnectionFactory.GetNewConnection(RestClient, _managedDevice?.Device);
            DeviceDidUpdate();

            // DeviceStatusChanged fires only when the status differs from the last one seen, e.g.
            // RUNNING then RUNNING fires once, RUNNING then OFF fires again.
            if (_deviceStatus != _managedDevice.Device?.DeviceState?.Status)
            {
                _deviceStatus = _managedDevice.Device?.DeviceState?.Status;
                DeviceStatusChanged();
            }

            OnPropertyChanged(nameof(Device));
        }

        public void Enqueue(WorkItem workItem, Func<Task> task, bool visualUserFeedback = false)
        {
            DeviceScheduler.Enqueue(workItem, task, visualUserFeedback);
        }

        public virtual void ResetDevice()
        {

        }

        /// <summary>
        /// Screens that only show general info, or have no device, skip the app-spec and
        /// product-list loads entirely.
        /// </summary>
        public virtual void DeviceDidUpdate(bool forceShowLoadingIndicator = false)
        {
            if (Device == null || OnlyShowGeneralInfo) return;

            // The indicator shows on the first load, while DeviceDetails is still null, or when a
            // caller forces it.
            var shouldShowLoadingIndicator = (DeviceDetails == null || forceShowLoadingIndicator);

            Enqueue(WorkItem.UpdateAppSpec, UpdateAppSpecAsync, shouldShowLoadingIndicator);

            if (Device.ProductList == null)
            {
                Enqueue(WorkItem.UpdateProductList, UpdateProductListAsync, shouldShowLoadingIndicator);
            }
        }

        public virtual void DeviceStatusChanged()
        {
        }

        public virtual void DeviceDeleted()
        {
        }

        /// <summary>
        /// Each program key maps to its localized text; a duplicate key in either source would make
        /// ToDictionary throw.
        /// </summary>
        internal virtual void LoadTranslations(Device device)
        {
            ProgramNames = device.GetProgramNames().ToDictionary(programName => programName.Key, programName => TranslationExtension.Localize(programName.Value));
            ProgramInfos = device.GetProgramInfos().ToDictionary(programInfo => programInfo.Key, programInfo => TranslationExtension.Localize(programInfo.Value));
        }

        protected virtual string GetProgramIdTranslation(long progIdEnumValue)
        {
            // A missing program name yields an empty string, so the view shows no label rather
            // than a key.
            if (ProgramNames == null || !ProgramNames.ContainsKey(progIdEnumValue)) return "";

            return ProgramNames[progIdEnumValue];
        }

        protected virtual string GetProgramInfoTranslation(long progIdEnumValue)
        {
            // Tell us what is missing!
            if (ProgramInfos == null || !ProgramInfos.ContainsKey(progIdEnumValue))return $"APP_MISSING_LOCALIZATIONKEY_{progIdEnumValue}_INFO";

            return ProgramInfos[progIdEnumValue];
        }

        public string DoneButtonText => TranslationExtension.Localize("APP__SETTINGS_NAV_BUTTON_DONE__INFO");
        public string DurationTitle => TranslationExtension.Localize("APP__DURATION");
        public string StartTimeTitle
        {
            get
            {
                if (Device == null)
                {
                    return TranslationExtension.Localize("APP__PROGRAMMWAHL_START");
                }

                // While running, the start slot is relabelled with the remaining-time title.
                return DeviceIsRunning ? TranslationExtension.Localize("APP__RESTZEIT") : TranslationExtension.Localize("APP__PROGRAMMWAHL_START");
            }
        }
        public string EndTimeTitle => TranslationExtension.Localize("APP__PROGRAMMWAHL_ENDE");
        public string EcoStartText => TranslationExtension.Localize("APP__ECOSTART");
       
        public string RequestProgramsErrorMessage => TranslationExtension.Localize("APP__ERROR_REQUEST_PROGRAMS__INFO");
        public string SendCommandErrorMessage => TranslationExtension.Localize("APP__ERROR_SEND_COMMAND__INFO", Device?.DeviceIdentification?.DeviceName);
        public string SetCapDosingErrorMessage => TranslationExtension.Localize("APP__ERROR_SET_CAP_DOSING__INFO");
        public string SetOptionErrorMessage => TranslationExtension.Localize("APP__ERROR_SET_PROGRAM_OPTIONS__INFO");
        public string StartProgramErrorMessage => TranslationExtension.Localize("APP__ERROR_START_PROGRAM__INFO");

        public override void Dispose()
        {
            base.Dispose();

            // Unregisters with the identifier of the device that was followed, then drops it so a
            // later handler call finds no device.
            if (_managedDevice != null)
            {
                DeviceRepository.RemoveObserver(_managedDevice.Identifier, _managedDevice_PropertyChanged);
                _managedDevice = null;
            }

            (DeviceScheduler as IDisposable)?.Dispose();
        }

        protected void ShowDemoModeToast()
        {
            GlobalAppContext.Instance.ToastService.ShowDemoModeToast();
        }

        public virtual bool OnlyShowGeneralInfo
        {
            get
            {
                // Uses the status remembered by the observer handler, not the live device state,
                // so it changes only after a refresh has run.
                switch (_deviceStatus)
                {
                    // With status OFF, this guard holds only for coffee makers and dishwashers;
                    // other device types fall through to false.
                    case StatusEnum.OFF when Device?.DeviceIdentification?.DeviceType != DeviceTypeEnum.Robot_Vacuum_Cleaner &&
                                             (Device?.DeviceIdentification?.DeviceType == DeviceTypeEnum.Robot_Vacuum_Cleaner ||
                                              Device?.DeviceIdentification?.DeviceType == DeviceTypeEnum.CoffeeMaker ||
                                              Device?.DeviceIdentification?.DeviceType == DeviceTypeEnum.Dishwasher):
                    case StatusEnum.PROGRAMMED_WAITING_TO_START when Device.DeviceIdentification?.DeviceType != DeviceTypeEnum.Dishwasher &&
                                                 Device.DeviceIdentification.DeviceType != DeviceTypeEnum.CoffeeMaker &&
                                                 Device?.DeviceIdentification?.DeviceType != DeviceTypeEnum.Robot_Vacuum_Cleaner &&
                                                 Device?.DeviceState.MobileControl != MobileControl.Enabled:
                    case StatusEnum.FAILURE:
                    case StatusEnum.SERVICE:
                    case StatusEnum.Unknown:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public string GeneralInfoHeadline
        {
            get
            {
                // With no devices at all, no headline is shown; with devices but none selected,
                // the empty-list title is shown.
                if(!DeviceRepository.HasDevices()) return string.Empty;

                if (Device == null)
                {
                    return TranslationExtension.Localize("APP__EMPTY_VIEW_DEVICE_LIST_TITLE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.OFF)
                {
                    return TranslationExtension.Localize("APP__DEVICE_OFF_MESSAGE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.FAILURE)
                {
                    return TranslationExtension.Localize("APP__DEVICE_IS_ERROR_MESSAGE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.Unknown)
                {
                    return TranslationExtension.Localize("APP__DEVICE_NOT_CONNECTED_MESSAGE__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.SERVICE)
                {
                    return TranslationExtension.Localize("APP__DEVICE_IS_PROGRAMMING_MESSAGE__INFO");
                }

                // Waiting to start without mobile control asks the user to enable mobile control;
                // other statuses give no headline.
                if (Device.DeviceState.Status == StatusEnum.PROGRAMMED_WAITING_TO_START  && Device.DeviceState.MobileControl != MobileControl.Enabled)
                {
                    return TranslationExtension.Localize("APP__DEVICE_ACTIVATE_MOBILE_CONTROL_MESSAGE__INFO");
                }

                return string.Empty;
            }
        }

        public string GeneralInfoText
        {
            get
            {
                // Follows the same order of checks as GeneralInfoHeadline, giving the matching
                // explanation text for each case.
                if(!DeviceRepository.HasDevices()) return string.Empty;

                if (Device == null)
                {
                    return TranslationExtension.Localize("APP__EMPTY_VIEW_DEVICE_LIST_DESCRIPTION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.OFF)
                {
                    return TranslationExtension.Localize("APP__DEVICE_OFF_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.FAILURE)
                {
                    return TranslationExtension.Localize("APP__DEVICE_IS_ERROR_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.Unknown)
                {
                    return TranslationExtension.Localize("APP__DEVICE_NOT_CONNECTED_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.SERVICE)
                {
                    return TranslationExtension.Localize("APP__DEVICE_IS_PROGRAMMING_EXPLANATION__INFO");
                }

                if (Device.DeviceState.Status == StatusEnum.PROGRAMMED_WAITING_TO_START
                    && Device.DeviceState.MobileControl != MobileControl.Enabled
                    && Device.DeviceState.Status == StatusEnum.PROGRAMMED_WAITING_TO_START)
                {
                    return TranslationExtension.Localize("APP__DEVICE_ACTIVATE_MOBILE_CONTROL_EXPLANATION__INFO");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// The status line text comes from the DeviceState_DisplayString extension for the current
        /// device.
        /// </summary>
        public string SubTitleText => Device_ViewModelExtensions.DeviceState_DisplayString(Device);

        private Core.Model.Devices.DeviceDetails _deviceDetails;
        /// <summary>
        /// Placeholder text for subclasses to show when a value is absent.
        /// </summary>
        protected const string NoValue = "--";

        /// <summary>
        /// Last status seen by the observer handler; null after LoadDevice, so the first refresh
        /// always counts as a change.
        /// </summary>
        private StatusEnum? _deviceStatus;
        private ManagedDevice _managedDevice;

        public Device Device
        {
            get { return _managedDevice?.Device; }
        }

        /// <summary>
        /// Returns the first non-empty string, e.g. ("", "Eco") gives "Eco", and both empty give an
        /// empty string.
        /// </summary>
        protected string GetPrioritised(string prio1, string prio2)
        {
            if (!string.IsNullOrEmpty(prio1)) return prio1;
            if (!string.IsNullOrEmpty(prio2)) return prio2;
            return string.Empty;
        }

        /// <summary>
        /// Returns the first value that is set, e.g. (null, 5) gives 5, and (null, null) gives 0.
        /// </summary>
        protected int GetPrioritised(int? prio1, int? prio2)
        {
            if (prio1.HasValue) return prio1.Value;
            if (prio2.HasValue) return prio2.Value;
            return 0;
        }

        /// <summary>
        /// The first set value wins, and both unset gives false.
        /// </summary>
        protected bool GetPrioritised(bool? prio1, bool? prio2)
        {
            if (prio1.HasValue) return prio1.Value;
            return prio2.HasValue && prio2.Value;
        }

        private IEnumerable<Section> _visibleSections;
        public IEnumerable<Section> VisibleSections
        {
            // The getter never returns null; it creates and keeps an empty list the first time it
            // is read.
            get { return _visibleSections ?? (_visibleSections = new List<Section>()); }
            protected set
            {
                if (value == null) return;
                // A null value is ignored, and a sequence equal element by element to the current
                // one is not assigned, so listeners are notified only on real changes.
                if (_visibleSections == null || !value.SequenceEqual(_visibleSections)) SetProperty(ref _visibleSections, value);
            }
        }

        /// <summary>
        /// Fields that the device screens show or edit under these names.
        /// </summary>
        public const Field PROGRAMTYPE = Field.Program;
        public const Field PROGRAMDURATION = Field.Duration;
        public const Field STARTTIMEENDTIME = Field.StartEndTime;
        public const Field ENERGYFEEDBACKAVAL = Field.EnergyWaterEstimated;
        public const Field TUMBLEDRYER_EXTRAS = Field.Options;

        private IEnumerable<Field> _visibleFields;
        public IEnumerable<Field> VisibleFields
        {
            get { return _visibleFields ?? (_visibleFields = new List<Field>()); }
            protected set
            {
                if (value == null) return;
                if (_visibleFields == null || !value.SequenceEqual(_visibleFields)) SetProperty(ref _visibleFields, value);
            }
        }

        private bool _isEditable;
        /// <summary>
        /// Whether the screen takes input at all; demo screens set it to false.
        /// </summary>
        public bool IsEditable
        {
            get { return _isEditable; }
            set { SetProperty(ref _isEditable, value); }
        }

        private IEnumerable<Field> _editableFields;
        public IEnumerable<Field> EditableFields
        {
            get { return _editableFields ?? (_editableFields = new List<Field>()); }
            protected set
            {
                if (value == null) return;
                if (_editableFields == null || !value.SequenceEqual(_editableFields)) SetProperty(ref _editableFields, value);
            }
        }

        public bool HasSection(Section section)
        {
            return VisibleSections.Contains(section);
        }

        public virtual void UpdateFieldVisibilities()
        {
            // Null details give a null value, which the setter ignores, so the previous visible
            // fields remain.
            VisibleFields = DeviceDetails?.GetVisibleFields();
        }

        public void SetDemoVisibility()
        {
            // Writes the backing field directly, bypassing the setter's null and equality checks,
            // to show a fixed set of fields in demo mode.
            _visibleFields = new List<Field>()
            {
                Field.TargetRemainingTime,                
                Field.Duration,
                Field.RestrictionsEnergyForecast,
                Field.RestrictionsWater,
                Field.RestrictionsDuration,
                Field.Program,
                Field.StartEndTime,
                Field.StartEndTime,
                Field.RestrictionsSpinSpeed,
                Field.Status,
                Field.ActualEndTime,
                Field.StartOptions,
                Field.ActualPhase,
                Field.RestrictionsTemperature,
                Field.ProgramInfo,
                Field.ProgramPhaseLongText,
                Field.RestrictionsDrynessLevel
            };
        }

        public virtual void UpdateViewStates()
        {
            // Visibility is updated even when no device or details exist; editability is only
            // recomputed once both are present.
            UpdateFieldVisibilities();
            if (Device == null || DeviceDetails == null) return;

            var editableFields = new List<Field>();

            // ProgramId is read without a null check, while a null StartTime just leaves the start
            // and end time read-only.
            if (DeviceDetails.ProgramId.IsWritable)
            {
                editableFields.Add(Field.Program);
            }

            if (DeviceDetails.StartTime?.IsWritable ?? false)
            {
                editableFields.Add(Field.StartEndTime);
            }

            // Goes through the setter, so an unchanged set of editable fields does not notify the
            // view.
            EditableFields = editableFields;
        }
    }
}
