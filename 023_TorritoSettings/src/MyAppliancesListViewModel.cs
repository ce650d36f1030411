/*
 * Lists the user's appliances as row view models that mirror the device repository, and pairs each
 * row with its push notification configuration. ActivatePolling fills the rows, subscribes to
 * repository changes and switches polling on, then fetches push configurations without awaiting
 * them; DeactivatePolling undoes the subscription and the flag. Repository change events are
 * replayed onto Devices by index on the main thread, so Devices keeps the repository's order,
 * which GetDeviceAt relies on. Push fetch failures are reported through PushConfigurationError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Push;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Push;
using Torrito.Core.TaskExtension;
using Torrito.Logging;
using Torrito.Settings.ViewModels.Base;

namespace Torrito.Settings
{
    public class MyAppliancesListViewModel : ApplianceListBaseViewModel
    {
        /// <summary>
        /// Raised on the main thread with a message text when fetching push configurations fails.
        /// </summary>
        public EventHandler<string> PushConfigurationError;

        /// <summary>
        /// After a successful fetch, holds one entry per row in row order: the cloud's entry for
        /// that fabrication number, or a new default one.
        /// </summary>
        public List<PushConfigurationDevice> PushConfigurations { get; } = new List<PushConfigurationDevice>();

        #region Items

        /// <summary>
        /// Wraps one ManagedDevice; each property reads through to the live device, so the row
        /// shows current values without being rebuilt.
        /// </summary>
        public class ItemViewModel :
            ApplianceItemBaseViewModel
        {
            public override Device MyAppliance
            {
                get
                {
                    return _managedDevice.Device;
                }
            }

            public override string DeviceTypeText
            {
                get
                {
                    // Falls back to the type display string when the name is empty, and returns
                    // null when any link in the chain is null.
                    var deviceName = _managedDevice?.Device?.DeviceIdentification?.DeviceName;
                    return !string.IsNullOrEmpty(deviceName)
                        ? deviceName
                        : _managedDevice?.Device?.DeviceIdentification?.DeviceType_DisplayString();
                }
            }

            public override string FabricationNumber
            {
                get
                {
                    return _managedDevice?.Device?.FabricationNumber;
                }
            }

            public override string Hostname
            {
                get
                {
                    return _managedDevice?.Device?.Hostname;
                }
            }

            public override HostTypeEnum HostType
            {
                get
                {
                    // A missing device gives the enum's default value instead of null.
                    return _managedDevice?.Device?.HostType ?? default(HostTypeEnum);
                }
            }

            private readonly ManagedDevice _managedDevice;

            public ItemViewModel(IMainThreadDispatcher mainThreadDispatcher, ManagedDevice device)
                : base(mainThreadDispatcher)
            {
                _managedDevice = device;
            }
        }

        #endregion

        #region Members

        private readonly IDeviceRepository _deviceRepository;
        private readonly IPushNotificationConfigurationService _pushNotificationConfigurationService;

        #endregion

        #region Constructors

        public MyAppliancesListViewModel(IDeviceRepository deviceRepository,
            IPushNotificationConfigurationService pushNotificationConfigurationService,
            IMainThreadDispatcher mainThreadDispatcher) : base (mainThreadDispatcher)
        {
            _deviceRepository = deviceRepository;
            _pushNotificationConfigurationService = pushNotificationConfigurationService;
        }

        #endregion

        #region Public

        #region Polling

        public void ActivatePolling()
        {
            InitializeItemsFromRepository();

            // The polling flag marks the subscription as active, so a second call only refreshes
            // the rows and does not add the observer twice.
            if (_deviceRepository.PollAllDevicesForUpdates) return;

            _deviceRepository.AddObserver(Repository_Devices_CollectionChanged);
            _deviceRepository.PollAllDevicesForUpdates = true;

            // The task is not awaited, so this method returns before the fetch ends; exceptions
            // are caught inside the fetch method.
            GetAppliancePushConfigurationsAsync().ConfigureAwait(true);
        }

        public void DeactivatePolling()
        {
            // Skipped when polling is already off, so the observer is removed only once per
            // activation.
            if (!_deviceRepository.PollAllDevicesForUpdates) return;

            _deviceRepository.PollAllDevicesForUpdates = false;

            _deviceRepository.RemoveObserver(Repository_Devices_CollectionChanged);
        }

        #endregion

        #endregion

        #region Cloud

        private async Task GetAppliancePushConfigurationsAsync()
        {
            var pushConfigurationDevice = new List<PushConfigurationDevice>();
            try
            {
                pushConfigurationDevice = await _pushNotificationConfigurationService.GetPushConfiguration();

                // Cleared only once the fetch has returned, so the list is rebuilt from the
                // current rows.
                PushConfigurations.Clear();
                foreach (var item in Devices)
                {
                    var pushConfiguration = new PushConfigurationDevice(item.MyAppliance.FabricationNumber);
                    // Matched by fabrication number; the first cloud entry wins, and a null cloud
                    // list leaves every row with a default entry. E.g. rows A and B with a cloud
                    // entry only for B give [default A, cloud B].
                    var push = pushConfigurationDevice?.FirstOrDefault(d => d.FabricationNumber == pushConfiguration.FabricationNumber);
                    if (push != null)
                    {
                        PushConfigurations.Add(push);
                    }
                    else
                    {
                        PushConfigurations.Add(pushConfiguration);
                    }
                    
                }
                OnPropertyChanged(nameof(PushConfigurations));
            }
            catch (CloudException ce)
            {
                // On a cloud error each row gets a default entry, and the localized error text is
                // reported.
                foreach (var device in Devices)
                {
                    var pushConfig = new PushConfigurationDevice(device.MyAppliance.FabricationNumber);
                    PushConfigurations.Add(pushConfig);
                }

                MainThreadDispatcher.Invoke(() => 
                {
                    PushConfigurationError?.Invoke(this, ce.LocalizedMessage);
                });
            }
            catch (Exception ce)
            {
                MainThreadDispatcher.Invoke(() =>
                {
                    // Reports the inner exception's message when there is one, else the
                    // exception's own message.
                    PushConfigurationError?.Invoke(this, ce.InnerException?.Message ?? ce.Message);
                });
            }
        }

        #endregion

        #region Utilities

        private void InitializeItemsFromRepository()
        {
            // Runs on the main thread and rebuilds every row in repository order, so later
            // index-based change events line up with Devices.
            MainThreadDispatcher.Invoke(() => 
            {
                Devices.Clear();

                foreach (var device in _deviceRepository.ManagedDevices)
                {
                    Devices.Add(new ItemViewModel(MainThreadDispatcher, device));
                }
            });
        }

        /// <summary>
        /// Replays each repository change onto Devices at the same indices, on the main thread;
        /// actions not listed are ignored.
        /// </summary>
        private void Repository_Devices_CollectionChanged(object sender, NotifyObservableCollectionChangedEventArgs<ManagedDevice> e)
        {
            MainThreadDispatcher.Invoke(() =>
            {
                switch (e.Action)
                {
                    case NotifyObservableCollectionChangedAction.Add:
                        Devices.Insert(e.Index, new ItemViewModel(MainThreadDispatcher, e.ChangedItem));
                        break;
                    // Appliances added at once (the repository's first load among them) rebuild the
                    // rows, and the push configurations are read again for them.
                    case NotifyObservableCollectionChangedAction.AddAll:
                        InitializeItemsFromRepository();
                        GetAppliancePushConfigurationsAsync().ConfigureAwait(true);
                        break;
                    case NotifyObservableCollectionChangedAction.Remove:
                        Devices.RemoveAt(e.Index);
                        break;
                    case NotifyObservableCollectionChangedAction.Replace:
                        // Replace builds a new row instead of updating the old one, so the row
                        // bound to the old device is dropped.
                        Devices[e.Index] = new ItemViewModel(MainThreadDispatcher, e.NewItem);
                        break;
                    case NotifyObservableCollectionChangedAction.Move:
                        Devices.Move(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    case NotifyObservableCollectionChangedAction.Batched:
                        // Moves run one after another in the order the mapping enumerates its
                        // keys, each on the list as left by the previous move; e.g. {0→2} moves
                        // row 0 to index 2, and rows 1 and 2 shift down to 0 and 1.
                        if (e.FromIndexToIndexMapping == null) break;
                        foreach (var from in e.FromIndexToIndexMapping.Keys)
                        {
                            var to = e.FromIndexToIndexMapping[from];
                            Devices.Move(from, to);
                        }
                        break;
                    case NotifyObservableCollectionChangedAction.Reset:
                        InitializeItemsFromRepository();
                        break;
                }
            });
        }

        #endregion
        public Device GetDeviceAt(int index)
        {
            // Copies the repository's devices to an array on each call and indexes it, so an index
            // out of range throws IndexOutOfRangeException.
            return _deviceRepository.ManagedDevices.ToArray()[index].Device;
        }
    }
}
