/*
 * Keeps a bindable list of per-device item view models in step with the device repository, and
 * drives the demo-mode, login and cloud group-registration requests for the device list screen.
 * ActivatePolling rebuilds Items from the repository's current devices, then subscribes to its
 * collection notifications and turns polling on. DeactivatePolling and Dispose undo both steps.
 * Each repository change is replayed onto Items on the main thread. Each ItemViewModel observes
 * one managed device in the repository and its appliance connection, re-raises their property
 * changes for binding, and derives name, status, progress and remaining-time values from the
 * current device state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Appliances.Services;
using Torrito.Appliances.ViewModels.Helpers;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.Miscellaneous;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.DialogOven;
using Torrito.Core.Appliances.Model.Appliances.T12Oven;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.DomainMapping.Extensions;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Logging;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    /// <summary>
    /// List view model whose Items mirror the repository's ManagedDevices in content and order, as
    /// long as the repository observer added in ActivatePolling stays attached.
    /// </summary>
    public class DeviceListViewModel : ViewModelBase
    {
        private readonly IMainThreadDispatcher _mainThreadDispatcher;
        private readonly IDeviceRepository     _deviceRepository;
        private readonly IAppliancesConnections  _appliancesConnections;
        private readonly ISessionStore         _sessionStore;
        private readonly ITelemetryService     _telemetryService;
        private readonly IDeviceCloudService   _deviceCloudService;
        private readonly IGroupRegisterService _groupRegisterService;
        /// <summary>
        /// Cached cloud group, fetched on the first registration attempt and reused after that; if
        /// the fetch yields null it stays null and is requested again on the next call.
        /// </summary>
        private          ApplianceGroup        _applianceGroup;

        /// <summary>
        /// Re-evaluated on every read, so toggling demo mode changes the title the next time a
        /// binding reads it.
        /// </summary>
        public string Title =>
            GlobalAppContext.Instance.SettingsService.ShowDemoMode
                ? DemoModeTitle
                : NavigationViewModel.DevicesItemName;

        public string SelectedDeviceFabNumber { get; set; }

        /// <summary>
        /// Mirrors the repository flag that ActivatePolling sets, so group registration only runs
        /// while the list is actively polling.
        /// </summary>
        private bool IsPollingAllDevices
        {
            get { return _deviceRepository.PollAllDevicesForUpdates; }
        }

        public string DemoModeLoginButton { get; } = "APP__START_LIST_ENTRY2__INFO".Localize();

        public string DemoModeCancelButton { get; } = "APP__DEMOMODE_BUTTON_QUIT__INFO".Localize();

        /// <summary>
        /// Initializers run once at construction, so a login or logout afterwards is not reflected
        /// here or in IsLoggedIn.
        /// </summary>
        public string DemoModeDescription { get; } = GlobalAppContext.Instance.UserLoggedIn
            ? "APP__DEMOMODE_USER_LOGGED_IN__INFO".Localize()
            : "APP__DEMOMODE_USER_NOT_LOGGED_IN__INFO".Localize();

        public bool IsLoggedIn { get; } = GlobalAppContext.Instance.UserLoggedIn;

        /// <summary>
        /// Public field rather than a property; repository-driven changes to it are applied inside
        /// dispatcher Invoke calls so the bound UI sees them on the main thread.
        /// </summary>
        public BlockingObservableCollection<ItemViewModel> Items =
            new BlockingObservableCollection<ItemViewModel>();

        public DeviceListViewModel(
            IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository,
            IAppliancesConnections appliancesConnections,
            ISessionStore sessionStore,
            ITelemetryService telemetryService,
            IDeviceCloudService deviceCloudService,
            IGroupRegisterService groupRegisterService)
            : base(mainThreadDispatcher)
        {
            // Every dependency is required; any null argument throws ArgumentNullException before
            // the view model can be used.
            _mainThreadDispatcher = mainThreadDispatcher ??
                                    throw new ArgumentNullException(nameof(mainThreadDispatcher));
            _deviceRepository = deviceRepository ?? throw new ArgumentNullException(nameof(deviceRepository));
            _appliancesConnections = appliancesConnections ??
                                     throw new ArgumentNullException(nameof(appliancesConnections));
            _sessionStore = sessionStore ?? throw new ArgumentNullException(nameof(sessionStore));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            _deviceCloudService = deviceCloudService ??
                                  throw new ArgumentNullException(nameof(deviceCloudService));
            _groupRegisterService = groupRegisterService ??
                                    throw new ArgumentNullException(nameof(groupRegisterService));
        }

        public void TrackScreen()
        {
            // The concrete repository type decides which screen name is reported: the mocked
            // repository means demo mode.
            if (_deviceRepository is MockedDeviceRepository)
                _telemetryService.SendScreenView("Demo modus");
            else
                _telemetryService.SendScreenView("Appliances overview");
        }

        public void TrackEventDeviceSelected(Device device)
        {
            // A null device throws; DeviceIdentification is then read without a null check, so it
            // must be set.
            if (device == null) throw new ArgumentNullException(nameof(device));

            _telemetryService.SendEvent(new Dictionary<Telemetry.Model.TelemetryProperty, string>
            {
                {Telemetry.Model.TelemetryProperty.Action, "Device selected"},
                {Telemetry.Model.TelemetryProperty.Category, "Appliances List"},
                {Telemetry.Model.TelemetryProperty.SubCategory, "MobileControl"},
                {Telemetry.Model.TelemetryProperty.Item, "SelectedDevice"},
                {Telemetry.Model.TelemetryProperty.Value, $"{device.DeviceIdentification.DeviceType}"}
            });
        }

        /// <summary>
        /// Polling runs only with a session or in demo mode; otherwise every observer is detached
        /// and the existing items are kept as they are.
        /// </summary>
        public void ActivatePolling()
        {
            if (_sessionStore.SessionExists
                || GlobalAppContext.Instance.SettingsService.ShowDemoMode)
            {
                // Detaching and stopping polling before the rebuild, then reattaching after it,
                // registers the handler once even if this is called repeatedly, and keeps the
                // handler from running while the ManagedDevices snapshot is being copied.
                _deviceRepository.RemoveObserver(_repository_Devices_CollectionChanged);
                _deviceRepository.PollAllDevicesForUpdates = false;
                InitializeItemsFromRepository();
                _deviceRepository.AddObserver(_repository_Devices_CollectionChanged);
                _deviceRepository.PollAllDevicesForUpdates = true;
            }
            else
            {
                // Items stay in the list but stop receiving device and appliance updates until
                // they are observed again.
                foreach (var itemViewModel in Items)
                {
                    itemViewModel.RemoveObserver();
                }

                _deviceRepository.RemoveObserver(_repository_Devices_CollectionChanged);
                _deviceRepository.PollAllDevicesForUpdates = false;
            }
        }

        /// <summary>
        /// Leaves Items in place with their observers removed; a later ActivatePolling clears and
        /// rebuilds them from the repository.
        /// </summary>
        public void DeactivatePolling()
        {
            foreach (var itemViewModel in Items)
                itemViewModel.RemoveObserver();

            _deviceRepository.RemoveObserver(_repository_Devices_CollectionChanged);
            _deviceRepository.PollAllDevicesForUpdates = false;
        }

        public static string DemoModeTitle { get; } = "APP__SETTINGS_LIST5_ENTRY1__INFO".Localize();

        #region private

        /// <summary>
        /// Replays one repository change onto Items. All work happens inside the dispatcher's
        /// Invoke, so the collection is only touched on the main thread.
        /// </summary>
        private void _repository_Devices_CollectionChanged(object sender,
            NotifyObservableCollectionChangedEventArgs<ManagedDevice> e)
        {
            _mainThreadDispatcher.Invoke(() =>
            {
                switch (e.Action)
                {
                    case NotifyObservableCollectionChangedAction.Add:
                        // Items are keyed by fabrication number, which equals the managed device
                        // Identifier. If device "A" is already listed, no new item is created; the
                        // existing one just reattaches its observers, which AddObserver makes
                        // idempotent.
                        if (Items.Count(x => x.FabricationNumber == e.ChangedItem.Identifier) == 0)
                        {
                            var itemViewModel = new ItemViewModel(_mainThreadDispatcher, _appliancesConnections,
                                _deviceRepository, e.ChangedItem);
                            itemViewModel.AddObserver();
                            Items.Add(itemViewModel);
                        }
                        else
                            Items.First(x => x.FabricationNumber == e.ChangedItem.Identifier).AddObserver();

                        break;
                    // Same duplicate rule as Add, but new items are gathered first and appended
                    // with one AddRange, which keeps the bulk insert to a single collection
                    // update.
                    case NotifyObservableCollectionChangedAction.AddAll:
                        var newItems = new List<ItemViewModel>();
                        foreach (var device in e.ChangedItems)
                        {
                            if (Items.Count(x => x.FabricationNumber == device.Identifier) == 0)
                            {
                                var itemViewModel = new ItemViewModel(_mainThreadDispatcher,
                                    _appliancesConnections, _deviceRepository, device);
                                itemViewModel.AddObserver();
                                newItems.Add(itemViewModel);
                            }
                            else
                                Items.First(x => x.FabricationNumber == device.Identifier).AddObserver();
                        }

                        Items.AddRange(newItems);
                        break;
                    // The index is used positionally, so this relies on Items keeping the
                    // repository's order. An index that no longer fits throws inside the try, and
                    // the exception is logged instead of escaping the dispatcher call.
                    case NotifyObservableCollectionChangedAction.Remove:
                        try
                        {
                            var itemViewModel = Items.ElementAt(e.Index);
                            Items.Remove(itemViewModel);
                            itemViewModel.Dispose();
                        }
                        catch (Exception exception)
                        {
                            LogService.Instance.Error(nameof(DeviceListViewModel), $"{exception}");
                        }

                        break;
                    // Moves by position only, with no identity check, so it relies on the same
                    // order match as Remove.
                    case NotifyObservableCollectionChangedAction.Move:
                        Items.Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    case NotifyObservableCollectionChangedAction.MoveAll:
                        // This return leaves only the dispatched lambda. A missing mapping or an
                        // empty list skips the reorder.
                        if (e.FromIndexToIndexMapping == null || Items?.Count == 0) return;
                        Items.MoveAll(e.FromIndexToIndexMapping);
                        break;
                    case NotifyObservableCollectionChangedAction.Replace:
                        // The replacement is appended and then moved to the old index. The old
                        // item is disposed so its observers are detached.
                        var oldItem = Items.ElementAt(e.Index);
                        // Unlike Remove, this branch has no try, so a bad index throws out of the
                        // dispatcher Invoke.
                        Items.Remove(oldItem);
                        oldItem.Dispose();
                        var newItem = new ItemViewModel(_mainThreadDispatcher, _appliancesConnections,
                            _deviceRepository, e.NewItem);
                        newItem.AddObserver();
                        Items.Add(newItem);
                        // With five items and e.Index 2: after the removal there are four, the Add
                        // makes five with the new one at index 4, and the Move takes it from 4
                        // back to 2.
                        Items.Move(Items.Count - 1, e.Index);
                        break;
                }
            });
        }

        /// <summary>
        /// Rebuilds Items from the repository's current devices, attaching observers to each new
        /// item before the whole set is added in one AddRange.
        /// </summary>
        private void InitializeItemsFromRepository()
        {
            _mainThreadDispatcher.Invoke(() =>
            {
                // Clear runs on the main thread together with the refill, so bindings never see a
                // half-built list from another thread.
                Items.Clear();
                var newItems = new List<ItemViewModel>();
                foreach (var managedDevice in _deviceRepository.ManagedDevices)
                {
                    var itemViewModel = new ItemViewModel(_mainThreadDispatcher, _appliancesConnections,
                        _deviceRepository, managedDevice);
                    itemViewModel.AddObserver();
                    newItems.Add(itemViewModel);
                }

                Items.AddRange(newItems);
            });
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Stops polling and detaches the list handler first, then disposes every item, which also
        /// removes each item's own observers.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (null != _deviceRepository)
            {
                _deviceRepository.PollAllDevicesForUpdates = false;
                _deviceRepository.RemoveObserver(_repository_Devices_CollectionChanged);
            }

            DisposeItems();
        }

        private void DisposeItems()
        {
            // After disposal the items are cleared, so later repository callbacks have no stale
            // entries to index into.
            if (null != Items)
            {
                foreach (var item in Items)
                    item?.Dispose();

                Items.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Registers the user's cloud hosts in the shared appliance group. It does nothing unless
        /// the user is logged in and ActivatePolling has turned polling on.
        /// </summary>
        public async Task RegisterAppliancesGroupIfNeccessaryAsync()
        {
            if (GlobalAppContext.Instance.UserLoggedIn
                && IsPollingAllDevices)
            {
                if (_applianceGroup == null)
                    _applianceGroup = await _groupRegisterService.GetOrCreateGroupAsync(1);

                if (_applianceGroup != null)
                {
                    // Fully qualified to pick the cloud data model Host among the imported
                    // namespaces.
                    var hostsForGroupRegistering = new List<Core.Cloud.DataModels.Device.Host>();
                    try
                    {
                        var hosts = await _deviceCloudService.GetHostsAsync();
                        // Selects Wi-Fi appliance, Qivicon and XGW3000 hosts whose group is empty or
                        // differs from this group, so hosts already in the group are not
                        // registered again.
                        hostsForGroupRegistering.AddRange(hosts?
                            .Where(h =>
                                (h.Type.ToPairingHostType() == HostType.Appliance
                                 || h.Type.ToPairingHostType() == HostType.Qivicon
                                 || h.Type.ToPairingHostType() == HostType.XGW3000)
                                && (string.IsNullOrEmpty(h.GroupID)
                                    || !h.GroupID.Equals(_applianceGroup.Id))));

                        // Registration runs one host at a time. A CommunicationException from any
                        // host ends the loop, and the remaining hosts are picked up by a later
                        // call because their GroupID still differs.
                        foreach (var host in hostsForGroupRegistering)
                        {
                            await _groupRegisterService.RegisterApplianceGroupInCloud(host.Hostname,
                                _applianceGroup,
                                host.Type.ToPairingHostType(), 1);
                        }
                    }
                    catch (Core.Cloud.Exceptions.CommunicationException e)
                    {
                        // Only CommunicationException is caught here; any other exception
                        // propagates to the awaiting caller.
                        LogService.Instance.Error(nameof(DeviceListViewModel), $"{e}");
                    }
                }
            }
        }

        /// <summary>
        /// Persists the setting first and then passes the stored value on, so the callback sees
        /// exactly what the settings service now holds.
        /// </summary>
        public void RequestDemoMode(bool demoMode)
        {
            GlobalAppContext.Instance.SettingsService.ShowDemoMode = demoMode;
            GlobalAppContext.Instance.AppCallbackService.RequestShowDemoMode(GlobalAppContext.Instance.SettingsService.ShowDemoMode);
        }

        /// <summary>
        /// Asks the app to start onboarding, passing null as its argument.
        /// </summary>
        public void ShouldLogin()
        {
            GlobalAppContext.Instance.AppCallbackService.RequestOnboarding(null);
        }

        /// <summary>
        /// Bindable wrapper around one ManagedDevice. Every display property is computed from the
        /// current Device on each read, so raising PropertyChanged is enough to refresh the UI.
        /// </summary>
        public class ItemViewModel : ViewModelBase
        {
            private readonly IAppliancesConnections _appliancesConnections;
            private readonly IDeviceRepository     _deviceRepository;
            /// <summary>
            /// Not readonly: it is replaced whenever the repository reports a change, and set to
            /// null on Dispose.
            /// </summary>
            private          ManagedDevice         _managedDevice;

            #region Private

            /// <summary>
            /// Re-fetches the managed device by fabrication number so Device reflects the
            /// repository's current instance, then forwards the same property name so bindings on
            /// this item refresh.
            /// </summary>
            private void _managedDevice_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                _managedDevice = _deviceRepository.GetManagedDevice(FabricationNumber);
                OnPropertyChanged(e.PropertyName);
            }

            /// <summary>
            /// Appliance action changes carry no state here; forwarding the name makes bindings
            /// re-read PossibleDeviceActions and related properties.
            /// </summary>
            private void _applianceAction_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                OnPropertyChanged(e.PropertyName);
            }

            private void _applianceModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                OnPropertyChanged(e.PropertyName);
            }

            #endregion

            #region CTOR

            public ItemViewModel(
                IMainThreadDispatcher mainThreadDispatcher,
                IAppliancesConnections appliancesConnections,
                IDeviceRepository deviceRepository,
                ManagedDevice device)
                : base(mainThreadDispatcher)
            {
                _managedDevice = device;
                _appliancesConnections = appliancesConnections;
                _deviceRepository = deviceRepository;
            }

            #endregion

            #region Support properties

            public Device Device
            {
                get { return _managedDevice?.Device; }
            }

            public string FabricationNumber
            {
                get { return _managedDevice?.Identifier; }
            }

            #endregion

            #region Public properties for binding

            /// <summary>
            /// False when there is no device. Any status except NOT_CONNECTED counts as connected.
            /// </summary>
            public bool DeviceIsConnected
            {
                get
                {
                    return null != Device
                           && Device.DeviceState.Status != StatusEnum.NOT_CONNECTED;
                }
            }

            /// <summary>
            /// Only OFF counts as off, so a NOT_CONNECTED device still reports true here.
            /// </summary>
            public bool DeviceIsOn
            {
                get
                {
                    return null != Device
                           && Device.DeviceState.Status != StatusEnum.OFF;
                }
            }

            /// <summary>
            /// device name
            /// </summary>
            public string DeviceNameText
            {
                get
                {
                    // An empty name falls back to the display string of the device type, so
                    // unnamed appliances still show a label.
                    if (Device == null) return string.Empty;

                    if (string.IsNullOrEmpty(Device.DeviceIdentification.DeviceName))
                        return Device.DeviceIdentification.DeviceType_DisplayString();

                    return Device.DeviceIdentification.DeviceName;
                }
            }

            /// <summary>
            /// device image
            /// </summary>
            public string Image
            {
                get
                {
                    if (Device == null) return string.Empty;

                    return Device.DeviceIdentification.DeviceType_Image();
                }
            }

            /// <summary>
            /// device state
            /// </summary>
            public string StatusText
            {
                get
                {
                    if (Device == null) return string.Empty;

                    // ApplianceModel is passed as well; it is non-null only for dialog ovens.
                    return Device.DeviceState_DisplayString(ApplianceModel);
                }
            }

            public bool HasProgress
            {
                get
                {
                    // && binds tighter than ||, so this is (running with elapsed >= 0 and
                    // remaining > 0) or dialog-oven gourmet progress. A null state makes the
                    // nullable comparisons false.
                    return Device?.DeviceState?.Status == StatusEnum.RUNNING &&
                           Device?.DeviceState?.ElapsedTime.TotalSeconds >= 0 &&
                           Device?.DeviceState?.RemainingTime.TotalSeconds > 0
                           || DialogOvenHasProgress();
                }
            }

            /// <summary>
            /// True only when the appliance model is a T12DialogOvenModel that reports it can show
            /// gourmet progress for this device.
            /// </summary>
            private bool DialogOvenHasProgress()
            {
                var model = ApplianceModel as T12DialogOvenModel;
                return model != null && model.CanShowGourmetProgress(Device);
            }

            /// <summary>
            /// Fraction of work done in the range 0 to 1 when the inputs are consistent. For a
            /// timed program with 600 s elapsed and 1800 s remaining it returns 600 / 2400 = 0.25.
            /// </summary>
            public double Progress
            {
                get
                {
                    // Returns 0 when there is nothing to show, which also guards the unguarded
                    // Device access below.
                    if (!HasProgress) return 0.0d;

                    var elapsedTime = Device.DeviceState.ElapsedTime.TotalSeconds;
                    var remainingTime = Device.DeviceState.RemainingTime.TotalSeconds;

                    // For a dialog oven the ratio is taken from gourmet units rather than time.
                    // With a target of 100 and 40 absorbed, the parts are 40 and 60, which gives
                    // 0.4.
                    if (this.DialogOvenHasProgress())
                    {
                        var model = ApplianceModel as T12DialogOvenModel;
                        elapsedTime = model.DialogOvenGourmentUnitsAbsorbed.Value;
                        remainingTime = model.DialogOvenGourmentUnitsTarget.Value - model.DialogOvenGourmentUnitsAbsorbed.Value;
                    }

                    // The floor keeps the division finite when both parts are zero; for example 0
                    // elapsed and 0 remaining gives 0 / 1e-7 = 0.
                    var denominatorDiv0 = Math.Max(elapsedTime + remainingTime, 1e-7f);

                    return elapsedTime / denominatorDiv0;
                }
            }

            /// <summary>
            /// Shown for a running program with time left, or for a programmed end; these are the
            /// same two cases RemainingTimeValue and RemainingTimeTitle handle.
            /// </summary>
            public bool ShowRemainingTime
            {
                get
                {
                    return Device?.DeviceState?.Status == StatusEnum.RUNNING &&
                           Device?.DeviceState?.RemainingTime.TotalSeconds > 0
                           || Device?.DeviceState?.Status == StatusEnum.END_PROGRAMMED;
                }
            }

            public string RemainingTimeValue
            {
                get
                {
                    if (Device?.DeviceState?.Status == StatusEnum.RUNNING &&
                        Device?.DeviceState?.RemainingTime.TotalSeconds > 0)
                    {
                        // Turns the remaining time into a clock time of day: at 14:30 with 1:45
                        // left it shows "16:15". The hh format takes the hours part of the
                        // TimeSpan, so 23:00 plus 2:00 gives 1 day 01:00 and shows "01:00".
                        return DateTime.Now.TimeOfDay.Add(Device.DeviceState.RemainingTime).ToString(@"hh\:mm");
                    }

                    // For a programmed end the value slot holds the localized label and the title
                    // slot holds the time, the opposite of the running case.
                    if (Device?.DeviceState?.Status == StatusEnum.END_PROGRAMMED) return "APP__TEMPCONTROL_MINUTEMINDER_END".Localize();

                    return string.Empty;
                }
            }

            /// <summary>
            /// Caption paired with RemainingTimeValue. While running it is the localized end label;
            /// for a programmed end it is the end time formatted as hh:mm.
            /// </summary>
            public string RemainingTimeTitle
            {
                get
                {
                    if (Device?.DeviceState?.Status == StatusEnum.RUNNING &&
                        Device?.DeviceState?.RemainingTime.TotalSeconds > 0)
                        return "APP__TEMPCONTROL_MINUTEMINDER_END".Localize();

                    if (Device?.DeviceState?.Status == StatusEnum.END_PROGRAMMED)
                        return Device?.DeviceState?.EndTime().ToString(@"hh\:mm");

                    return string.Empty;
                }
            }

            /// <summary>
            /// Calls the connection layer through PossibleDeviceActions on every read, since the
            /// list is not cached.
            /// </summary>
            public bool HasDeviceActions => PossibleDeviceActions?.Any() == true;

            /// <summary>
            /// A missing fabrication number yields a fresh empty list, so callers never get null
            /// from this branch.
            /// </summary>
            public List<ApplianceAction> PossibleDeviceActions => string.IsNullOrEmpty(Device?.FabricationNumber)
                ? new List<ApplianceAction>()
                : _appliancesConnections.GetActiveActions(Device?.FabricationNumber);

            /// <summary>
            /// Only the DialogOven subtype has a model here; every other device gets null, which
            /// makes the dialog-oven progress checks false.
            /// </summary>
            public ApplianceModel ApplianceModel => Device?.DeviceIdentification.DeviceSubType ==
                                                    DeviceSubTypeEnum.DialogOven
                ? _appliancesConnections.GetApplianceModel<T12DialogOvenModel>(Device?.FabricationNumber)
                : null;

            #endregion

            /// <summary>
            /// Device must be set because its identification is read without a null check.
            /// Eco-protocol dishwashers get an AutoOffMinute parameter with a null value; all other
            /// devices get no parameter dictionary.
            /// </summary>
            public async Task StartDeviceActionAsync(ApplianceAction applianceAction)
            {
                if (Device.DeviceIdentification.DeviceType == DeviceTypeEnum.Dishwasher
                    && Device.DeviceIdentification.ProtocolVersion == ProtocolVersionEnum.Eco)
                {
                    await _appliancesConnections.ExecuteActionAsync(Device?.FabricationNumber, applianceAction,
                        new Dictionary<ParameterName, object>
                        {
                            {ParameterName.AutoOffMinute, null}
                        });
                    // Setting ready-for-autostart on such a dishwasher is followed by a
                    // SetAutoStartTime action with null day, hour and minute parameters, sent 250
                    // ms later.
                    if (applianceAction.ApplianceActionType == ApplianceActionType.SetReadyForAutoStart)
                    {
                        await Task.Delay(250);
                        var applianceAction2 = new ApplianceAction
                        {
                            ApplianceActionType = ApplianceActionType.SetAutoStartTime
                        };
                        await _appliancesConnections.ExecuteActionAsync(Device?.FabricationNumber, applianceAction2,
                            new Dictionary<ParameterName, object>
                            {
                                {ParameterName.DayOfWeek, null},
                                {ParameterName.AutoStartHour, null},
                                {ParameterName.AutoStartMinute, null}
                            });
                    }
                }
                else
                {
                    await _appliancesConnections.ExecuteActionAsync(Device?.FabricationNumber, applianceAction, null);
                }
            }

            /// <summary>
            /// Removing first makes repeated calls safe: the list handler calls this for items that
            /// already exist, and without the removal each call would add a second subscription.
            /// </summary>
            public void AddObserver()
            {
                RemoveObserver();
                // Without a fabrication number there is nothing to key the subscriptions on, so
                // the item stays unobserved.
                if (string.IsNullOrWhiteSpace(FabricationNumber))
                    return;

                // The repository subscription is made outside the try, so it stays in place even
                // if the appliance subscriptions below fail.
                _deviceRepository?.AddObserver(FabricationNumber, _managedDevice_PropertyChanged);

                try
                {
                    var appliancePropertyChanges = Device?.DeviceIdentification?.DeviceType.GetPossibleDeviceListActions();
                    _appliancesConnections.Observe(Device?.FabricationNumber, _applianceAction_PropertyChanged, (List<AppliancePropertyType>)null, appliancePropertyChanges);
                    // Reads _managedDevice.Device directly rather than the null-safe Device
                    // property; the extra model subscription feeds gourmet progress for dialog
                    // ovens.
                    if (DeviceSubTypeEnum.DialogOven == this._managedDevice.Device.DeviceIdentification.DeviceSubType)
                    {
                        _appliancesConnections.Observe<T12DialogOvenModel>(Device?.FabricationNumber, _applianceModel_PropertyChanged);
                    }
                }
                catch (Exception exception)
                {
                    // Failures are logged with the type name and message only and are not
                    // rethrown, so one device cannot break list updates.
                    LogService.Instance.Error(GetType().FullName, "CTOR - " + exception.Message);
                }
            }

            /// <summary>
            /// Removes all three handlers, including the model handler, which is only attached for
            /// dialog ovens.
            /// </summary>
            public void RemoveObserver()
            {
                if (string.IsNullOrWhiteSpace(FabricationNumber))
                    return;

                _appliancesConnections?.RemoveObserver(FabricationNumber, _applianceAction_PropertyChanged);
                _appliancesConnections?.RemoveObserver(FabricationNumber, _applianceModel_PropertyChanged);
                _deviceRepository?.RemoveObserver(FabricationNumber, _managedDevice_PropertyChanged);
            }

            /// <summary>
            /// RemoveObserver runs before the device is cleared because it needs FabricationNumber,
            /// which is read from _managedDevice.
            /// </summary>
            public override void Dispose()
            {
                base.Dispose();
                RemoveObserver();
                if (null != _managedDevice)
                    this._managedDevice = null;
            }
        }
    }
}
