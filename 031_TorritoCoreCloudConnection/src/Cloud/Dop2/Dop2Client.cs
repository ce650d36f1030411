/*
 * Builds DOP2 resource paths under a device, forwards them to the REST client and turns binary
 * answers into Dop2Message objects. Reads are checked with EnsureSuccess and their raw bytes
 * handed to the message. Writes encode the payload as lowercase hex inside a JSON body and return
 * the answer unchecked. Resource strings given by callers are cut down to their last two numeric
 * segments before the path is rebuilt for the device.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Cloud.Dop2
{
    /// <summary>
    /// DOP2 objects of an appliance through the cloud: "Devices/{fabrication number}/DOP2/{unit}/{object}".
    /// Reads answer with the binary DOP2 message; writes send it as hex text.
    /// </summary>
    public class Dop2Client : IDop2Client
    {
        private readonly IRestClient _restClient;

        public Dop2Client(IRestClient restClient)
        {
            _restClient = restClient;
        }

        public async Task<RestResponse> GetInstanceAsync(Device device, string unit, string objectId, string firstInstance, string instanceCount)
        {
            // idx1 is the first instance and idx2 how many; both are passed through as text
            // without any check.
            var resource = $"{Resource(device, unit, objectId)}?idx1={firstInstance}&idx2={instanceCount}";
            return (await _restClient.GetAsync(resource, device)).EnsureSuccess(resource);
        }

        public Task<RestResponse> WriteMessageAsync(Device device, string unit, string objectId, byte[] payload)
        {
            // Each byte becomes two lowercase hex digits, so { 0x0A, 0xFF } is sent as
            // {"Payload":"0aff"}.
            var hex = new StringBuilder();
            foreach (var b in payload)
            {
                hex.Append(b.ToString("x2"));
            }
            // The answer is returned whatever its status, so the caller decides what a failure
            // means.
            return _restClient.PutAsync(Resource(device, unit, objectId), JsonConvert.SerializeObject(new { Payload = hex.ToString() }), device);
        }

        public async Task<Dop2Message<Dop2Object>> GetAsDop2MessageAsync(Device device, string resource)
        {
            var (unit, objectId) = SplitResource(resource);
            var path = Resource(device, unit, objectId);
            var response = (await _restClient.GetAsync(path, device)).EnsureSuccess(path);
            return new Dop2Message<Dop2Object>(response.RawBody);
        }

        /// <summary>
        /// Asks for every instance of the list at once (idx2=0), so the whole list comes as one message.
        /// </summary>
        public async Task<Dop2Message<Dop2Object>> GetInstancesWithProgramListListHandlingAsync(Device device, string resource)
        {
            var (unit, objectId) = SplitResource(resource);
            var response = await GetInstanceAsync(device, unit, objectId, "0", "0");
            return new Dop2Message<Dop2Object>(response.RawBody);
        }

        private static string Resource(Device device, string unit, string objectId) =>
            $"{CloudResources.Device(device.FabricationNumber)}DOP2/{unit}/{objectId}";

        /// <summary>
        /// "/DOP2/2/1585" and "2/1585" both give unit 2 and object 1585.
        /// </summary>
        private static (string unit, string objectId) SplitResource(string resource)
        {
            // Empty segments are dropped and only all-digit ones kept, so "Devices/x/DOP2/2/1585"
            // still yields 2 and 1585, and "1/2/3" yields 2 and 3.
            var parts = (resource ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(p => p.All(char.IsDigit)).ToArray();
            if (parts.Length < 2)
            {
                throw new CloudException($"'{resource}' names no DOP2 unit and object.");
            }
            return (parts[parts.Length - 2], parts[parts.Length - 1]);
        }
    }
}
