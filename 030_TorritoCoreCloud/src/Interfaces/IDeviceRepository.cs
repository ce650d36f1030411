using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.CloudConnection.Services;

namespace Torrito.Core.Cloud.Interfaces
{
    /// <summary>
    /// Holds the user's devices as the cloud reports them and keeps them up to date.
    /// </summary>
    public interface IDeviceRepository
    {
        IList<ManagedDevice> ManagedDevices { get; }

        /// <summary>
        /// While true, every device is read from the cloud again at a fixed interval.
        /// </summary>
        bool PollAllDevicesForUpdates { get; set; }

        ManagedDevice GetManagedDevice(string identifier);

        bool HasDevices();

        /// <summary>
        /// A single device asks to be read again at a fixed interval while no full polling runs.
        /// </summary>
        void RequestsPollingUpdates(string identifier, bool requestsUpdates);

        Task ForceDeviceUpdateAsync();

        void AddObserver(NotifyObservableCollectionChangedEventHandler<ManagedDevice> collectionChanged);

        void RemoveObserver(NotifyObservableCollectionChangedEventHandler<ManagedDevice> collectionChanged);

        void AddObserver(string identifier, PropertyChangedEventHandler propertyChanged);

        void RemoveObserver(string identifier, PropertyChangedEventHandler propertyChanged);

        void Clear();
    }
}
