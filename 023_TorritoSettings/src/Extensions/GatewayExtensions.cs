/*
 * Builds a gateway's display title from its type and from how many devices it carries. Each
 * private property localizes its resource key on every read, so the text follows the current
 * language. GetName picks one of these texts and formats the device count into it where the text
 * takes one.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.GatewayUpdate;
using System.Linq;
using System.Diagnostics;

namespace Torrito.Settings.Extensions
{
    public static class GatewayExtensions
    {
        private static string _gatewayWithOneDevice
        {
            get
            {
                return ("APP__GATEWAY_SETTINGS_GATEWAY_WITH_ONE_DEVICE").Localize();
            }
        }

        private static string _gateway
        {
            get
            {
                return ("APP__SETTINGS_GATEWAY_NAV_TITLE_LABEL1__INFO").Localize();
            }
        }

        private static string _gatewayWithMultipleDevices
        {
            get
            {
                return ("APP__GATEWAY_SETTINGS_GATEWAY_WITH_MULTIPLE_DEVICES").Localize();
            }
        }
        private static string _qiviconWithMultipleDevices
        {
            get
            {
                return ("APP__DEVICE_SCANNER_GATEWAY_QIVICON_MULTIPLE_DEVICES_TITLE__INFO").Localize();
            }
        }

        private static string _qiviconWithSingleDevice
        {
            get
            {
                return ("APP__DEVICE_SCANNER_GATEWAY_QIVICON_SINGLE_DEVICE_TITLE__INFO").Localize();
            }
        }

        private static string _qiviconWithNoDevice
        {
            get
            {
                return ("APP__DEVICE_SCANNER_GATEWAY_QIVICON_NO_DEVICES_TITLE__INFO").Localize();
            }
        }
        
        /// <summary>
        /// Throws NullReferenceException on a null gateway. count is an int? that is null when
        /// Devices is null, and every comparison with null is false, so a null list falls into each
        /// case's last branch or into none.
        /// </summary>
        public static string GetName(this Gateway gateway)
        {
            var result = string.Empty;

            var count = gateway.Devices?.Count;

            switch (gateway.Type)
            {
                case GatewayType.WifiXKM:
                    {
                        // Only counts above one are formatted in: 3 devices give the
                        // multiple-devices text with 3, while 0, 1 or a null list all give the
                        // one-device text.
                        result = count > 1 ? string.Format(_gatewayWithMultipleDevices, count) : _gatewayWithOneDevice;
                        break;
                    }
                case GatewayType.Homeconnect:
                    {
                        // One device names the gateway after that device; a count of 0 or a null
                        // list reaches Debugger.Break and returns the empty string.
                        if (count == 1)
                        {
                            var device = gateway.Devices.FirstOrDefault();
                            result = device.GetName() ?? device.DeviceIdentification?.DeviceType.ToString();
                        }
                        else if (count > 1)
                        {
                            result = string.Format(_gatewayWithMultipleDevices, count);
                        }
                        else
                        {
                            Debugger.Break();
                        }
                        break;
                    }
                case GatewayType.Qivicon:

                    {
                        // No branch matches a null count, so a Qivicon gateway without a device
                        // list gets the empty string; no count is formatted into these texts.
                        if (count == 0)
                        {
                            result = _qiviconWithNoDevice;
                        }
                        else if (count == 1)
                        {
                            result = _qiviconWithSingleDevice;
                        }
                        else if (count > 1)
                        {
                            result = _qiviconWithMultipleDevices;
                        }
                        break;
                    }
                default:
                    {
                        result = _gateway;
                        break;
                    }
            }
            return result;
        }
    }    
}
