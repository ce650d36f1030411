using System;

namespace Torrito.Core.Cloud.Exceptions
{
    /// <summary>
    /// The cloud refused a request or answered with something that could not be used.
    /// </summary>
    public class CloudException : CommunicationException
    {
        public CloudException(string message) : base(message)
        {
        }

        public CloudException(Exception innerException) : base(innerException)
        {
            LocalizedMessage = (innerException as Torrito.Core.Exceptions.BaseException)?.LocalizedMessage;
        }
    }
}
