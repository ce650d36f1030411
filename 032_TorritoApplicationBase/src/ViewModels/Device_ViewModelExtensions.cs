using Torrito.Application.Base.Miscellaneous;
using Torrito.Core.Cloud.DataModels.Device;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// Texts the screens show for a device.
    /// </summary>
    public static class Device_ViewModelExtensions
    {
        /// <summary>
        /// The localized name of the device's type, or an empty text when it has no identification.
        /// </summary>
        public static string DeviceType_DisplayString(this DeviceIdentification deviceIdentification)
        {
            return deviceIdentification == null ? string.Empty : DeviceIdentificationHelper.DeviceType_DisplayString((int)deviceIdentification.DeviceType);
        }
    }
}
