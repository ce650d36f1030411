/*
 * Holds one answer as both text and bytes, each derived from the other through UTF-8 when only one
 * is given, so callers can read JSON through Body and binary payloads through RawBody.
 */
using System.Net;
using System.Text;

namespace Torrito.Core.Cloud.Services
{
    /// <summary>
    /// The status and body of one answer from the cloud.
    /// </summary>
    public class RestResponse
    {
        public RestResponse(int statusCode, string body)
        {
            StatusCode = (HttpStatusCode)statusCode;
            Body = body;
            RawBody = body == null ? null : Encoding.UTF8.GetBytes(body);
        }

        public RestResponse(int statusCode, byte[] rawBody)
        {
            StatusCode = (HttpStatusCode)statusCode;
            RawBody = rawBody;
            Body = rawBody == null ? null : Encoding.UTF8.GetString(rawBody);
        }

        public HttpStatusCode StatusCode { get; }

        public string Body { get; }

        public byte[] RawBody { get; }

        /// <summary>
        /// Any 2xx status counts, so 204 passes while 304 fails.
        /// </summary>
        public bool IsSuccessStatusCode => (int)StatusCode >= 200 && (int)StatusCode < 300;
    }
}
