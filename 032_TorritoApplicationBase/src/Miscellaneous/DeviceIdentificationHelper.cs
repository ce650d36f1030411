using System;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.Enums;

namespace Torrito.Application.Base.Miscellaneous
{
    public static class DeviceIdentificationHelper
    {
        /// <summary>
        /// The localized name of the device type with this code; a code that names no type gives
        /// an empty text.
        /// </summary>
        public static string DeviceType_DisplayString(int deviceType)
        {
            if (!Enum.IsDefined(typeof(DeviceTypeEnum), deviceType))
            {
                return string.Empty;
            }

            return ("APP__DEVICE_TYPE_" + ((DeviceTypeEnum)deviceType).ToString().ToUpperInvariant() + "__INFO").Localize();
        }
    }
}
