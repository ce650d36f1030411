/*
 * Sends every request of the cloud layer over one HttpClient and turns the answer into a
 * RestResponse. Each public verb forwards to SendAsync. SendAsync resolves the address with
 * BuildUri against the environment's RestUrl, then adds JSON content, the bearer token,
 * Accept-Language and the caller's headers, in that order. It reads the whole body as bytes.
 * Transport failures and timeouts become NetworkCommunicationException, and a 401 becomes
 * RestResponseException unless the caller opts out. Every other status, 4xx and 5xx included, is
 * returned for the caller to judge.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST.Exceptions;
using Torrito.Core.PlatformDependent.Interfaces;

namespace Torrito.Core.CloudConnection.REST
{
    /// <summary>
    /// Talks HTTP/JSON to the cloud whose address the environment service names. The session's
    /// token goes along as a bearer token and its locale as Accept-Language.
    /// </summary>
    public class RestClient : IRestClient
    {
        private readonly HttpClient _httpClient;
        private readonly IEnvironmentService _environmentService;
        private readonly ISessionStore _sessionStore;

        public RestClient(IEnvironmentService environmentService, ISessionStore sessionStore, HttpMessageHandler handler = null)
        {
            _environmentService = environmentService ?? throw new ArgumentNullException(nameof(environmentService));
            _sessionStore = sessionStore;
            // One HttpClient lives as long as this object; the optional handler replaces the
            // default network stack, e.g. to answer requests in memory.
            _httpClient = handler == null ? new HttpClient() : new HttpClient(handler);
            // The 30-second limit applies to every request. When it runs out, HttpClient cancels
            // with TaskCanceledException, which SendAsync reports as a network failure.
            _httpClient.Timeout = TimeSpan.FromSeconds(30);
        }

        public Task<RestResponse> GetAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
            => SendAsync(HttpMethod.Get, resourceURI, null, extraHeaders, true, callerHandlesUnauthorized, ct);

        /// <summary>
        /// Sends no bearer token and never throws on 401, so it can call resources that need no
        /// session.
        /// </summary>
        public Task<RestResponse> GetInsecureAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
            CancellationToken ct = default(CancellationToken))
            => SendAsync(HttpMethod.Get, resourceURI, null, extraHeaders, false, true, ct);

        public Task<RestResponse> PutAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
            => SendAsync(HttpMethod.Put, resourceURI, content, extraHeaders, true, callerHandlesUnauthorized, ct);

        public Task<RestResponse> PostAsync(string resourceURI, string content, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
            => SendAsync(HttpMethod.Post, resourceURI, content, extraHeaders, true, callerHandlesUnauthorized, ct);

        public Task<RestResponse> DeleteAsync(string resourceURI, Device device = null, Dictionary<string, string> extraHeaders = null,
            bool callerHandlesUnauthorized = false, CancellationToken ct = default(CancellationToken))
            => SendAsync(HttpMethod.Delete, resourceURI, null, extraHeaders, true, callerHandlesUnauthorized, ct);

        /// <summary>
        /// A 401 answer throws a RestResponseException unless the caller handles it.
        /// </summary>
        private async Task<RestResponse> SendAsync(HttpMethod method, string resourceURI, string content,
            Dictionary<string, string> extraHeaders, bool withToken, bool callerHandlesUnauthorized, CancellationToken ct)
        {
            var uri = BuildUri(resourceURI);
            using (var request = new HttpRequestMessage(method, uri))
            {
                if (content != null)
                {
                    request.Content = new StringContent(content, Encoding.UTF8, "application/json");
                }
                // The token is sent only when the store exists, reports a session and holds a
                // non-empty token; a null store sends neither token nor locale.
                if (withToken && _sessionStore?.SessionExists == true && !string.IsNullOrEmpty(_sessionStore.AppToken))
                {
                    request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + _sessionStore.AppToken);
                }
                if (!string.IsNullOrEmpty(_sessionStore?.Locale))
                {
                    request.Headers.TryAddWithoutValidation("Accept-Language", _sessionStore.Locale);
                }
                if (extraHeaders != null)
                {
                    foreach (var header in extraHeaders)
                    {
                        // Removing first lets a caller header replace one set above or a default
                        // with the same name; GatewayService sends Host this way.
                        request.Headers.Remove(header.Key);
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }

                HttpResponseMessage response;
                try
                {
                    // ConfigureAwait(false) keeps the continuation off the caller's
                    // synchronization context.
                    response = await _httpClient.SendAsync(request, ct).ConfigureAwait(false);
                }
                catch (HttpRequestException e)
                {
                    throw new NetworkCommunicationException(uri.ToString(), e);
                }
                catch (TaskCanceledException e) when (!ct.IsCancellationRequested)
                {
                    // A cancellation the caller did not request is the client timeout; one the
                    // caller did request fails this filter and propagates as
                    // TaskCanceledException.
                    throw new NetworkCommunicationException(uri.ToString(), e);
                }

                using (response)
                {
                    // The body is read before the response is disposed; missing content gives an
                    // empty array.
                    var body = response.Content == null ? new byte[0] : await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    var restResponse = new RestResponse((int)response.StatusCode, body);
                    // The 401 check runs after the body is read, so the exception carries
                    // restResponse.Body along with the status and resource.
                    if (response.StatusCode == HttpStatusCode.Unauthorized && !callerHandlesUnauthorized)
                    {
                        throw new RestResponseException(response.StatusCode, resourceURI, restResponse.Body);
                    }
                    return restResponse;
                }
            }
        }

        private Uri BuildUri(string resourceURI)
        {
            // An absolute http or https address is used as is. Any other scheme, or a relative
            // path, is resolved against RestUrl.
            if (Uri.TryCreate(resourceURI, UriKind.Absolute, out var absolute) && (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps))
            {
                return absolute;
            }
            var baseUrl = _environmentService.RestUrl;
            // Without a trailing slash, Uri resolution would replace the last segment of the base
            // path instead of appending to it.
            if (!baseUrl.EndsWith("/"))
            {
                baseUrl += "/";
            }
            // Leading slashes are trimmed so the path stays under the base path: a base ending in
            // api and resource /Login/ give .../api/Login/.
            return new Uri(new Uri(baseUrl), resourceURI.TrimStart('/'));
        }
    }
}
