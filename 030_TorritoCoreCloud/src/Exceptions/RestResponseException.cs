using System;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torrito.Core.Cloud.Exceptions
{
    /// <summary>
    /// The cloud answered a request with a status other than success; the message field of the
    /// answer's body (the body itself when it is no JSON object) is the message shown to the user.
    /// </summary>
    public class RestResponseException : CloudException
    {
        public RestResponseException(HttpStatusCode statusCode, string resource, string body)
            : base($"{(int)statusCode} {statusCode} from {resource}: {body}")
        {
            StatusCode = statusCode;
            LocalizedMessage = string.IsNullOrWhiteSpace(body) ? null : MessageOf(body);
        }

        private static string MessageOf(string body)
        {
            try
            {
                return (string)JObject.Parse(body).GetValue("message", StringComparison.OrdinalIgnoreCase) ?? body;
            }
            catch (JsonReaderException)
            {
                return body;
            }
        }

        public HttpStatusCode StatusCode { get; }
    }
}
