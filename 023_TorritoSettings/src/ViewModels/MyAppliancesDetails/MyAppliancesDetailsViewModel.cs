/*
 * Drives the settings screen for one appliance, generic over the device-details type that its
 * cloud connection returns. LoadDataAsync forces a repository update, looks up the managed device
 * by fabrication number and registers for polling. It then fills MyAppliance, Connection and
 * DeviceDetails through ManagedDeviceUpdated, and finally CreateSettings builds Content from five
 * overridable section builders. The notification toggles built here route through
 * PushToggleChanged, which checks permission and sends both toggle values to the push
 * configuration service. Load, delete and push failures are reported through the events, while a
 * missing fabrication number is thrown as an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Client.TestIds;
using Torrito.Core;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.REST.Push;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;
using Torrito.Core.ObjectModel;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Push;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Telemetry;

namespace Torrito.Settings.ViewModels.MyAppliancesDetails
{
    /// <summary>
    ///     MyAppliancesDetails view model
    /// </summary>
    public class MyAppliancesDetailsViewModel<TDeviceDetails> : ViewModelBase where TDeviceDetails : Core.Model.Devices.DeviceDetails, new()
    {
        #region Fields

        /// <summary>
        /// Stored by LoadDataAsync and read later by CreateSettings, which passes it to every
        /// section builder, where it decides PrefersFullSpan on each cell.
        /// </summary>
        private bool _useMultiColumn;
        private readonly IDeviceRepository _deviceRepository;
        private readonly IDeviceCloudService _deviceCloudService;
        private readonly IConnectivity _connectivity;
        private readonly IPushNotificationConfigurationService _pushNotificationConfigurationService;
        private readonly ITelemetryService _telemetryService;
        private readonly IRestClient _restClient;

        /// <summary>
        /// Set by LoadDataAsync from the repository; its Identifier keys polling registration and
        /// the lookup in ManagedDeviceUpdated, which reads it without a null check, so it must be
        /// assigned before that method runs.
        /// </summary>
        private ManagedDevice _managedDevice;
        private StatusEnum? _deviceStatus;
        private Core.Cloud.DataModels.Device.Device _myAppliance;
        private TDeviceDetails _deviceDetails;
        private PushConfigurationDevice _devicePushConfiguration;

        /// <summary>
        /// Both toggles are kept so HandlePushToggleChangedAsync can read their current values
        /// together or reset them; each call to CreateNotificationSection replaces both instances.
        /// </summary>
        private MenuItemToggleViewModel _statusToggleViewModel;
        private MenuItemToggleViewModel _faultToggleViewModel;

        #endregion

        #region Events

        /// <summary>
        ///     Occurs after the appliance is successfully deleted.
        /// </summary>
        public event EventHandler ApplianceSuccessfullyDeleted;

        /// <summary>
        ///     Occurs after delete appliance failed.
        /// </summary>
        public event EventHandler<string> ApplianceDeleteFailed;

        /// <summary>
        ///     Occurs when appliance data retrival failed.
        /// </summary>
        public event EventHandler<string> ApplianceDataRetrivalFailed;

        /// <summary>
        ///     Occurs when appliance push configuration has failed.
        /// </summary>
        public event EventHandler<string> AppliancePushConfigurationFailed;

        #endregion

        #region Properties

        /// <summary>
        ///     <see cref="DomainMapping.CloudDeviceConnection"/>
        /// </summary>
        protected CloudDeviceConnection Connection { get; private set; }

        /// <summary>
        /// General Category Title
        /// </summary>
        public string GeneralCategoryTitle => "APP__CM7_SETTINGS_GENERAL__INFO".Localize();

        /// <summary>
        /// Power Title
        /// </summary>
        public string PowerTitle => "APP__CM7_SETTINGS_POWER__INFO".Localize();

        /// <summary>
        /// Power Subtitle
        /// </summary>
        public string PowerSubtitle => "APP__APPLIANCE_OFF_HINT__INFO".Localize();

        /// <summary>
        /// Cupheating Title
        /// </summary>
        public string CupheatingTitle => "APP__CM7_SETTINGS_CUPHEATING__INFO".Localize();

        /// <summary>
        /// Lock Title
        /// </summary>
        public string LockTitle => "APP__CM7_SETTINGS_MODE_4__INFO".Localize();

        /// <summary>
        /// Timer Category Title
        /// </summary>
        public string TimerCategoryTitle => "APP__CM7_SETTINGS_TIMERS__INFO".Localize();

        /// <summary>
        /// OnOff Timer Title
        /// </summary>
        public string OnOffTimerTitle => "APP__CM7_SETTINGS_TIMER_ON_OFF__INFO".Localize();

        /// <summary>
        /// Descaling TimerTitle
        /// </summary>
        public string DescalingTimerTitle => "APP__CM7_SETTINGS_TIMER_DESCALING__INFO timer".Localize();

        /// <summary>
        /// Descaling Timer Subtitle
        /// </summary>
        public string DescalingTimerSubtitle => "APP__CM7__SETTINGS_TIMER_DESCALING_INFOTEXT__INFO".Localize();

        /// <summary>
        /// Mode Category Title
        /// </summary>
        public string ModeCategoryTitle => "APP__CM7_SETTINGS_SECTION_MODES__INFO".Localize();

        /// <summary>
        /// Eco Mode Title
        /// </summary>
        public string EcoModeTitle => "APP__CM7_SETTINGS_MODE_1__INFO".Localize();

        /// <summary>
        /// Expert Mode Title
        /// </summary>
        public string ExpertModeTitle => "APP__CM7_SETTINGS_MODE_2__INFO".Localize();

        /// <summary>
        /// Expert Mode Subtitle
        /// </summary>
        public string ExpertModeSubtitle => "%ExpertMode Subtitle".Localize();

        /// <summary>
        /// More Category Title
        /// </summary>
        public string MoreCategoryTitle => "APP__CM7_SETTINGS_MORE__INFO".Localize();

        /// <summary>
        ///     NotificationsCategoryTitle
        /// </summary>
        public string NotificationsCategoryTitle => "APP__APPLIANCES_DEVICENAME_LIST1_HEADING__INFO".Localize();

        /// <summary>
        ///     StatusTitle
        /// </summary>
        public string StatusTitle => "APP__APPLIANCES_DEVICENAME_LIST1_ENTRY1__INFO".Localize();

        /// <summary>
        ///     FaultTitle
        /// </summary>
        public string FaultTitle => "APP__APPLIANCES_DEVICENAME_LIST1_ENTRY2__INFO".Localize();

        /// <summary>
        ///     SettingsHeadLineTitle
        /// </summary>
        public string SettingsHeadLineTitle => "APP__APPLIANCES_MENU_LABEL3_ANDROID__INFO".Localize();

        /// <summary>
        ///     NetworkSettingsTitle
        /// </summary>
        public string NetworkSettingsTitle => "APP__CM7_SETTINGS_NETWORK__INFO".Localize();

        /// <summary>
        ///     InformationHeadLineTitle
        /// </summary>
        public string InformationHeadLineTitle => "APP__CM7_SETTINGS_INFORMATION__INFO".Localize();

        /// <summary>
        ///     ChangeApplianceNameTitle
        /// </summary>
        public string ChangeApplianceNameTitle => "APP__APPLIANCE_SETTINGS_SECTIONHEADER_APPLIANCE_NAME__INFO".Localize();

        /// <summary>
        ///     RemoteAccessTitle
        /// </summary>
        public string RemoteAccessTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1__INFO".Localize();

        /// <summary>
        ///     TypeTitle
        /// </summary>
        public string TypeTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY3__INFO".Localize();

        /// <summary>
        ///     SerialNumberTitle
        /// </summary>
        public string SerialNumberTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY4__INFO".Localize();

        /// <summary>
        ///     MaterialNumberTitle
        /// </summary>
        public string MaterialNumberTitle => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY5__INFO".Localize();

        /// <summary>
        ///     DeleteButtonTitle
        /// </summary>
        public string DeleteButtonTitle => "APP__APPLIANCES_DEVICENAME_BUTTON_LABEL__INFO".Localize();

        /// <summary>
        ///     StartupLockTitle
        /// </summary>
        public string StartupLockTitle => "APP__CM7_HEADLINE_APPLIANCELOCK__INFO".Localize();

        /// <summary>
        ///     AlertMessageTitle
        /// </summary>
        public string AlertMessageTitle => "APP__REMOVE_APPLIANCE_ALERT_TITLE__INFO".Localize();

        /// <summary>
        ///     AlertMessageSubtitle
        /// </summary>
        public string AlertMessageSubtitle => "APP__REMOVE_APPLIANCE_ALERT_DESCRIPTION__INFO".Localize(DeviceNameValue);

        /// <summary>
        ///     OkButtonTitle
        /// </summary>
        public string OkButtonTitle => "APP__REMOVE_APPLIANCE_ALERT_BUTTON_LABEL1__INFO".Localize();

        /// <summary>
        ///     RemoteAccessConnected
        /// </summary>
        public string RemoteAccessConnected => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE1__INFO".Localize();

        /// <summary>
        ///     RemoteAccessNotConnected
        /// </summary>
        public string RemoteAccessNotConnected => "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE2__INFO".Localize();

        /// <summary>
        ///     RemoteAccessError
        /// </summary>
        public string RemoteAccessError => "APP__APPLIANCES_DEVICENAME_PLACEHOLDER_MATERIALNUMBER__INFO".Localize();

        /// <summary>
        ///     MyApplianceName model
        /// </summary>
        public Core.Cloud.DataModels.Device.Device MyAppliance
        {
            get { return _myAppliance; }
            set { SetProperty(ref _myAppliance, value); }
        }

        public TDeviceDetails DeviceDetails
        {
            get { return _deviceDetails; }
            set { SetProperty(ref _deviceDetails, value); }
        }

        /// <summary>
        /// Supplies the fallback fabrication number for LoadDataAsync and the initial toggle
        /// values; while it is null CreateSettings leaves Content empty.
        /// </summary>
        public PushConfigurationDevice DevicePushConfiguration
        {
            get { return _devicePushConfiguration; }
            set { SetProperty(ref _devicePushConfiguration, value); }
        }

        /// <summary>
        /// False whenever MyAppliance is null; CreateMoreSection uses it to decide whether the
        /// network cell is shown.
        /// </summary>
        public bool IsWifiEnabledDevice =>
            MyAppliance is not null &&
            MyAppliance.HostType == HostTypeEnum.WIFI;

        public string HostName => MyAppliance?.Hostname;

        /// <summary>
        /// Uses the user-given device name when it is non-empty, otherwise the device type's
        /// display string, so an appliance with no name still gets a label in AlertMessageSubtitle;
        /// with no appliance both branches yield null.
        /// </summary>
        public string DeviceNameValue => !string.IsNullOrEmpty(MyAppliance?.DeviceIdentification?.DeviceName)
            ? MyAppliance?.DeviceIdentification?.DeviceName
            : MyAppliance?.DeviceIdentification?.DeviceType_DisplayString();

        /// <summary>
        /// Ordered list of (group title, cells) filled only by CreateSettings; while it has any
        /// entry, LoadDataAsync returns without reloading.
        /// </summary>
        public List<(string GroupName, List<BaseMenuItemViewModel> Items)> Content { get; set; } = new();

        #endregion // Properties

        #region Constructor

        /// <summary>Initializes a new instance of the <see cref="MyAppliancesDetailsViewModel{TDeviceDetails}"/> class.</summary>
        public MyAppliancesDetailsViewModel(
            IDeviceRepository deviceRepository,
            IDeviceCloudService deviceCloudService,
            IPushNotificationConfigurationService pushNotificationConfigurationService,
            IConnectivity connectivity,
            ITelemetryService telemetryService,
            IRestClient restClient) : base(null)
        {
            // Every dependency is required; a null argument throws ArgumentNullException before
            // any state is set.
            _deviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));
            _deviceCloudService = deviceCloudService ?? throw new ArgumentNullException(nameof(deviceCloudService));
            _pushNotificationConfigurationService = pushNotificationConfigurationService ?? throw new ArgumentNullException(nameof(pushNotificationConfigurationService));
            _connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));

            Content = new List<(string GroupName, List<BaseMenuItemViewModel> Items)>();
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Track this screen
        /// </summary>
        public void TrackScreen()
        {
            // String interpolation turns a null appliance or type into an empty string, so without
            // loaded data the screen is reported as "Settings ()".
            _telemetryService.SendScreenView($"Settings ({MyAppliance?.DeviceIdentification?.DeviceType})");
        }
        /// <summary>
        /// Gets appliance data async
        /// </summary>
        public async Task LoadDataAsync(bool useMultiColumn, string fabricationNumber = null)
        {
            // Stored before the guard, so even a call that returns early updates the layout flag
            // used by the next CreateSettings.
            this._useMultiColumn = useMultiColumn;
            // A second load happens only after Content is empty again and no load is in progress;
            // otherwise the call is a no-op and CreateSettings is not run.
            if (Content.Any() ||
                IsDataLoading)
            {
                return;
            }

            // The parameter wins over DevicePushConfiguration.FabricationNumber; when both are
            // null or blank the ArgumentException is thrown outside the try, so it reaches the
            // caller instead of the failure event and no loading flags change.
            fabricationNumber = fabricationNumber ?? DevicePushConfiguration?.FabricationNumber;
            if (string.IsNullOrWhiteSpace(fabricationNumber))
            {
                throw new ArgumentException("you have to define a fabricationNumber by the property DevicePushConfiguration or by the parameter fabricationNumber");
            }
            try
            {
                IsDataLoaded = false;
                IsDataLoading = true;

                // The forced repository update is awaited before GetManagedDevice, so the lookup
                // runs only after that update has completed.
                _deviceRepository.PollAllDevicesForUpdates = true;
                await _deviceRepository.ForceDeviceUpdateAsync();
                _managedDevice = _deviceRepository.GetManagedDevice(fabricationNumber);
                // The observer is registered before the first ManagedDeviceUpdated call, so
                // changes arriving during the initial fetch also trigger a refresh.
                ActivatePolling();
                await ManagedDeviceUpdated();
                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (Torrito.Core.Exceptions.BaseException exception)
            {
                // Core BaseException failures report their localized message, and any other
                // exception reports its plain Message; the specific catch must stay first or the
                // general one would take everything. A device the repository does not return
                // surfaces here too, because ManagedDeviceUpdated dereferences it.
                IsDataLoaded = false;
                IsDataLoading = false;
                ApplianceDataRetrivalFailed?.Invoke(this, exception?.LocalizedMessage);
            }
            catch (Exception exception)
            {
                IsDataLoaded = false;
                IsDataLoading = false;
                ApplianceDataRetrivalFailed?.Invoke(this, exception?.Message);
            }
            finally
            {
                // Runs after success and failure alike; after a failed load MyAppliance is usually
                // still null, so CreateSettings clears Content and raises the change notification.
                CreateSettings();
            }
        }

        public async Task DeleteAppliance(string fabricationNumber)
        {
            // Offline, no cloud call is made; instead the no-network event carries a retry
            // delegate that calls DeleteAppliance again with the same fabrication number, and the
            // screen navigates back when the dialog is confirmed.
            if (!_connectivity.NetworkConnectionAvailable)
            {
                TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments
                {
                    RetryLoadingDataMethod = () => DeleteAppliance(fabricationNumber),
                    NavigateBack = NavigateBackModeEnum.NavigateBackOnOk
                });
                return;
            }

            try
            {
                // ApplianceSuccessfullyDeleted fires only after the cloud delete completes;
                // BaseException failures raise ApplianceDeleteFailed, and any other exception type
                // propagates to the caller.
                await _deviceCloudService.DeleteDeviceAsync(fabricationNumber);
                ApplianceSuccessfullyDeleted?.Invoke(this, EventArgs.Empty);
            }
            catch (Torrito.Core.Exceptions.BaseException exception)
            {
                ApplianceDeleteFailed?.Invoke(this, exception?.LocalizedMessage);
            }
        }

        /// <summary>
        /// Sets the push configuration async
        /// <param name="isStatusEnabled">status should be enabled</param>
        /// <param name="isFaultEnabled">fault should be enabled</param>
        /// </summary>
        public async Task SetPushConfiguration(bool isStatusEnabled, bool isFaultEnabled)
        {
            try
            {
                // Requires MyAppliance to be loaded; a null appliance throws here and is reported
                // through the general catch below.
                await _pushNotificationConfigurationService.PutPushConfigurationForDevice(MyAppliance.FabricationNumber, isStatusEnabled, isFaultEnabled);
            }
            catch (CloudException exception)
            {
                // A CloudException reports its localized message, falling back to Message when
                // that is null.
                AppliancePushConfigurationFailed?.Invoke(this, exception?.LocalizedMessage ?? exception.Message);
            }
            catch (Exception exception)
            {
                // Other exceptions prefer the inner exception's message, for example a wrapped
                // transport error, and otherwise use the outer Message.
                AppliancePushConfigurationFailed?.Invoke(this, exception.InnerException?.Message ?? exception.Message);
            }
        }

        protected virtual void CreateSettings()
        {
            // Without both the appliance and its push configuration there is nothing to show, so
            // any previous sections are removed. On the other path sections are appended to the
            // existing list without clearing it first.
            if (MyAppliance is null || DevicePushConfiguration is null)
            {
                Content.Clear();
                OnPropertyChanged(nameof(Content));
                return;
            }

            // All five builders run in this fixed order, which is also the display order. With the
            // base builders the general, timer and mode lists are empty, so Content ends up
            // holding only the notification and more sections.
            var generalSection = CreateGeneralSection(_useMultiColumn);
            var timerSection = CreateTimerSection(_useMultiColumn);
            var modeSection = CreateModesSection(_useMultiColumn);
            var notificationSection = CreateNotificationSection(_useMultiColumn);
            var moreSection = CreateMoreSection(_useMultiColumn);

            // A section whose list is null or empty is left out, so a subclass hides a whole group
            // by returning no cells.
            if (generalSection.Item2?.Any() == true)
            {
                Content.Add(generalSection);
            }
            if (timerSection.Item2?.Any() == true)
            {
                Content.Add(timerSection);
            }
            if (modeSection.Item2?.Any() == true)
            {
                Content.Add(modeSection);
            }
            if (notificationSection.Item2?.Any() == true)
            {
                Content.Add(notificationSection);
            }
            if (moreSection.Item2?.Any() == true)
            {
                Content.Add(moreSection);
            }

            OnPropertyChanged(nameof(Content));
        }

        /// <summary>
        /// Creates the general setting section
        /// </summary>
        protected virtual (string title, List<BaseMenuItemViewModel> entries) CreateGeneralSection(bool useMultiColumns = false)
        {
            // Returns an empty list by default, which CreateSettings skips; subclasses override
            // this to add cells under the general title.
            var section = (GeneralCategoryTitle, new List<BaseMenuItemViewModel>());
            return section;
        }

        /// <summary>
        /// Creates the timer setting section 
        /// </summary>
        protected virtual (string title, List<BaseMenuItemViewModel> entries) CreateTimerSection(bool useMultiColumns = false)
        {
            // Empty by default, so the timer group is omitted unless an override adds cells.
            var section = (TimerCategoryTitle, new List<BaseMenuItemViewModel>());
            return section;
        }

        /// <summary>
        ///  Creates the mode setting section 
        /// </summary>
        protected virtual (string title, List<BaseMenuItemViewModel> entries) CreateModesSection(bool useMultiColumns = false)
        {
            // Empty by default, so the modes group is omitted unless an override adds cells.
            var section = (ModeCategoryTitle, new List<BaseMenuItemViewModel>());
            return section;
        }

        /// <summary>
        ///  Creates the notification section 
        /// </summary>
        protected virtual (string GroupName, List<BaseMenuItemViewModel>) CreateNotificationSection(bool useMultiColumns = false)
        {
            var section = (NotificationsCategoryTitle, new List<BaseMenuItemViewModel>());

            // Initial value comes from the stored push configuration. Both toggles share
            // PushToggleChanged, and with useMultiColumns false PrefersFullSpan is true, so the
            // cell spans the full width.
            _statusToggleViewModel = new MenuItemToggleViewModel
            {
                Title = StatusTitle,
                Value = DevicePushConfiguration.HasInformationPushMessageEnabled,
                ToggleCommand = new RelayCommand<bool>(PushToggleChanged),
                AccessibilityIdentifier = TestIds.SettingsMyAppliancesDetailsStatusNameCell,
                PreferredColumn = 0, // send this cell to the left column in case of multi column
                PrefersFullSpan = !useMultiColumns
            };

            section.Item2.Add(_statusToggleViewModel);

            // Mirrors the status toggle but reflects the error push setting; since both toggles
            // use the same handler, a change to either one sends both values.
            _faultToggleViewModel = new MenuItemToggleViewModel
            {
                Title = FaultTitle,
                Value = DevicePushConfiguration.HasErrorPushMessageEnabled,
                ToggleCommand = new RelayCommand<bool>(PushToggleChanged),
                AccessibilityIdentifier = TestIds.SettingsMyAppliancesDetailsFaultNameCell,
                PreferredColumn = 0, // send this cell to the left column in case of multi column
                PrefersFullSpan = !useMultiColumns
            };

            section.Item2.Add(_faultToggleViewModel);

            return section;
        }

        /// <summary>
        ///  Creates the more section 
        /// </summary>
        protected virtual (string GroupName, List<BaseMenuItemViewModel>) CreateMoreSection(bool useMultiColumns = false)
        {
            // Holds one or two cells: the network cell only for WiFi-hosted appliances, and the
            // information cell always, so this section is never empty and always appears in
            // Content.
            var section = (MoreCategoryTitle, new List<BaseMenuItemViewModel>());

            if (IsWifiEnabledDevice)
            {
                section.Item2.Add(new MenuItemDescriptionViewModel
                {
                    Title = NetworkSettingsTitle,
                    SettingItem = SettingItem.NetworkInformation,
                    AccessibilityIdentifier = TestIds.SettingsMyAppliancesDetailsNetworkCell,
                    PreferredColumn = 1, // send this cell to the right column in case of multi column
                    PrefersFullSpan = !useMultiColumns
                });
            }

            section.Item2.Add(new MenuItemDescriptionViewModel
            {
                Title = InformationHeadLineTitle,
                SettingItem = SettingItem.DeviceDetailInformation,
                AccessibilityIdentifier = TestIds.SettingsMyAppliancesDetailsInformationCell,
                PreferredColumn = 1, // send this cell to the right column in case of multi column
                PrefersFullSpan = !useMultiColumns
            });

            return section;
        }

        #region polling

        private void PushToggleChanged(bool isOn)
        {
            // The toggled value isOn is not used; the handler reads both toggle view models
            // instead. The async work is started without awaiting, and a faulted task is reported
            // through AppliancePushConfigurationFailed with the aggregate exception's message,
            // breaking into an attached debugger first.
            HandlePushToggleChangedAsync().ContinueWith(task =>
            {
                if (task.Exception != null)
                {
                    if (Debugger.IsAttached) { Debugger.Break(); }
                    this.AppliancePushConfigurationFailed?.Invoke(this, task.Exception.Message);
                }
            });
        }

        private async Task HandlePushToggleChangedAsync()
        {
            // With permission, both current toggle values go out in one request. Without it, both
            // toggles are switched off locally and nothing is sent.
            if (await _pushNotificationConfigurationService.CheckForPermissionAsync())
            {
                await this.SetPushConfiguration(
                    _statusToggleViewModel.Value,
                    _faultToggleViewModel.Value);
            }
            else
            {
                _statusToggleViewModel.Value = false;
                _faultToggleViewModel.Value = false;
            }
        }

        public void ActivatePolling()
        {
            // Any existing registration for the same identifier is removed first, so repeated
            // calls leave a single observer and polling request.
            DeactivatePolling();
            // With no managed device or a blank identifier nothing is registered, and no
            // property-change refreshes will arrive.
            if (!string.IsNullOrWhiteSpace(_managedDevice?.Identifier))
            {
                _deviceRepository.RequestsPollingUpdates(_managedDevice.Identifier, true);
                _deviceRepository.AddObserver(_managedDevice.Identifier, ManagedDevice_PropertyChanged);
            }
        }

        public void DeactivatePolling()
        {
            // Undoes exactly what ActivatePolling registered; with no device or a blank identifier
            // it does nothing.
            if (!string.IsNullOrWhiteSpace(_managedDevice?.Identifier))
            {
                _deviceRepository.RequestsPollingUpdates(_managedDevice.Identifier, false);
                _deviceRepository.RemoveObserver(_managedDevice.Identifier, ManagedDevice_PropertyChanged);
            }
        }

        protected virtual async Task ManagedDeviceUpdated()
        {
            // Re-reads the managed device from the repository on every call and builds a new
            // Connection from it, so Connection always matches the latest device object.
            _managedDevice = _deviceRepository.GetManagedDevice(_managedDevice.Identifier);
            MyAppliance = _managedDevice.Device;
            Connection = CloudDeviceConnectionFactory.GetNewConnection(_restClient, _managedDevice?.Device);
            try
            {
                // ConfigureAwait(false) means the DeviceDetails setter and its change notification
                // may run off the original synchronization context. A NotImplementedException
                // leaves DeviceDetails at the type's default, null for a class, and any other
                // exception propagates to the caller.
                DeviceDetails = await Connection.GetExtendedDetailsAsync<TDeviceDetails>().ConfigureAwait(false);
            }
            catch (NotImplementedException)
            {
                // it is okay that GetExtendedDetailsAsync is not implemented
                DeviceDetails = default(TDeviceDetails);
            }
        }

        protected virtual void ManagedDevice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each repository change starts a refresh without awaiting it. The continuation runs
            // only on successful completion and does nothing, so a faulted refresh is neither
            // reported nor retried here. Content is not rebuilt by this path, only MyAppliance,
            // Connection and DeviceDetails change.
            ManagedDeviceUpdated().ContinueWith(t =>
            {
                // It is save to ignore an exception here because this is called async and if it fails we just retry
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        #endregion

        #endregion // Methods

    }
}
