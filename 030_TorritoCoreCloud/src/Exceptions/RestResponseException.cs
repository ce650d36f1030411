using System.Net;

namespace Torrito.Core.Cloud.Exceptions
{
    /// <summary>
    /// The cloud answered a request with a status other than success; the answer's body is kept
    /// as the message shown to the user.
    /// </summary>
    public class RestResponseException : CloudException
    {
        public RestResponseException(HttpStatusCode statusCode, string resource, string body)
            : base($"{(int)statusCode} {statusCode} from {resource}: {body}")
        {
            StatusCode = statusCode;
            LocalizedMessage = string.IsNullOrWhiteSpace(body) ? null : body;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
