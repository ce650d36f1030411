/*
 * Exception whose message both constructors prefix with the word Protocol and a colon.
 */
namespace Torrito.Core.DomainMapping.Exceptions
{
    public class ProtocolException : System.Exception
    {
        private const string ExcStr = "Protocol";
        public ProtocolException(string message)
            : base(ExcStr+": " +message) { }

        /// <summary>
        /// innerException must be non-null, since its Message is read and appended.
        /// </summary>
        public ProtocolException(string message, System.Exception innerException)
            : base(ExcStr+":"+ message + "\n InnerExceptionMessage: " + innerException.Message, innerException)
        { }
    }
}
