using System;
using Torrito.Core.Cloud.Exceptions;

namespace Torrito.Core.CloudConnection.REST.Exceptions
{
    /// <summary>
    /// A request got no answer: the network is down, the address cannot be reached or it timed out.
    /// </summary>
    public class NetworkCommunicationException : CommunicationException
    {
        public NetworkCommunicationException(string resource, Exception innerException)
            : base(innerException, $"No answer from {resource}: {innerException?.Message}")
        {
            LocalizedMessage = innerException?.Message;
        }
    }
}
