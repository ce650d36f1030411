/*
 * Exceptions for the recipe REST layer. One names a received and an expected HTTP status, with OK
 * as the default expected status, and the other two wrap a failure in preparing a request or
 * processing a response, keeping it as the inner exception.
 */
using System;
using System.Net;

namespace Torrito.Core.Recipes.Exceptions
{
    public class UnexpectedHttpStatusException : Exception
    {
        public UnexpectedHttpStatusException(HttpStatusCode statusCode, HttpStatusCode expectedStatusCode = HttpStatusCode.OK)
            : base($"The server responded with an unexpected http status: {statusCode}. Expected: {expectedStatusCode}.")
        {
        }
    }

    public class RequestPreparationFailedException : Exception
    {
        public RequestPreparationFailedException(Exception innerException)
            : base("Could not prepare request with given parameters", innerException)
        {
        }
    }

    public class ResponseProcessingFailedException : Exception
    {
        public ResponseProcessingFailedException(Exception innerException)
            : base("Processing of server response failed", innerException)
        {
        }
    }
}
