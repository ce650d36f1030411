/*
 * Supplies a fixed set of devices for demo mode without touching the cloud. The default
 * constructor builds three DemoDevice appliances. Each device is wrapped in a ManagedDevice and
 * held in a BlockingObservableCollection. Observers of the whole list subscribe to its
 * CollectionChanged, and observers of one device subscribe to that device's PropertyChanged.
 * Polling requests are accepted and do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.CloudConnection.Services.Mocks
{
    /// <summary>
    /// A device that does not come from the cloud.
    /// </summary>
    public class MockedDevice : Device
    {
    }

    /// <summary>
    /// A device shown in demo mode.
    /// </summary>
    public class DemoDevice : MockedDevice
    {
        public DemoDevice(string fabricationNumber, DeviceTypeEnum deviceType, string deviceName)
        {
            FabricationNumber = fabricationNumber;
            // For fabrication number 000000000001 the host name is demo-000000000001, so each demo
            // device gets its own host.
            Hostname = "demo-" + fabricationNumber;
            HostType = HostTypeEnum.WIFI;
            DeviceIdentification = new DeviceIdentification
            {
                DeviceType = deviceType,
                DeviceName = deviceName,
                ProtocolVersion = ProtocolVersionEnum.DOP2_HDR
            };
            DeviceState = new DeviceState { Status = StatusEnum.ON };
        }
    }

    /// <summary>
    /// The devices of demo mode, held in memory; nothing is read from the cloud.
    /// </summary>
    public class MockedDeviceRepository : IDeviceRepository
    {
        private readonly BlockingObservableCollection<ManagedDevice> _devices;

        public MockedDeviceRepository()
            : this(new List<Device>
            {
                new DemoDevice("000000000001", DeviceTypeEnum.WashingMachine, "Washing machine"),
                new DemoDevice("000000000002", DeviceTypeEnum.TumbleDryer, "Tumble dryer"),
                new DemoDevice("000000000003", DeviceTypeEnum.Hood, "Hood")
            })
        {
        }

        public MockedDeviceRepository(IEnumerable<Device> devices)
        {
            _devices = new BlockingObservableCollection<ManagedDevice>(devices.Select(d => new ManagedDevice(d)));
        }

        /// <summary>
        /// Returns a new list on each read, so adding to or removing from it does not change the
        /// repository.
        /// </summary>
        public IList<ManagedDevice> ManagedDevices => _devices.ToList();

        public bool PollAllDevicesForUpdates { get; set; }

        /// <summary>
        /// Returns null when no device matches; if identifiers repeat, the first match wins.
        /// </summary>
        public ManagedDevice GetManagedDevice(string identifier) => _devices.FirstOrDefault(d => d.Identifier == identifier);

        public bool HasDevices() => _devices.Count > 0;

        public void RequestsPollingUpdates(string identifier, bool requestsUpdates)
        {
        }

        /// <summary>
        /// Completes at once; there is nothing to fetch.
        /// </summary>
        public Task ForceDeviceUpdateAsync() => Task.FromResult(0);

        public void AddObserver(NotifyObservableCollectionChangedEventHandler<ManagedDevice> collectionChanged)
        {
            _devices.CollectionChanged += collectionChanged;
        }

        public void RemoveObserver(NotifyObservableCollectionChangedEventHandler<ManagedDevice> collectionChanged)
        {
            _devices.CollectionChanged -= collectionChanged;
        }

        /// <summary>
        /// An unknown identifier is ignored, and the handler is not attached.
        /// </summary>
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

        /// <summary>
        /// After Clear, HasDevices is false and GetManagedDevice returns null; the demo devices
        /// come back only with a new repository.
        /// </summary>
        public void Clear()
        {
            _devices.Clear();
        }
    }
}
