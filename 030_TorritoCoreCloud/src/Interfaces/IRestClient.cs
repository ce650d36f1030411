using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Services;

namespace Torrito.Core.Cloud.Interfaces
{
    /// <summary>
    /// Sends requests to the cloud. A resource is either relative to the cloud's base address
    /// ("Devices/...") or an absolute address. Every answer that arrives is handed back, whatever
    /// its status; a request that gets no answer throws a NetworkCommunicationException.
    /// </summary>
    public interface IRestClient
    {
        Task<RestResponse> GetAsync(string resourceURI, Device device = null,
            Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false,
            CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Same as GetAsync, but sends no session token.
        /// </summary>
        Task<RestResponse> GetInsecureAsync(string resourceURI, Device device = null,
            Dictionary<string, string> extraHeaders = null, CancellationToken ct = default(CancellationToken));

        Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null,
            Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false,
            CancellationToken ct = default(CancellationToken));

        Task<RestResponse> PostAsync(string resourceURI, string content, Device device = null,
            Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false,
            CancellationToken ct = default(CancellationToken));

        Task<RestResponse> DeleteAsync(string resourceURI, Device device = null,
            Dictionary<string, string> extraHeaders = null, bool callerHandlesUnauthorized = false,
            CancellationToken ct = default(CancellationToken));
    }
}
