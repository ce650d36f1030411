/*
 * Keeps an observable list of managed devices in step with the cloud and runs a background loop
 * that rereads it. One read replaces the device data of known entries, adds new ones and drops
 * missing ones under a semaphore, so the polling loop and direct calls never interleave. Polling
 * runs while the all-devices flag is set or any identifier has asked for it; UpdatePolling starts
 * or cancels the single loop whenever either changes. Observers attach either to the list or to
 * one managed device's property changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.CloudConnection.Services;
using Torrito.Logging;

namespace Torrito.Core.Cloud.Repositories
{
    /// <summary>
    /// Reads the user's devices from the cloud. While polling is on (for all devices, or because a
    /// single device asked for it) they are read again every <see cref="PollingInterval"/>.
    /// </summary>
    public class DeviceRepository : IDeviceRepository
    {
        private readonly IRestClient _restClient;
        private readonly BlockingObservableCollection<ManagedDevice> _devices = new BlockingObservableCollection<ManagedDevice>();
        private readonly HashSet<string> _pollingRequests = new HashSet<string>();
        /// <summary>
        /// One permit, so at most one device read runs at a time.
        /// </summary>
        private readonly SemaphoreSlim _updateLock = new SemaphoreSlim(1, 1);
        private bool _pollAllDevices;
        /// <summary>
        /// Set while a loop is wanted; cancelling it stops that loop.
        /// </summary>
        private CancellationTokenSource _polling;

        public DeviceRepository(IRestClient restClient, TimeSpan? pollingInterval = null)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            // Five seconds unless a value is given.
            PollingInterval = pollingInterval ?? TimeSpan.FromSeconds(5);
        }

        public TimeSpan PollingInterval { get; }

        /// <summary>
        /// A copy, so callers can enumerate it while polling changes the list.
        /// </summary>
        public IList<ManagedDevice> ManagedDevices => _devices.ToList();

        public bool PollAllDevicesForUpdates
        {
            get => _pollAllDevices;
            set
            {
                _pollAllDevices = value;
                UpdatePolling();
            }
        }

        public ManagedDevice GetManagedDevice(string identifier) => _devices.FirstOrDefault(d => d.Identifier == identifier);

        public bool HasDevices() => _devices.Count > 0;

        public void RequestsPollingUpdates(string identifier, bool requestsUpdates)
        {
            lock (_pollingRequests)
            {
                // A set, so asking twice for one identifier counts once and a single release ends
                // it.
                if (requestsUpdates)
                    _pollingRequests.Add(identifier);
                else
                    _pollingRequests.Remove(identifier);
            }
            UpdatePolling();
        }

        /// <summary>
        /// Reads all devices once: new ones are added, gone ones removed and the others get the
        /// device just read.
        /// </summary>
        public async Task ForceDeviceUpdateAsync()
        {
            await _updateLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var response = await _restClient.GetAsync(CloudResources.Devices).ConfigureAwait(false);
                var devices = response.ReadAs<List<DeviceDto>>(CloudResources.Devices)?.Select(d => d.ToModel()).ToList() ?? new List<Device>();

                // Matched by comparing each entry's Identifier with the fabrication numbers just
                // read; ToList takes a snapshot first so removing does not disturb the
                // enumeration.
                foreach (var gone in _devices.Where(m => devices.All(d => d.FabricationNumber != m.Identifier)).ToList())
                {
                    _devices.Remove(gone);
                }
                var added = new List<ManagedDevice>();
                foreach (var device in devices)
                {
                    // The lookup runs against the list as it was before this read, so two entries
                    // with the same fabrication number in one answer both get added.
                    var managed = GetManagedDevice(device.FabricationNumber);
                    if (managed == null)
                        added.Add(new ManagedDevice(device));
                    else
                        managed.Device = device;
                }
                if (added.Count > 0)
                {
                    _devices.AddRange(added);
                }
            }
            finally
            {
                _updateLock.Release();
            }
        }

        public void AddObserver(NotifyObservableCollectionChangedEventHandler<ManagedDevice> collectionChanged)
        {
            _devices.CollectionChanged += collectionChanged;
        }

        public void RemoveObserver(NotifyObservableCollectionChangedEventHandler<ManagedDevice> collectionChanged)
        {
            _devices.CollectionChanged -= collectionChanged;
        }

        public void AddObserver(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            var managed = GetManagedDevice(identifier);
            if (managed != null)
                managed.PropertyChanged += propertyChanged;
        }

        public void RemoveObserver(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            var managed = GetManagedDevice(identifier);
            if (managed != null)
                managed.PropertyChanged -= propertyChanged;
        }

        public void Clear()
        {
            // Setting this stops polling only if no identifier still asks, hence the requests are
            // cleared and UpdatePolling is called again before the devices go.
            PollAllDevicesForUpdates = false;
            lock (_pollingRequests)
            {
                _pollingRequests.Clear();
            }
            UpdatePolling();
            _devices.Clear();
        }

        private void UpdatePolling()
        {
            bool wanted;
            lock (_pollingRequests)
            {
                wanted = _pollAllDevices || _pollingRequests.Count > 0;
            }
            // The token is captured before Task.Run so the loop keeps its own token after _polling
            // is cleared or replaced.
            if (wanted && _polling == null)
            {
                _polling = new CancellationTokenSource();
                var token = _polling.Token;
                Task.Run(() => PollAsync(token));
            }
            else if (!wanted && _polling != null)
            {
                _polling.Cancel();
                _polling = null;
            }
        }

        private async Task PollAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    await ForceDeviceUpdateAsync().ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    // A failed read is logged and the loop goes on after the usual wait.
                    LogService.Instance.Error(nameof(DeviceRepository), $"Polling the devices failed: {e.Message}");
                }
                try
                {
                    await Task.Delay(PollingInterval, token).ConfigureAwait(false);
                }
                catch (TaskCanceledException)
                {
                    // A cancel during the wait ends the loop; a cancel during a read ends it at
                    // the next wait, since Task.Delay with a cancelled token throws at once.
                    return;
                }
            }
        }
    }
}
