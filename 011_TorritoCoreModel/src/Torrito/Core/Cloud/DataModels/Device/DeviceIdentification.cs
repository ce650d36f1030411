/*
 * Groups the values that identify a connected appliance: type and subtype, display name, the
 * device and XKM labels, protocol version, and support levels for the app, functions and XKM.
 */
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Cloud.DataModels.Device
{
    public class DeviceIdentification
    {
        public DeviceTypeEnum DeviceType { get; set; }

        public DeviceSubTypeEnum DeviceSubType { get; set; }

        public string DeviceName { get; set; }

        public DeviceIdentificationLabel DeviceIdentificationLabel { get; set; }

        public AppSupportEnum AppSupport { get; set; }

        public FunctionSupportEnum FunctionSupport { get; set; }

        public XKMSupportEnum XKMSupport { get; set; }

        public ProtocolVersionEnum ProtocolVersion { get; set; }

        public XKMIdentificationLabel XKMIdentificationLabel { get; set; }
    }
}
