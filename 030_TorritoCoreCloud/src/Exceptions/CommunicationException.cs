/*
 * Both constructors pass the same "Communication" domain to BaseException.
 */
using System;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Cloud.Exceptions
{
    /// <summary>
    /// A talk with the cloud or an appliance failed.
    /// </summary>
    public class CommunicationException : BaseException
    {
        private const string CommunicationDomain = "Communication";

        public CommunicationException(string message) : base(CommunicationDomain, message)
        {
        }

        /// <summary>
        /// With no message given, the inner exception's message is used, and it is null when both
        /// are null.
        /// </summary>
        public CommunicationException(Exception innerException, string message = null)
            : base(CommunicationDomain, innerException, message ?? innerException?.Message)
        {
        }
    }
}
