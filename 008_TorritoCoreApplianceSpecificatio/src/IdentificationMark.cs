/*
 * Holds a device type, a protocol version and a list of software ids.
 */
using System.Collections.Generic;

using Torrito.Core.Model.Enums;

namespace Torrito.Core.ApplianceSpecification
{
    public class IdentificationMark
    {
        public DeviceTypeEnum DeviceTypeEnum { get; set; }
        public ProtocolVersionEnum ProtocolVersionEnum { get; set; }
        public List<int> SoftwareIds { get; set; }
    }
}
