using Newtonsoft.Json;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Services;

namespace Torrito.Core.Cloud.Extensions
{
    public static class RestResponseExtensions
    {
        /// <summary>
        /// Throws a RestResponseException unless the answer has a success status.
        /// </summary>
        public static RestResponse EnsureSuccess(this RestResponse response, string resource)
        {
            if (!response.IsSuccessStatusCode)
            {
                throw new RestResponseException(response.StatusCode, resource, response.Body);
            }
            return response;
        }

        /// <summary>
        /// The body of a successful answer read as JSON; a body that is no valid JSON throws a CloudException.
        /// </summary>
        public static T ReadAs<T>(this RestResponse response, string resource)
        {
            response.EnsureSuccess(resource);
            try
            {
                return JsonConvert.DeserializeObject<T>(response.Body ?? string.Empty);
            }
            catch (JsonException e)
            {
                throw new CloudException(e);
            }
        }
    }
}
