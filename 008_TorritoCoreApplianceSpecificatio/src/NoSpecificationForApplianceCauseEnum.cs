/*
 * Reasons why no specification could be chosen for an appliance, numbered 0 to 4 in declaration
 * order.
 */
using Torrito.Core.Events;

namespace Torrito.Core.ApplianceSpecification
{
    public enum NoSpecificationForApplianceCauseEnum
    {
        MissingDeviceIdentification,
        MissingDeviceType,
        MissingSoftwareVersion,
        NotDefinedDeviceType,
        MismatchedSoftwareVersion
    }
}
