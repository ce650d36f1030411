using System;

using Torrito.Core.Exceptions;

namespace Torrito.Core.ApplianceSpecification
{
    /// <summary>
    /// This exception is thrown when the app spec can't be parsed.
    /// </summary>
    public class AppSpecFailedException : BaseException
    {
        /// <summary>
        /// Domain tag passed to the base exception for both constructors, so every instance of this
        /// type reports under the same domain.
        /// </summary>
        private const string ExceptionDomain = "DeviceSpecification";

        public AppSpecFailedException(String message)
            : base(ExceptionDomain, message)
        {
        }

        /// <summary>
        /// The message is optional here; when null, the base exception receives null alongside the
        /// inner exception.
        /// </summary>
        public AppSpecFailedException(Exception innerException, String message = null)
            : base(ExceptionDomain, innerException, message)
        {
        }
        
    }
}
