/*
 * Chooses a device's display name: its stored name when non-empty, otherwise its type's display
 * string, and an empty string when the device or its identification is null.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.DataModels.Device;

namespace Torrito.Settings.Extensions
{
    public static class DeviceExtensions
    {
        public static string GetName(this Device device)
        {
            if (device?.DeviceIdentification == null)
            {
                return string.Empty;
            };

            return string.IsNullOrEmpty(device.DeviceIdentification.DeviceName) ?
                device.DeviceIdentification.DeviceType_DisplayString() :
                device.DeviceIdentification.DeviceName;
        }
    }      
    
}
