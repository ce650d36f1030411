/*
 * Converts a deserialized identification mark into the IdentificationMark model. It copies the
 * software ids into an int list, then casts each ordinal to its enum. Any ordinal that is not a
 * defined enum value becomes int.MaxValue and is logged.
 */
using Torrito.Core.Model.Enums;
using Torrito.Core.Extensions;
using Torrito.Logging;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    /// <summary>
    /// Extension for the ID Mark DTO to be toppled to the client's model.
    /// </summary>
    public static class IdentificationMarkDtoExtension
    {
        public static IdentificationMark ToModel(this IdentificationMarkDto dto)
        {
            IdentificationMark m = new IdentificationMark
            {
                SoftwareIds = new System.Collections.Generic.List<int>()
            };
            // Each item is taken as a uint.
            foreach (uint x in dto.SoftwareIds.Items)
            {
                int i;
                // The round trip through a string drops values above int.MaxValue, with no log.
                // For example, 5 becomes 5, while 3000000000 fails the parse and is skipped.
                if (int.TryParse(x.ToString(), out i))
                {
                    m.SoftwareIds.Add(i);
                }
            }
            // The cast itself accepts any integer, so the defined-value check on the next line is
            // what rejects bad ordinals.
            m.DeviceTypeEnum = (DeviceTypeEnum)(dto.TorritoDeviceType.Ordinal);
            if (!(EnumExtension.IsValidEnum<DeviceTypeEnum>(m.DeviceTypeEnum)))
            {
                // int.MaxValue marks "unknown". An undefined ordinal such as 99 ends up as this
                // value, and the raw number goes to the log.
                m.DeviceTypeEnum = (DeviceTypeEnum)int.MaxValue;//unkown value due to wrong json value
                LogService.Instance.Log("IdentificationMarkDtoExtension", string.Format("{0} is not an underlying value of the DeviceTypeEnum.", dto.TorritoDeviceType.Ordinal));
            }
            // Same handling as the device type, applied independently, so one bad ordinal does not
            // affect the other.
            m.ProtocolVersionEnum = (ProtocolVersionEnum)(dto.ProtocolVersion.Ordinal);
            if(!(EnumExtension.IsValidEnum<ProtocolVersionEnum>(m.ProtocolVersionEnum)))
            {
                m.ProtocolVersionEnum = (ProtocolVersionEnum)int.MaxValue;//unkown value due to wrong json value
                LogService.Instance.Log("IdentificationMarkDtoExtension", string.Format("{0} is not an underlying value of the ProtocolVersionEnum.", dto.ProtocolVersion.Ordinal));
            }
            return m;
        }
    }
}
