/*
 * Stands in for the cloud client. Each verb returns a completed task holding a 404 response with
 * an empty body, and no argument is read. Every method is virtual, so a subclass overrides only
 * the calls it wants to answer and the rest stay 404.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;

namespace Torrito.Core.CloudConnection.REST.Mocks
{
    /// <summary>
    /// A REST client that reaches no cloud: every request is answered 404 Not Found. Mocks
    /// derive from it and answer the requests they know.
    /// </summary>
    public class BaseRestClientMock : IRestClient
    {
        /// <summary>
        /// The callerHandlesUnauthorized flag and the cancellation token are ignored, and the
        /// answer is ready at once, so awaiting it never waits.
        /// </summary>
        public virtual Task<RestResponse> GetAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken)) => NotFound();

        public virtual Task<RestResponse> GetInsecureAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
            CancellationToken ct = default(CancellationToken)) => NotFound();

        public virtual Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken)) => NotFound();

        public virtual Task<RestResponse> PostAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken)) => NotFound();

        public virtual Task<RestResponse> DeleteAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken)) => NotFound();

        /// <summary>
        /// A new RestResponse is built per call, so a caller that changes the one it got does not
        /// affect later answers.
        /// </summary>
        private static Task<RestResponse> NotFound() => Task.FromResult(new RestResponse(404, string.Empty));
    }
}
