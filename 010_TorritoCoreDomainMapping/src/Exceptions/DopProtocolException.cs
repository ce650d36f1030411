using System;

namespace Torrito.Core.DomainMapping.Exceptions
{
    /// <summary>
    /// DOPProtocolException.
    /// </summary>
    public class DopProtocolException : ProtocolException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DopProtocolException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public DopProtocolException(string message)
            : base(ExcStr + ": " + message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DopProtocolException"/> class.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Inner exception.</param>
        public DopProtocolException(string message, Exception innerException)
            : base(ExcStr + ":" + message + " InnerExceptionMessage: " + innerException.Message, innerException)
        {
        }

        /// <summary>
        /// Used as a message prefix; the single-argument constructor adds ": " with a space, the
        /// inner-exception one adds ":" with none and also appends innerException.Message, which
        /// throws if innerException is null.
        /// </summary>
        private const string ExcStr = "DopProtocol";
    }
}
