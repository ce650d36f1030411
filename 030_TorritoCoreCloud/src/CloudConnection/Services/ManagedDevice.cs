using System.ComponentModel;
using Torrito.Core.Cloud.DataModels.Device;

namespace Torrito.Core.CloudConnection.Services
{
    /// <summary>
    /// A device held by the repository. Setting a new <see cref="Device"/> tells the observers.
    /// </summary>
    public class ManagedDevice : INotifyPropertyChanged
    {
        private Device _device;

        public ManagedDevice(Device device)
        {
            _device = device;
            Identifier = device?.FabricationNumber;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Identifier { get; }

        public Device Device
        {
            get => _device;
            set
            {
                _device = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Device)));
            }
        }
    }
}
