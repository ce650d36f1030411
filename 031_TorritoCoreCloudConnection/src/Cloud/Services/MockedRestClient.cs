/*
 * Answers the demo app's REST calls from an in-memory device repository instead of the cloud. GET
 * on the devices resource serialises the repository's devices as DTO JSON, and PUT and POST under
 * it are accepted with an empty 204. Every other call, and any device GET that finds nothing, is
 * passed to the inner client when present, else to the base mock.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.CloudConnection.REST.Mocks;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.PlatformDependent.Interfaces;

namespace Torrito.Core.Cloud.Services
{
    /// <summary>
    /// The REST client of demo mode: device reads are answered from the mocked repository, writes
    /// to a device are taken without effect, and anything else goes to <c>innerClient</c> when one
    /// is given (or is answered 404).
    /// </summary>
    public class MockedRestClient : BaseRestClientMock
    {
        /// <summary>
        /// Source of the devices that GET answers serve; without it every GET is passed on.
        /// </summary>
        private readonly MockedDeviceRepository _repository;
        private readonly IRestClient _innerClient;

        public MockedRestClient(MockedDeviceRepository repository, ISessionStore sessionStore, IEnvironmentService environmentService, IRestClient innerClient)
        {
            _repository = repository;
            _innerClient = innerClient;
        }

        public override Task<RestResponse> GetAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
        {
            if (_repository != null && resourceURI.StartsWith(CloudResources.Devices))
            {
                var devices = _repository.ManagedDevices.Select(m => m.Device).ToList();
                // The rest of the path after the devices prefix, without slashes: a prefix
                // followed by "123/" gives "123", while one followed by "123/DOP2/2/1585" gives
                // "123/DOP2/2/1585", matches no device and is passed on.
                var id = resourceURI.Substring(CloudResources.Devices.Length).Trim('/');
                // An empty id means the whole list was asked for.
                if (id.Length == 0)
                    return Answer(200, JsonConvert.SerializeObject(devices.Select(DeviceExtension.ToDto)));
                var found = devices.FirstOrDefault(d => d.FabricationNumber == id);
                if (found != null)
                    return Answer(200, JsonConvert.SerializeObject(found.ToDto()));
            }
            // The null-conditional call yields null when there is no inner client, so ?? falls
            // back to the base mock.
            return _innerClient?.GetAsync(resourceURI, device, extraHeaders, callerHandlesUnauthorized, ct)
                ?? base.GetAsync(resourceURI, device, extraHeaders, callerHandlesUnauthorized, ct);
        }

        public override Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
        {
            // Any write under the devices prefix succeeds without changing the repository.
            if (resourceURI.StartsWith(CloudResources.Devices))
                return Answer(204, string.Empty);
            return _innerClient?.PutAsync(resourceURI, content, device, extraHeaders, callerHandlesUnauthorized, ct)
                ?? base.PutAsync(resourceURI, content, device, extraHeaders, callerHandlesUnauthorized, ct);
        }

        public override Task<RestResponse> PostAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
        {
            if (resourceURI.StartsWith(CloudResources.Devices))
                return Answer(204, string.Empty);
            return _innerClient?.PostAsync(resourceURI, content, device, extraHeaders, callerHandlesUnauthorized, ct)
                ?? base.PostAsync(resourceURI, content, device, extraHeaders, callerHandlesUnauthorized, ct);
        }

        /// <summary>
        /// Completed at once, with no network delay.
        /// </summary>
        private static Task<RestResponse> Answer(int status, string body) => Task.FromResult(new RestResponse(status, body));
    }
}
