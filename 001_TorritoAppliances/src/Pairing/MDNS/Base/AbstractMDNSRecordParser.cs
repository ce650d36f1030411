/*
 * Turns one discovered mDNS service into an MDNSRecordTorrito. Subclasses supply the raw host
 * name, model name, address, port and TXT values through the abstract members.
 * TryToParseMDNSRecord reads those values and parses the device type, subtype and connection state
 * from TXT keys. It then derives the host type from the cleaned model name and device type, and
 * the update flag from the connection state and host type.
 */
using System;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Extensions;

namespace Torrito.Appliances.Pairing.MDNS.Base
{
    public abstract class AbstractMDNSRecordParser
    {
        private const string ParameterDeviceTypeKey = "devicetype";
        private const string ParameterSubTypeKey = "subtype";
        private const string ParameterGroupKey = "group";
        private const string ParameterPathKey = "path";
        private const string ParameterConKey = "con";

        private const string HostTypeXGW3000 = "XGW3000";
        private const string HostTypeQivicon = "Qivicon";
        private const string HostTypeWiFiXKM = "WiFi/XKM";

        private const string TorritoPrefix = "Torrito";

        /// <summary>
        /// A null from HostName, IPAddress or Port makes the parse fail.
        /// </summary>
        protected abstract string HostName();
        protected abstract string ApplianceModelName();
        protected abstract string IPAddress();
        protected abstract int? Port();
        protected abstract string GetStringFromTxtRecord(string key);

        /// <summary>
        /// Returns false with a null record when the host name, address or port is null; group ID
        /// and path may be null and are stored as given.
        /// </summary>
        public bool TryToParseMDNSRecord(out MDNSRecordTorrito mdnsRecord)
        {
            var hostName = HostName();
            // Removes the prefix and every space from the name before the host type is inferred,
            // so a name like "Torrito XGW3000" becomes "XGW3000".
            var modelName = ApplianceModelName().Replace(TorritoPrefix, string.Empty).Replace(" ", string.Empty);
            var ipAddress = IPAddress();
            var port = Port();

            if(hostName == null || ipAddress == null || port == null)
            {
                mdnsRecord = null;
                return false;
            }

            var deviceType = ParseDeviceType();
            var deviceSubType = ParseDeviceSubType();
            var connectionState = ParseConnectionState();
            var groupId = GetStringFromTxtRecord(ParameterGroupKey);
            var path = GetStringFromTxtRecord(ParameterPathKey);

            // The host type has to be known before the update flag, because InferNeedsUpdate
            // depends on it.
            var hostType = InferHostType(modelName, deviceType);
            var needsUpdate = InferNeedsUpdate(connectionState, hostType);

            mdnsRecord = new MDNSRecordTorrito(hostName, modelName, deviceType, deviceSubType, groupId, ipAddress, port.Value, path, hostType, connectionState, needsUpdate);
            return true;
        }

        /// <summary>
        /// A connection state that is absent, unparseable or undefined always means an update is
        /// needed. XGW3000 and Qivicon hosts also need one when their raw devicetype TXT value is
        /// exactly "0".
        /// </summary>
        private bool InferNeedsUpdate(ApplianceToCloudConnectionState connectionState, HostType hostType)
        {
            if(connectionState == ApplianceToCloudConnectionState.Undefined)
            {
                return true;
            }

            if((hostType == HostType.XGW3000 || hostType == HostType.Qivicon) && GetStringFromTxtRecord(ParameterDeviceTypeKey) == "0")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Model name markers are checked first, with a case-sensitive match, so a model name
        /// containing "XGW3000" gives XGW3000 even when the device type is recognized. Only when no
        /// marker matches does a recognized device type give Appliance.
        /// </summary>
        private HostType InferHostType(string modelName, DeviceTypeEnum deviceType)
        {
            if(modelName.Contains(HostTypeXGW3000))
            {
                return HostType.XGW3000;
            }

            if(modelName.Contains(HostTypeQivicon))
            {
                return HostType.Qivicon;
            }

            if(modelName.Contains(HostTypeWiFiXKM))
            {
                return HostType.WiFiXKM;
            }

            if(deviceType != DeviceTypeEnum.UnrecognizedDevice)
            {
                return HostType.Appliance;
            }

            return HostType.Unrecognized;
        }

        private ApplianceToCloudConnectionState ParseConnectionState()
        {
            // Enum.TryParse also accepts numeric strings that name no member, such as "99", so
            // IsDefined rejects those. A null or unparseable value falls through to Undefined.
            if(Enum.TryParse(GetStringFromTxtRecord(ParameterConKey), out ApplianceToCloudConnectionState result))
            {
                if(Enum.IsDefined(typeof(ApplianceToCloudConnectionState), result))
                {
                    return result;
                }
            }

            return ApplianceToCloudConnectionState.Undefined;
        }

        private DeviceTypeEnum ParseDeviceType()
        {
            return DeviceTypeEnumExtension.Parse(GetStringFromTxtRecord(ParameterDeviceTypeKey));
        }

        private DeviceSubTypeEnum ParseDeviceSubType()
        {
            return DeviceSubTypeEnumExtension.Parse(GetStringFromTxtRecord(ParameterSubTypeKey));
        }
    }
}
