/*
 * An exception raised when no specification exists for an appliance, using its own exception
 * domain.
 */
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Exceptions;

namespace Torrito.Core.ApplianceSpecification
{
    public class NoSpecificationForApplianceException : BaseException
    {
        private const string ExceptionDomain = "NoSpecificationForApplianceException";

        public NoSpecificationForApplianceException(string message)
            : base(ExceptionDomain, message)
        {
        }

        /// <summary>
        /// The message is the cause name, a colon and the device's fabrication number.
        /// </summary>
        public NoSpecificationForApplianceException(NoSpecificationForApplianceCauseEnum cause, Device device)
            : base(ExceptionDomain, $"{cause}:{device.FabricationNumber}")
        {
        }
    }
}
