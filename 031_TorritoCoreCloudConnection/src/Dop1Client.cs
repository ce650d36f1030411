/*
 * Reads and writes DOP messages of one appliance through the cloud's REST interface. Both calls
 * build the same resource path from the device's fabrication number and the request header and
 * hand it to the injected IRestClient. Reads are passed through EnsureSuccess with that path.
 * Writes return the raw response, so the caller judges the status.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.Constants;

namespace Torrito.Core.CloudConnection
{
    /// <summary>
    /// DOP messages of an appliance through the cloud: "Devices/{fabrication number}/DOP/{header}".
    /// </summary>
    public class Dop1Client : IDop1Client
    {
        private readonly IRestClient _restClient;

        public Dop1Client(IRestClient restClient)
        {
            _restClient = restClient;
        }

        public async Task<RestResponse> GetMessageAsync(Device device, string requestHeader)
        {
            var resource = Resource(device, requestHeader);
            return (await _restClient.GetAsync(resource, device)).EnsureSuccess(resource);
        }

        /// <summary>
        /// The answer is handed back whatever its status; callers check for 200.
        /// </summary>
        public Task<RestResponse> WriteMessageAsync(Device device, string requestHeader, string requestBody, bool waitForResponse)
        {
            // The payload string becomes a JSON property, so requestBody is escaped once more
            // rather than sent as raw JSON.
            var content = JsonConvert.SerializeObject(new { Payload = requestBody, WaitForResponse = waitForResponse });
            return _restClient.PutAsync(Resource(device, requestHeader), content, device);
        }

        /// <summary>
        /// For fabrication number 000000000001 and header X the path is Devices/000000000001/DOP/X;
        /// the header is appended as given, with no trailing slash.
        /// </summary>
        private static string Resource(Device device, string requestHeader) => CloudResources.Device(device.FabricationNumber) + "DOP/" + requestHeader;
    }
}
