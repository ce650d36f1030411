/*
 * Holds a raw response string, drops its first eight characters, and returns the remainder as text
 * or as bytes decoded from hex.
 */
using Torrito.Core.DomainMapping.Exceptions;
using Torrito.Core.Extensions;

namespace Torrito.Core.CloudConnection
{
    public class DopJsonResponse
    {
        public string Response { get; set; }
        public DopJsonResponse() { }

        public DopJsonResponse(string resp)
        {
            this.Response = resp;
        }

        public string GetDopResponse()
        {
            // A null, blank or under-eight-character response throws, while exactly eight
            // characters passes and yields an empty string.
            if (string.IsNullOrWhiteSpace(Response) || Response.Length < 8)
            {
                throw new DopProtocolException("Dop Response not valid");
            }

            return Response.Substring(8);
        }

        public byte[] GetDopBytes()
        {
            return GetDopResponse().HexStringToByteArray();
        }
    }
}
